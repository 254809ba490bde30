/*
 * Holds a top-level group identified only by codigo, with its name, status, chart-of-accounts and
 * cost-centre formatting settings, and the Empresa rows that belong to it. The constructor starts
 * empresa_grupo as an empty list. keyToString and key expose codigo as text and as a one-element
 * array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Grupo : Model.Base.IModel
    {
        public Grupo() {
            this.empresa_grupo = new List<Empresa>();
        }



        public int codigo { get; set; }
        public string nome { get; set; }
        public int? ativoInativo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public string formatacaoCodigoEstruturalPlanoConta { get; set; }
        public int? gerarReduzidoPlanoConta { get; set; }
        public string formatacaoCodigoEstruturalCentroCusto { get; set; }
        public int? gerarCodigoCentroCusto { get; set; }
        public DateTime? dtinativo { get; set; }
        public int? instituicaoPlanoReferencialPadrao { get; set; }

        public virtual ICollection<Empresa> empresa_grupo { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            // The label is "Grupo" although the value is codigo, so codigo 7 prints as "Grupo 7,
            // ".
            keyString.AppendFormat("Grupo {0}, ", codigo);
            return keyString.ToString();
        }

        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(codigo, 0);
            
            return key;
        }




    }
}
