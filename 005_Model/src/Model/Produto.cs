/*
 * Maps one product row of camadm_custoprodu, keyed by grupo, empresa and the string codigo. The
 * class only carries column values. key returns the three identity fields by position, and
 * keyToString labels the same three for display.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Model.Base;
using Model.Base.JsonConvert;
using Model.Enums;
using Model.DAO;
using System.Data.Entity.Infrastructure;
using Model.Helper;

namespace Model
{
    [Table("camadm_custoprodu", "Produtos")]
    public class Produto : Base.IModel
    {
        public Produto()
        {

        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// codigo is a string key part, so it can be null. In that case key holds null in slot 2,
        /// and keyToString prints nothing after "Codigo " because AppendFormat formats a null
        /// argument as empty text.
        /// </summary>
        public string codigo { get; set; }
        public int? codigoUsuario { get; set; }
        public int? semaforo { get; set; }
        public int? ativoInativo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public string descricao { get; set; }
        public string codigoBarras { get; set; }
        public decimal? quantidade { get; set; }
        public int? unidadeProduto_id { get; set; }
        public int? tipo { get; set; }
        public string ncm_id { get; set; }
        public int? metodoarredondamentopcp { get; set; }

        /// <summary>
        /// tipoCombustivel, consignado, reterPagamentoPisCofinsCsll and origemEstoqueMinimo are
        /// non-nullable ints that default to 0, while the other int flags are nullable.
        /// </summary>
        public int tipoCombustivel { get; set; }
        public int consignado { get; set; }
        public string codigoProdutoFabricanteOriginal { get; set; }
        public int? reduzidoAtivo_id { get; set; }
        public int? reduzidoDespesa_id { get; set; }
        public string codigoCombustivelCtf { get; set; }
        public string aplicAcao { get; set; }
        public DateTime? dtinativo { get; set; }
        public int reterPagamentoPisCofinsCsll { get; set; }
        public int origemEstoqueMinimo { get; set; }
        /// <summary>
        /// The minimum-stock dates and quantities are stored as given. Nothing here checks that
        /// dtInicialCalculoEstoqueMinimo precedes dtFinalCalculoEstoqueMinimo, or that
        /// quantidadeEstoqueMinimo stays below quantidadeEstoqueMaximo.
        /// </summary>
        public DateTime? dtInicialCalculoEstoqueMinimo { get; set; }
        public DateTime? dtFinalCalculoEstoqueMinimo { get; set; }
        public decimal? quantidadeEstoqueMinimo { get; set; }
        public int? diaSEstoqueMinimo { get; set; }
        public string codigoonu { get; set; }
        public string codigoanp { get; set; }
        public decimal? quantidadeEstoqueMaximo { get; set; }
        public int? obrigatorioSituacaoTributaria { get; set; }
        public string situacaoTributaria { get; set; }
        public int? codlSt_id { get; set; }
        public string estruturaoma_id { get; set; }
        public int? tipoItem { get; set; }

    public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Codigo {0}, ", codigo);
            return SBret.ToString();
        }

        /// <summary>
        /// Example: grupo 1, empresa 2 and codigo "A10" give [1, 2, "A10"].
        /// </summary>
        public object[] key()
        {
            var objRet = new object[3];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.codigo, 2);

            return objRet;
        }
    }
}
