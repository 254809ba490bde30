/*
 * Flat row of PEF defaults with no behaviour. Parallel groups of bank, agency, account,
 * account-type and card fields exist for the adiantamento side and the saldo side. They are
 * followed by fee values, counts and totals, vale-pedagio fields and CIOT data. Most ints are
 * nullable, so an absent value can be told apart from zero. The four decimal fee fields are not
 * nullable and read as 0 when unset.
 */
using System;

namespace Model.FuncaoSchema
{
    public class BuscaDadosPef
    {


        
       
        public string cnpjcpfcodigoadministradorapefpadrao { get; set; }


        
        public Nullable<int> CodInternoTipoFavorecidoAdiantamento { get; set; }


        
        public Nullable<int> CodInternoTipoFavorecidoSaldo { get; set; }


        
        public Nullable<int> formapagamentopefpadrao { get; set; }


        
        public Nullable<int> formapagamentopefsaldopadrao { get; set; }


        
        public Nullable<int> bancodeposito { get; set; }


        
        public string agenciadeposito { get; set; }


        
        public string contadeposito { get; set; }


        
        public Nullable<int> tipocontabancaria { get; set; }


        
        public string NumeroCartaoAdiantamento { get; set; }


        
        public Nullable<int> bancodepositosaldo { get; set; }


        
        public string agenciadepositosaldo { get; set; }


        
        public string contadepositosaldo { get; set; }


        
        public Nullable<int> tipoContaBancariaSaldo { get; set; }


        
        public string numeroCartaoSaldo { get; set; }


        
        public Nullable<int> tarifaBancaria { get; set; }


        
        /// <summary>
        /// This is non-nullable, so an absent fee reads as 0, unlike the nullable count below it.
        /// </summary>
        public decimal valorTarifaSaque { get; set; }


        
        public Nullable<int> qtdPadraoTarifaSaque { get; set; }


        
        /// <summary>
        /// The total is stored apart from the unit value and the count, and nothing here computes
        /// it. For example, a unit of 2.50 with qtd 3 yields 7.50 only if the producer of the row
        /// wrote that.
        /// </summary>
        public decimal valorTotalTarifasaque { get; set; }


        
        public decimal valorTarifaTransferencia { get; set; }


        
        public Nullable<int> qtdPadraoTransferencia { get; set; }


        
        public decimal valorTotalTarifatransferencia { get; set; }


        
        public Nullable<int> codigoadministradorapef { get; set; }


        
        public Nullable<int> emitirpef { get; set; }


        
        public string solucaovalepedagiopef { get; set; }


        
        public string tipofavorecidopefvalepedagio { get; set; }

        
        public string   numerocartaopefvalepedagio { get; set; }


        
        public string numerociot { get; set; }


        
        /// <summary>
        /// Nullable, so a row with no CIOT due date carries null rather than a default date.
        /// </summary>
        public Nullable<System.DateTime> dtvencimentociot { get; set; }

        
        public Nullable<int> pagamentoeletronicofrete { get; set; }



        
    }
}
