/*
 * Result of processing a digital comprovante for one document. It holds erro and mensagem, the
 * document's org and numbering fields, the nota fiscal sequence and number, and camposadicionais
 * as a free string. Every numeric field is nullable.
 */
using System;

namespace Model.FuncaoSchema.Saida
{
    public class DocumentoNotaFiscalProcessarComprovanteDigital
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public Nullable<int> grupo { get; set; }

        public Nullable<int> empresa { get; set; }

        public Nullable<int> filial { get; set; }

        public Nullable<int> unidade { get; set; }

        public Nullable<int> diferenciadornumero { get; set; }

        public Nullable<int> serie { get; set; }

        public Nullable<int> numero { get; set; }

        public Nullable<int> sequencianotafiscal { get; set; }

        public Nullable<int> numeronotafiscal { get; set; }

        public string camposadicionais { get; set; }
    }
}
