/*
 * Runs a generic EDI import for an import id, a binary file id and a user code, returning the
 * downstream result on success. On any exception, parse failures included, it logs the error and
 * returns a result marked ARQUIVO_REJEITADO with a fixed message.
 */
using ObroMex.JalriVan;
using Logger;
using Model.EdiImportacao;
using Model.Enums;
using System;
using System.ServiceModel;

namespace SolreZo
{
    public class JalriVan : IJalriVan
    {
        public RetornoProcessamentoArquivo ExecutarGenerica(string idImportacaoEdi, string idArquivoBinario, string codigoUsuario)
        {
            RetornoProcessamentoArquivo retorno = null;
            try
            {
                int codigoUsuarioInt = int.Parse(codigoUsuario);
                return new global::ObroMex.JalriVan.JalriVan().ExecutarGenerica(long.Parse(idImportacaoEdi), long.Parse(idArquivoBinario), codigoUsuarioInt);
            }
            catch (Exception exception)
            {
                Logger.Logger.error(this.ToString(), exception);
                retorno = new RetornoProcessamentoArquivo();
                // ToString is not overridden, so the message ends with the type name
                // SolreZo.JalriVan.
                retorno.erroImportacao = "Erro ao realizar a importação dos dados. Rotina: " + ToString();
                retorno.situacaoArquivo = SituacaoArquivo.ARQUIVO_REJEITADO;
            }

            return retorno;
        }
    }
}
