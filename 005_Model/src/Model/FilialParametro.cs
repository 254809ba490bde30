/*
 * Holds per-branch, per-document-type settings keyed by grupo, empresa, filial_id and
 * tipoDocumento_id. The settings include observation texts, apportionment flags kept as ints,
 * product codes and recipient-manifest options. It references its TipoDocumento and Filial, and
 * keyToString and key give the four key values as labelled text and as an ordered array.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class FilialParametro : Model.Base.IModel
    {
        public FilialParametro() { }



        /// <summary>
        /// Every key field is a non-nullable int, so a new instance holds 0 in each key position
        /// until set.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial_id { get; set; }
        public int tipoDocumento_id { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? utilizarObservacao1 { get; set; }
        public string observacao1 { get; set; }
        public string observacao2 { get; set; }
        public int jogarObservacaoPadraoAutomatica { get; set; }
        public string codigoProdutoWmsContainer { get; set; }
        public string observacaoValorMercadoriaEfeitoSeguro { get; set; }
        public int considerarCreditosStApuracao { get; set; }
        public int considerarDebitosStApuracao { get; set; }
        public string observacaoIcms { get; set; }
        public string codigoProdutoWmsCrossdocking { get; set; }
        public int? emitirManifestacaoDestinatario { get; set; }
        public int? quantidadeDocumentosLoTeManifestacaoDestinatario { get; set; }
        public int buscarDocumentos { get; set; }
        public int considerarCreditosdfApuracao { get; set; }
        public int indicadorConsultaNfe { get; set; }
        public string chaveComUnicacaoNfse { get; set; }
        public int manifestacaoDestinatarioAutomatico { get; set; }

        public virtual TipoDocumento tipoDocumento { get; set; }
        public virtual Filial filial { get; set; }



        /// <summary>
        /// Each part ends with ", ", so grupo 1, empresa 2, filial_id 3 and tipoDocumento_id 4
        /// yield "Grupo 1, Empresa 2, Filial 3, Tipo Documento 4, ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("Grupo {0}, ", grupo);
            keyString.AppendFormat("Empresa {0}, ", empresa);
            keyString.AppendFormat("Filial {0}, ", filial_id);
            keyString.AppendFormat("Tipo Documento {0}, ", tipoDocumento_id);
            return keyString.ToString();
        }

        /// <summary>
        /// Index order is grupo, empresa, filial_id, tipoDocumento_id. The first three have the
        /// same order and types as the values in Filial.key().
        /// </summary>
        public object[] key()
        {
            object[] key = new object[4];
            key.SetValue(grupo, 0);
            key.SetValue(empresa, 1);
            key.SetValue(filial_id, 2);
            key.SetValue(tipoDocumento_id, 3);
            
            return key;
        }




    }
}
