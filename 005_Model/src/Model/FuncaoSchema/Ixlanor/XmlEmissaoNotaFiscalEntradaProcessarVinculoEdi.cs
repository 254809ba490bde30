/*
 * Result of linking an inbound invoice XML to EDI. It holds error and abort flags, a message, the
 * nullable group, company, branch, unit, differentiator, series and number that identify the
 * document, its access key, and an extra fields text.
 */
using System;

namespace Model.FuncaoSchema.Ixlanor
{
    public class XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi
    {
        public bool erro { get; set; }
        public bool abortar { get; set; }
        public string mensagem { get; set; }
        
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        public Nullable<int> diferenciadornumero { get; set; }
        public Nullable<int> serie { get; set; }
        public Nullable<int> numero { get; set; }
        public string chaveacesso { get; set; }
        public string camposAdicionais { get; set; }
    }
}
