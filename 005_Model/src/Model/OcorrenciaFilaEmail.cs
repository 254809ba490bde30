/*
 * Holds one queued e-mail tied to an occurrence, identified only by a long id. Its fields fall
 * into groups: the origin document's identifying numbers, and the message itself with recipient,
 * reply address, subject, body and copies. Further groups hold an optional manifest reference, the
 * party codes of sender, recipient and other participants, and the delivery status with a send
 * log. The status uses the SituacaoEmailOcorrenciaFilaEmail enum rather than an int. keyToString
 * and key expose id alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;
using Model.Enums;

namespace Model
{
    public class OcorrenciaFilaEmail : Model.Base.IModel
    {
        public OcorrenciaFilaEmail() { }



        public long id { get; set; }
        /// <summary>
        /// dtinc is non-nullable, so a new instance holds DateTime's default value until it is set,
        /// while dtAlt and the other dates start as null.
        /// </summary>
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int tipoDocumentoOrigem { get; set; }
        public int grupoDocumentoOrigem { get; set; }
        public int empresaDocumentoOrigem { get; set; }
        public int filialDocumentoOrigem { get; set; }
        public int unidadeDocumentoOrigem { get; set; }
        public string cnpjCpfCodigoEmissorDocumentoOrigem { get; set; }
        public DateTime? dtEmissaoDocumentoOrigem { get; set; }
        public int? diferenciadorNumeroDocumentoOrigem { get; set; }
        public int? serieDocumentoOrigem { get; set; }
        public int numeroSequenciaDocumentoOrigem { get; set; }
        public int? filialDigitadoDocumentoOrigem { get; set; }
        public int? unidadeDigitadoDocumentoOrigem { get; set; }
        public int? sequenciaDocumentoOrigem { get; set; }
        /// <summary>
        /// situacaoEmail is a value-type enum, so an unset instance holds the enum value 0.
        /// </summary>
        public SituacaoEmailOcorrenciaFilaEmail situacaoEmail { get; set; }
        public DateTime? dtGeracao { get; set; }
        public long? idExportacaoArquivo { get; set; }
        public string emailDestinatario { get; set; }
        public string emailRetorno { get; set; }
        public string emailAssunto { get; set; }
        public string emailConteudo { get; set; }
        public string emailTipo { get; set; }
        public string emailCopiaoculta { get; set; }
        public string emailCopia { get; set; }
        public int? emailFinalidadeEnvio { get; set; }
        public int? emailenViaUrlAnexo { get; set; }
        public int ocorrencia { get; set; }
        public int? sequenciaRastreamento { get; set; }
        public int? grupoManifesto { get; set; }
        public int? empresaManifesto { get; set; }
        public int? filialManifesto { get; set; }
        public int? unidadeManifesto { get; set; }
        public int? diferenciadorNumeroManifesto { get; set; }
        public int? serieManifesto { get; set; }
        public int? numeroSequenciaManifesto { get; set; }
        public DateTime? dtOcorrencia { get; set; }
        public int? numeroNotaFiscalDocumentoOrigem { get; set; }
        /// <summary>
        /// grupo and empresa are ordinary non-nullable ints here and are not part of the key.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public string cnpjCpfCodigoRemetente { get; set; }
        public string cnpjCpfCodigoDestinatario { get; set; }
        public string cnpjCpfCodigoConsignatario { get; set; }
        public string cnpjCpfCodigoRedespacho { get; set; }
        public string cnpjCpfCodigoPagadorFrete { get; set; }
        public string cnpjCpfCodigoTomadorServico { get; set; }
        public string logEnvio { get; set; }
        /// <summary>
        /// enviarcomprovante and compactararquivo are non-nullable ints, so they default to 0 on a
        /// new instance.
        /// </summary>
        public int enviarcomprovante { get; set; }
        public int compactararquivo { get; set; }

        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            // For example, id 42 yields "id 42 ".
            keyString.AppendFormat("id {0} ", id);
            return keyString.ToString();
        }

        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(id, 0);
            
            return key;
        }




    }
}
