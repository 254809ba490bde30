/*
 * Maps one row of cred_cta_pc, pairing a reduzido_id with a centroCusto_id within a grupo and
 * empresa. All four fields make up the key, so a row is identified only by the full combination.
 * The remaining columns hold status and timestamps.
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
    [Table("cred_cta_pc", "Plano de Contas Habilitado - Centro de Custo")]
    public class PlanoContaHabilitadoCentroCusto : Base.IModel
    {
        public PlanoContaHabilitadoCentroCusto()
        {

        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public int reduzido_id { get; set; }
        public int centroCusto_id { get; set; }
        /// <summary>
        /// ativoInativo is a nullable int and dtinativo a separate nullable date. This class does
        /// not set either one from the other.
        /// </summary>
        public int? ativoInativo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public DateTime? dtinativo { get; set; }

        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Reduzido {0}, ", reduzido_id);
            SBret.AppendFormat("Centro de Custo {0}, ", centroCusto_id);
            return SBret.ToString();
        }

        /// <summary>
        /// The order is grupo, empresa, reduzido_id, centroCusto_id, matching keyToString, for
        /// example [1, 2, 1100, 30].
        /// </summary>
        public object[] key()
        {
            var objRet = new object[4];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.reduzido_id, 2);
            objRet.SetValue(this.centroCusto_id, 3);

            return objRet;
        }
    }
}
