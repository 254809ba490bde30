/*
 * Holds one calculation line of an Afretamento. It inherits the same six-part Documento key and
 * adds sequencia as a seventh part. It stores the calculation type, value, accounting ids, acerto
 * de viagem references and payment conversion values. The copy constructor seeds the six inherited
 * parts from any Documento, so a line can be created under its parent before sequencia is
 * assigned.
 */
using System;
using System.Text;
using Model.Base;

namespace Model
{ 
    public class AfretamentoCalculo : Documento, IModel
    {
        public AfretamentoCalculo()
        {
        }

        /// <summary>
        /// Copies only the six key parts: sequencia stays 0 and the numero navigation stays null. A
        /// null documento throws NullReferenceException on the first read.
        /// </summary>
        public AfretamentoCalculo(Documento documento)
        {
            this.Grupo = documento.Grupo;
            this.Empresa = documento.Empresa;
            this.Filial = documento.Filial;
            this.Unidade = documento.Unidade;
            this.DiferenciadorNumeroSequencia = documento.DiferenciadorNumeroSequencia;
            this.NumeroSequencia = documento.NumeroSequencia;
        }
    
        public int sequencia { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        /// <summary>
        /// tipoCalculo_id and the tipoCalculo navigation below are separate properties; setting one
        /// leaves the other unchanged.
        /// </summary>
        public Nullable<int> tipoCalculo_id { get; set; }
        public Nullable<int> tipo { get; set; }
        public Nullable<decimal> valor { get; set; }
        public Nullable<int> tipoOperacao { get; set; }
        public Nullable<int> reduzido_id { get; set; }
        public Nullable<int> historico_id { get; set; }
        public Nullable<int> centroCusto_id { get; set; }
        public Nullable<int> tipoDocumentoAcertoViagem { get; set; }
        public Nullable<int> empresaAcertoViagem { get; set; }
        public Nullable<int> filialAcertoViagem { get; set; }
        public Nullable<int> unidadeAcertoViagem { get; set; }
        public Nullable<int> diferenciadorNumeroAcertoViagem { get; set; }
        public Nullable<int> numeroAcertoViagem { get; set; }
        public Nullable<int> usuarioMark { get; set; }
        public Nullable<int> filialPagamento { get; set; }
        public Nullable<int> unidadePagamento_id { get; set; }
        public Nullable<int> moedaPagamento_id { get; set; }
        /// <summary>
        /// valorCambioPagamento and valorconvertIdoMoedaPagamento are both stored values; this
        /// class performs no conversion between them.
        /// </summary>
        public Nullable<decimal> valorCambioPagamento { get; set; }
        public Nullable<decimal> valorconvertIdoMoedaPagamento { get; set; }
        public Nullable<System.DateTime> dTPagamento { get; set; }
        public int baseRetencaoImpostos { get; set; }
        public Nullable<int> gerarContasApagar { get; set; }
    
        /// <summary>
        /// numero references the parent Afretamento, whose afretamentoCalculo_numero collection is
        /// the other side of this link. Neither side updates the other when set.
        /// </summary>
        public virtual Afretamento numero { get; set; }
        public virtual TipoCalculo tipoCalculo { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", this.Grupo);
            sb.AppendFormat("Empresa {0}, ", this.Empresa);
            sb.AppendFormat("Filial {0}, ", this.Filial);
            sb.AppendFormat("Unidade {0}, ", this.Unidade);
            sb.AppendFormat("DiferenciadorNumero {0}, ", this.DiferenciadorNumeroSequencia);
            sb.AppendFormat("Numero {0}", this.NumeroSequencia);
            sb.AppendFormat("Sequencia {0}",this.sequencia);
            return sb.ToString();
        }
    
        /// <summary>
        /// Positions 0 to 5 match Afretamento.key() and index 6 is sequencia. With parent parts 1,
        /// 2, 3, 4, 0, 150 and sequencia 2, the result is { 1, 2, 3, 4, 0, 150, 2 }.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[7];
            key.SetValue(this.Grupo,0);
            key.SetValue(this.Empresa,1);
            key.SetValue(this.Filial,2);
            key.SetValue(this.Unidade,3);
            key.SetValue(this.DiferenciadorNumeroSequencia,4);
            key.SetValue(this.NumeroSequencia,5);
            key.SetValue(this.sequencia,6);
            return key;
        }
    }
}
