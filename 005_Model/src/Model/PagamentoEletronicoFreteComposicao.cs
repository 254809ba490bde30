/*
 * Maps one row of afretco, a composition line under a PagamentoEletronicoFrete. Its four-part key
 * repeats the parent's grupo, empresa and sequencia (as sequencia_id) and adds
 * sequenciaComposicao, so one parent can own many lines. key and keyToString expose that identity.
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
    [Table("afretco", "Pagamentos de Frete – Composição")]
    public class PagamentoEletronicoFreteComposicao : Base.IModel
    {
        public PagamentoEletronicoFreteComposicao()
        {

        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// The ForeignKey attribute points sequencia_id at PagamentoEletronicoFrete and names the
        /// collection on that side. grupo and empresa carry no such attribute here.
        /// </summary>
        [ForeignKey(ForeignKeyAtributeName = "PagamentoEletronicoFreteComposicao_sequencia", ReferentClass = typeof(PagamentoEletronicoFrete))]
        public int sequencia_id { get; set; }
        public int sequenciaComposicao { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        /// <summary>
        /// Every Documento field is nullable, so a line may hold no document reference at all.
        /// </summary>
        public int? tipoDocumento { get; set; }
        public int? grupoDocumento { get; set; }
        public int? empresaDocumento { get; set; }
        public int? filialDocumento { get; set; }
        public int? unidadeDocumento { get; set; }
        public int? diferenciadorNumeroDocumento { get; set; }
        public int? serieDocumento { get; set; }
        public int? numeroDocumento { get; set; }
        public string cnpjCpfCodigoEmissorDocumento { get; set; }
        public DateTime? dtEmissaoDocumento { get; set; }

        [JsonIgnore]
        public virtual PagamentoEletronicoFrete sequencia { get; set; }

        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Sequencia {0}, ", sequencia_id);
            SBret.AppendFormat("Sequencia Composicao {0}, ", sequenciaComposicao);
            return SBret.ToString();
        }

        public object[] key()
        {
            var objRet = new object[4];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.sequencia_id, 2);
            objRet.SetValue(this.sequenciaComposicao, 3);

            return objRet;
        }
    }
}
