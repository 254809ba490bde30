/*
 * Inserts a batch of parsed PreXmlNfe records inside one transaction, stamping each with the
 * insertion time, and reports the file as processed.
 */
using Model.Base;
using Model.Enums;
using Model.EdiImportacao;
using System;
using System.Collections.Generic;
using Model;
using System.IO;
using Logger;
using Model.ImportacaoModelo;
using Model.TO;
using DAL;
using DAL.Repositorio.Base;
using DAL.Repositorio;
using DAL.Base;
using Util;
using Model.Enums.EdiImportacao;

namespace BLL
{
    public class PreXmlNfe
    {
        public RetornoProcessamentoArquivo importa(int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int usuario, TipoImportacao? tipoImportacao, IList<IModel> edi, FileInfo file)
        {
            Logger.Logger.debug(this.ToString(), "inicio da Importação CTF", null);


            // The status is fixed as processed up front; failures surface as exceptions rather
            // than a different status.
            RetornoProcessamentoArquivo retorno = new RetornoProcessamentoArquivo { situacaoArquivo = SituacaoArquivo.PROCESSADO };

            // The using block disposes the transaction even when an exception skips the commit.
            using (ITransacao transacao = new Transacao().begin())
            {

                DAL.Repositorio.PreXmlNfe repositorio = new DAL.Repositorio.PreXmlNfe(transacao);

                // A null edi list throws here, before anything is inserted.
                foreach (IModel eDi in edi as IList<IModel>)
                {
                    // Any element of another model type throws, so commit is never reached for the
                    // batch.
                    if (!(eDi is Model.ImportacaoModelo.PreXmlNfe)){
                        throw new Exception("Documento não é do tipo");
                    }
                    Model.ImportacaoModelo.PreXmlNfe preXmlNfe = (Model.ImportacaoModelo.PreXmlNfe)eDi;
                    preXmlNfe.dtinc = DateTime.Now;
                    repositorio.inserir(preXmlNfe);
                }

                // Commit runs only after every record was inserted, so the batch is all-or-nothing
                // from this method's side.
                transacao.commit();
            }

            return retorno;
        }
    }
}
