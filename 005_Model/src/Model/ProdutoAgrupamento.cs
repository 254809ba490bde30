/*
 * Maps one row of camadm_subgrupo, linking a product to a grupoProduto_id and subGrupo_id within a
 * grupo and empresa. All five of those fields form the key, so one product may appear under
 * several grouping pairs. The other columns carry accounting references, flags and timestamps.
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
using static Model.Enums.Produtos;

namespace Model
{
    [Table("camadm_subgrupo", "Produto - Agrupamento")]
    public class ProdutoAgrupamento : Base.IModel
    {
        public ProdutoAgrupamento()
        {

        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public string produto_id { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? ativoInativo { get; set; }
        public string grupoProduto_id { get; set; }
        public string subGrupo_id { get; set; }
        public int? padrao { get; set; }
        public int? reduzido_id { get; set; }
        public int? centroCusto_id { get; set; }
        public DateTime? dtinativo { get; set; }
        /// <summary>
        /// basePara is non-nullable, unlike the nullable reduzido and centroCusto references, so it
        /// reads 0 when unset.
        /// </summary>
        public int basePara { get; set; }
        public int? reduzidoDebito_id { get; set; }
        public int? reduzidoCredito_id { get; set; }

        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Produto {0}, ", produto_id);
            SBret.AppendFormat("Grupo {0}, ", grupoProduto_id);
            SBret.AppendFormat("Sub Grupo {0}, ", subGrupo_id);
            return SBret.ToString();
        }

        /// <summary>
        /// Slots run grupo, empresa, produto_id, grupoProduto_id, subGrupo_id. The three string
        /// slots may hold null, which keyToString renders as empty text.
        /// </summary>
        public object[] key()
        {
            var objRet = new object[5];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.produto_id, 2);
            objRet.SetValue(this.grupoProduto_id, 3);
            objRet.SetValue(this.subGrupo_id, 4);

            return objRet;
        }
    }
}
