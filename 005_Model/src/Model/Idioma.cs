/*
 * Holds a language entry keyed by codigo, with its description, status dates, and the translated
 * messages and users linked to it. Both collections start as empty lists, so a new instance can be
 * filled without null checks. keyToString and key return codigo as labelled text and as a
 * one-element array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Idioma : Model.Base.IModel
    {
        public Idioma() {
            this.mensagemSistematraducao_codigoIdioma = new List<MensagemSistematraducao>();
            this.usuario_codigoIdioma = new List<Usuario>();
        }



        public int codigo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? ativoInativo { get; set; }
        public string descricao { get; set; }
        public DateTime? dtinativo { get; set; }

        public virtual ICollection<MensagemSistematraducao> mensagemSistematraducao_codigoIdioma { get; set; }
        public virtual ICollection<Usuario> usuario_codigoIdioma { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            // For example, codigo 1 yields "Codigo Idioma 1, ".
            keyString.AppendFormat("Codigo Idioma {0}, ", codigo);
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
