/*
 * Links a registration to a group and company through a four-part key: grupo, empresa,
 * cnpjCpfCodigo_id and vinculo_id. It carries employee status, allocation and inactivation
 * details. The constructor creates both related collections empty, and keyToString and key expose
 * the four key parts in the same order.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    public class CadastroVinculo : IModel
    {
        public CadastroVinculo()
        {
            this.cadastroVinculoParametroTipoDocumento_vinculo = new List<CadastroVinculoParametroTipoDocumento>();
            this.ediAutomatico_vinculo = new List<EdiAutomatico>();
        }
        
		 
        /// <summary>
        /// grupo, empresa and vinculo_id are non-nullable ints, so they read 0 until set.
        /// cnpjCpfCodigo_id is a string and reads null until set.
        /// </summary>
        public int grupo { get; set; }
         
		 
        public int empresa { get; set; }
         
		 
        public string cnpjCpfCodigo_id { get; set; }
         
		 
        public int vinculo_id { get; set; }
        
        // Campos de Controle
        public Nullable<DateTime> dtinc { get; set; }
        public Nullable<DateTime> dtAlt { get; set; }
        
      
        #region Propriedades
        
        [Display(Name = "Ativo/Inativo")]		
        public Nullable<Int32> ativoInativo { get; set; }
        
        [Display(Name = "Incluído manualmente")]		
        public Nullable<Int32> incluidoManualmente { get; set; }
        
        [Display(Name = "Observação")]		
        public string observacao { get; set; }
        
        /// <summary>
        /// funcionario and trabalhaOficina are not seeded, so they start at 0, which is neither of
        /// trabalhaOficina's labelled values.
        /// </summary>
        [Display(Name = "Funcionário")]		
        public int funcionario { get; set; }
        
        [Display(Name = "Trabalha nas Oficinas: Sim (1) Não (2)")]		
        public int trabalhaOficina { get; set; }
        
        [Display(Name = "Filial Alocada")]		
        public Nullable<Int32> filialAlocado { get; set; }
        
        [Display(Name = "Unidade Alocada")]		
        public Nullable<Int32> unidadeAlocado_id { get; set; }
        
        [Display(Name = "Data de inativação do funcionário")]		
        public Nullable<DateTime> dtinativo { get; set; }
        
        [Display(Name = "Motivo de inativação")]		
        public string motivoInAtivacao { get; set; }
        
        #endregion
	
		
        /// <summary>
        /// unidadeAlocado sits beside the nullable unidadeAlocado_id, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public virtual Unidade unidadeAlocado { get; set; }
		public virtual ICollection<CadastroVinculoParametroTipoDocumento> cadastroVinculoParametroTipoDocumento_vinculo { get; set; }
		public virtual ICollection<EdiAutomatico> ediAutomatico_vinculo { get; set; }

        /// <summary>
        /// For example, grupo 1, empresa 2, cnpjCpfCodigo_id "X9" and vinculo_id 5 give "Grupo 1,
        /// Empresa 2, Cnpj/Cpf/Codigo  X9, Vinculo 5, ", ending in a comma and space.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", this.grupo);
            sb.AppendFormat("Empresa {0}, ", this.empresa);
            sb.AppendFormat("Cnpj/Cpf/Codigo  {0}, ", this.cnpjCpfCodigo_id);
            sb.AppendFormat("Vinculo {0}, ", this.vinculo_id);
            return sb.ToString();
        }
        /// <summary>
        /// Returns [grupo, empresa, cnpjCpfCodigo_id, vinculo_id] with the ints boxed. This is the
        /// same order keyToString prints, and both should change together.
        /// </summary>
        public object[] key()
        {
            object[] chaves = new object[4];
            chaves.SetValue(this.grupo, 0);
            chaves.SetValue(this.empresa, 1);
            chaves.SetValue(this.cnpjCpfCodigo_id, 2);
            chaves.SetValue(this.vinculo_id, 3);
            return chaves;
	    }
    }
}
