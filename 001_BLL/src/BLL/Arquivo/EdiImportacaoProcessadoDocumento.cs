/*
 * Saves a list of documents for a processed import; failures are logged and then rethrown to the
 * caller.
 */
using Logger;
using System;
using System.Collections.Generic;

namespace BLL.Arquivo
{
    public class EdiImportacaoProcessadoDocumento
    {

        public void InserirDocumento(IList<Model.Base.Documento> documento, Model.Arquivo.EdiImportacaoProcessado processado){
            try{
                new DAL.Repositorio.Arquivo.EdiImportacaoProcessadoDocumento().inserirLista(documento, processado);
            }catch (Exception e){
                Logger.Logger.error(this.ToString() , e);
                throw;
            }
        }
    }
}
