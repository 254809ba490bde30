/*
 * Holds calculation results as nullable decimals: INSS and IRRF bases, a dependent deduction,
 * discounts, additions, advances, a net value, and PIS and COFINS bases, rates and values with
 * their situation codes. Null means a value was not supplied, and nothing here derives
 * valorLiquido from the other fields.
 */
namespace Model.FuncaoSchema.Saida
{
    public class AfretamentoCalculo
    {
        public decimal? valorBaseInss { get; set; }

        /// <summary>
        /// This is the only int in the class, and it is nullable like the rest.
        /// </summary>
        public int? quantidadeDependentes { get; set; }

        public decimal? valorDeducaoDependente { get; set; }

        public decimal? valorBaseIrrf { get; set; }

        public decimal? percIrrf { get; set; }

        public decimal? valorReducaoIrrf { get; set; }

        public decimal? valorTotalDesconto { get; set; }

        public decimal? valorTotalAcrescimo { get; set; }

        public decimal? valorLiquido { get; set; }

        public decimal? valorTotalAdiantamento { get; set; }

        public string mensagem { get; set; }
        
        public decimal? valorpis { get; set; }

        public decimal? valorcofins { get; set; }

        public decimal? valorbasepis { get; set; }

        public decimal? valorbasecofins { get; set; }

        public decimal? percaliquotapis { get; set; }

        public decimal? percaliquotacofins { get; set; }

        public string situacaotributariapis { get; set; }

        public string situacaotributariacofins { get; set; }
    }
}
