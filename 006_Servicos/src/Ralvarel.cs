/*
 * Walks the pending documents and reads each one's file content by idArquivoDigital. A document
 * with no content is logged and skipped. Otherwise its fields, the content as Base64 and its
 * coordinates parsed to long are serialized as an EnviarDocumento, and that JSON is recorded
 * through RalvarelExportacaoArquivo with code 0 and a fixed message.
 */
using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Documentos pendentes de envio ao Ralvarel</summary>
    public class Ralvarel : Processo
    {
        public override int codigo { get { return 47; } }

        public override string nome { get { return "Ralvarel"; } }

        public override string descricao { get { return "Documentos pendentes de envio ao Ralvarel"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {

                };
            }
        }

        /// <summary>
        /// Cada documento pendente com o conteúdo do seu arquivo vira o JSON de envio (EnviarDocumento), gravado como o
        /// retorno do processamento; o envio HTTP ao Ralvarel não está na BLL, então não há resposta (código 0).
        /// </summary>
        public override void Executar()
        {
            BLL.Service.RalvaRel.Ralvarel ralvarel = new BLL.Service.RalvaRel.Ralvarel();
            foreach (Model.FuncaoSchema.Saida.RalvarelBuscaDocumentos documento in ralvarel.buscaDocumentosEnvioRalvarel())
            {
                byte[] conteudo = ralvarel.buscaConteudoDocumentosEnvioRalvarel(documento.idArquivoDigital);
                // A null content only logs a warning with the document and file ids, and nothing
                // is recorded for that document.
                if (conteudo == null)
                {
                    Logger.Logger.warning(this.ToString(), "Documento " + documento.id + ": arquivo " + documento.idArquivoDigital + " não encontrado", "");
                    continue;
                }
                long latitude, longitude;
                // TryParse leaves 0 when the text is null, empty or not an integer. For example,
                // "-23.5" fails to parse, so that coordinate is sent as 0.
                long.TryParse(documento.latitude, out latitude);
                long.TryParse(documento.longitude, out longitude);
                string jsonEnvio = Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Service.RalvaRel.EnviarDocumento
                {
                    codigoCadastro = documento.codigoCadastro,
                    codigoCadastroRecebedor = documento.codigoCadastroRecebedor,
                    placaVeiculo = documento.placaVeiculo,
                    nomeArquivo = documento.nomeArquivo,
                    conteudoArquivo = System.Convert.ToBase64String(conteudo),
                    chaveAcessoDocumento = documento.chaveAcessoDocumento,
                    idEquipamento = documento.idEquipamento,
                    latitude = latitude,
                    longitude = longitude
                });
                // A new RalvarelExportacaoArquivo is created for each document, and the JSON built
                // above is stored alongside the status 0 and the message.
                new BLL.Arquivo.RalvarelExportacaoArquivo().gravaRetornoProcessamento(documento, 0, "Não enviado: o envio ao Ralvarel não está no repositório", 0, jsonEnvio, null);
            }
        }
    }
}
