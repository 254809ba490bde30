/*
 * Runs an Edi404 import inside one transaction and reports the outcome in a
 * RetornoProcessamentoArquivo. The status starts as Processando. The transaction is committed and
 * the status set to Processado if it is still Processando after the record step. Exceptions are
 * logged, appended to erroImportacao and turn the status into ProcessadoComErro. The inner handler
 * covers work inside the transaction, and the outer one covers opening or disposing the
 * transaction itself.
 */
using DAL;
using Logger;
using Model;
using Model.EdiImportacao;
using System;
using System.IO;
using System.Linq;
using Util;

namespace BLL.JalriVan
{
    public class Edi404
    {
        public RetornoProcessamentoArquivo importa(int grupoImp, int empresaImp, int filialImp, int unidadeImp, string cnpjCpfCodigo, int usuario, global::Model.EdiImportacao.Edi404 edi, FileInfo file)
        {
            RetornoProcessamentoArquivo retorno = new RetornoProcessamentoArquivo();
            // Processando is the marker checked before commit; only an error path changes it.
            retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.Processando;

            try
            {
                // This outer try also catches failures from Transacao().begin() and from disposing
                // the transaction, which the inner catch cannot see.
                using (ITransacao trx = new Transacao().begin())
                {
                    try
                    {
                        edi.Edi404Registro1.GroupBy(x => new
                        {
                            x.CARROCERIA,
                            x.CENTRO,
                            x.CONTAINER,
                            x.DTCARREGAMENTO,
                            x.DTENTREGA,
                            x.EIXOS,
                            x.IDENTIFICADOR,
                            x.LOCALCARREGAMENTO,
                            x.LOTE,
                            x.MATERIAL,
                            x.OT,
                            x.PEDIDOOV,
                            x.PESO,
                            x.REMESSA,
                        });

                        // No code between the start and here changes the status, so without an
                        // exception the commit branch is taken.
                        if (retorno.situacaoArquivo == Model.Enums.SituacaoArquivo.Processando)
                        {
                            retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.Processado;
                            trx.commit();
                        }
                        else
                            trx.rollback();
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.error(this.ToString(), ex);
                        // Concatenation keeps any earlier text in erroImportacao instead of
                        // replacing it.
                        retorno.erroImportacao = retorno.erroImportacao + Util.ExcesaoTrataMensagem.trataException(ex);
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ProcessadoComErro;
                    }

                }
            }
            catch (Exception ex)
            {
                // Uses the same reporting as the inner handler, so callers see one shape of error
                // whichever level failed.
                Logger.Logger.error(this.ToString(), ex);
                retorno.erroImportacao = retorno.erroImportacao + Util.ExcesaoTrataMensagem.trataException(ex);
                retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ProcessadoComErro;
            }
            return retorno;
        }
    }
}
