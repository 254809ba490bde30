/*
 * Models an Empresa within a Grupo, keyed by grupo_id and codigo, with its identifying and display
 * settings. The grupo property holds the Grupo object for grupo_id. The constructor starts the
 * Filial and EmpresaParametro collections empty. key and keyToString expose only the two key
 * values.
 */
using Model.Base;
using System;
using System.Collections.Generic;

namespace Model
{
    public class Empresa : IModel
    {
        public Empresa()
        {
            this.filial_empresa = new List<Filial>();
            this.empresaParametro_empresa = new List<EmpresaParametro>();
        }

        public int grupo_id { get; set; }
        public int codigo { get; set; }
        public string nome { get; set; }
        public string cnpj { get; set; }
        public Nullable<int> ativoInativo { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string logoMarca { get; set; }
        public Nullable<int> temporizadorBrowses { get; set; }
        public Nullable<int> temporizadorMensagens { get; set; }
        public string homePage { get; set; }
        /// <summary>
        /// utilizarMensagens is a plain int, so it starts at 0, while both temporizador values may
        /// stay null.
        /// </summary>
        public int utilizarMensagens { get; set; }
        public string chaveSistema { get; set; }
        public string login { get; set; }
        public Nullable<System.DateTime> dtinativo { get; set; }
        public string sigla { get; set; }
    
        public virtual Grupo grupo { get; set; }
        public virtual ICollection<Filial> filial_empresa { get; set; }
        public virtual ICollection<EmpresaParametro> empresaParametro_empresa { get; set; }


        #region IModel Members

        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // For grupo_id 1 and codigo 7 this builds "Grupo 1, Codigo 7, " with a trailing comma
            // and space.
            s.AppendFormat("Grupo {0}, ", this.grupo_id);
            s.AppendFormat("Codigo {0}, ", this.codigo);
            return s.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[2];
            obj.SetValue(this.grupo_id, 0);
            obj.SetValue(this.codigo, 1);
            return obj;
        }

        #endregion
    }
}
