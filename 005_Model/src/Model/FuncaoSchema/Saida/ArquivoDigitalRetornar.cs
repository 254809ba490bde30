/*
 * Function output describing one digital file. The erro, mensagem and exceptioncontext fields
 * report the outcome. The nullable fields name the owning document by type, org units,
 * diferenciador, serie, sequence, emitter and emission date, and processo is free text.
 */
using System;

namespace Model.FuncaoSchema.Saida
{
    public class ArquivoDigitalRetornar
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public Nullable<int> sequencia { get; set; }

        public Nullable<int> tipodocumento { get; set; }

        public Nullable<int> grupo { get; set; }

        public Nullable<int> empresa { get; set; }

        public Nullable<int> filial { get; set; }

        public Nullable<int> unidade { get; set; }

        public Nullable<int> diferenciadornumero { get; set; }

        public Nullable<int> serie { get; set; }

        public Nullable<long> numerosequencia { get; set; }

        public string cnpjcpfcodigoemissor { get; set; }

        public Nullable<System.DateTime> dtemissao { get; set; }

        public string processo { get; set; }
    }
}
