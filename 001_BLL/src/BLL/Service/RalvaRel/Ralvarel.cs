/*
 * Carries the data for sending a document and reads the documents to be sent. EnviarDocumento
 * groups the sender and receiver codes, vehicle plate, file name and content, access key,
 * equipment id and coordinates. Ralvarel lists the pending documents through the ArquivoBinario
 * repository and loads one document's bytes by id.
 */
using DAL;
using DAL.Repositorio;
using DAL.Repositorio.Arquivo;
using Model;
using Model.FuncaoSchema.Saida;
using System.Collections.Generic;

namespace BLL.Service.RalvaRel
{
    public class EnviarDocumento
    {
        public string codigoCadastro { get; set; }
        public string codigoCadastroRecebedor { get; set; }
        public string placaVeiculo { get; set; }
        public int tipoArquivoEnvio { get; set; }
        public string nomeArquivo { get; set; }
        public string conteudoArquivo { get; set; }
        public string chaveAcessoDocumento { get; set; }
        public string idEquipamento { get; set; }
        public long latitude { get; set; }
        public long longitude { get; set; }
    }

    public class Ralvarel
    {
        public List<RalvarelBuscaDocumentos> buscaDocumentosEnvioRalvarel()
        {
            return new DAL.Repositorio.Arquivo.ArquivoBinario().buscaDocumentosEnvioRalvarel();
        }

        public byte[] buscaConteudoDocumentosEnvioRalvarel(long id)
        {
            Model.Arquivo.ArquivoBinario objArquivoBinario = new Model.Arquivo.ArquivoBinario();
            objArquivoBinario.id = id;
            // The key is built from the id alone. When no row matches, get yields null and the
            // method returns null instead of bytes.
            objArquivoBinario = new DAL.Repositorio.Arquivo.ArquivoBinario().get(objArquivoBinario.key());
            if (objArquivoBinario != null)
                return objArquivoBinario.conteudoArquivo;

            return null;
        }
    }
}
