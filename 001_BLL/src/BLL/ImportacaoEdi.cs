/*
 * Sends a manual EDI import to the database routine that matches its EDI type, and turns the
 * outcome into a file status plus error text. chamaFuncaoImportacao reads the type code using the
 * record's group, company and type code. It then calls one of the three pass-through methods; each
 * builds a new repository and returns its result object unchanged. buscaPorId loads one import
 * record by id inside a repository that is disposed afterwards. Every branch of the dispatch sets
 * both situacaoArquivo and erroImportacao, so the caller always gets a filled-in result.
 */
using DAL;
using helperNFe;
using Model;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace BLL
{
    public class ImportacaoEdi
    {
        /// <summary>
        /// Returns the first record whose id matches, or null when none does; the repository is
        /// disposed before the value is returned.
        /// </summary>
        public Model.ImportacaoEdi buscaPorId(long importacaoEdiId)
        {
            Model.ImportacaoEdi importacaoEdi = null;

            using (DAL.Repositorio.ImportacaoEdi dalImportacaoEdi = new DAL.Repositorio.ImportacaoEdi())
            {
                importacaoEdi = dalImportacaoEdi.getWhere(x => x.id == importacaoEdiId).FirstOrDefault();
            }

            return importacaoEdi;
        }

        /// <summary>
        /// Passes its arguments unchanged to the repository's bank statement routine.
        /// chamaFuncaoImportacao supplies only the user and the import id and leaves the last two
        /// null.
        /// </summary>
        public Model.FuncaoSchema.Ixlanor.ExtratoBancarioProcessarImportacaoArquivoEdi extratoBancarioProcessarImportacaoArquivoEdi(
            int? usuario
            , long? id
            , long? idArquivoEdiImportado
            , string parametrosAdicionais
        )
        {
            return new DAL.Repositorio.ImportacaoEdi()
                .extratoBancarioProcessarImportacaoArquivoEdi(
                    usuario
                    , id
                    , idArquivoEdiImportado
                    , parametrosAdicionais);

        }

        /// <summary>
        /// Has the same shape as the bank statement call and forwards its arguments unchanged to
        /// the direct-debit routine.
        /// </summary>
        public Model.FuncaoSchema.Ixlanor.DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi debitoDiretoAutorizadoProcessarImportacaoArquivoEdi(
            int? usuario
            , long? id
            , long? idArquivoEdiImportado
            , string parametrosAdicionais
        )
        {
            return new DAL.Repositorio.ImportacaoEdi()
                .debitoDiretoAutorizadoProcessarImportacaoArquivoEdi(
                    usuario
                    , id
                    , idArquivoEdiImportado
                    , parametrosAdicionais
                );
        }

        /// <summary>
        /// Forwards to the routine that links entry invoice XML emission to EDI; unlike the other
        /// two, it takes an EDI file id and an operation type instead of an import id.
        /// </summary>
        public Model.FuncaoSchema.Ixlanor.XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi xmlEmissaoNotaFiscalEntradaProcessarVinculoEdi(
            int? usuario
            , long? idArquivoEdi
            , int? tipoOperacao
            , string parametrosAdicionais
        )
        {
            return new DAL.Repositorio.ImportacaoEdi()
                .xmlEmissaoNotaFiscalEntradaProcessarVinculoEdi(
                    usuario
                    , idArquivoEdi
                    , tipoOperacao
                    , parametrosAdicionais
                );
        }

        /// <summary>
        /// An unknown type never throws here: any unmatched code becomes a PROCESSAMENTO_ERRO
        /// result. The caller's user code goes in as the usuario argument of whichever routine
        /// runs.
        /// </summary>
        public Model.EdiImportacao.RetornoProcessamentoArquivo chamaFuncaoImportacao(Model.ImportacaoEdi importacaoEdi, int codigoUsuario)
        {
            Model.EdiImportacao.RetornoProcessamentoArquivo retorno = new Model.EdiImportacao.RetornoProcessamentoArquivo();

            // If the lookup returns null, reading tipo throws before any branch runs. The switch
            // below compares the code as an exact, case-sensitive string.
            string pTipo = new BLL.EdiTipo()
                .buscaPorChave(importacaoEdi.grupo, importacaoEdi.empresa, importacaoEdi.codigoEdiTipo).tipo;

            switch (pTipo)
            {
                // NOTFI, COL and PREFA are recognised but have no manual handling: each returns an
                // error status with a fixed message and calls no routine.
                case "NOTFI":

                    retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO;
                    retorno.erroImportacao = "Importação manual não implementada para NOTFIS.";
                    break;
                case "COL":

                    retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO;
                    retorno.erroImportacao = "Importação manual não implementada para Coleta.";
                    break;
                case "PREFA":

                    retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO;
                    retorno.erroImportacao = "Importação manual não implementada para Pré-Fatura.";
                    break;

                case "IIBE":

                    // Only the import id is sent; the imported-file id and the extra parameters
                    // stay null.
                    var resIIBE = new BLL.ImportacaoEdi()
                        .extratoBancarioProcessarImportacaoArquivoEdi(
                            codigoUsuario
                            , importacaoEdi.id
                            , null
                            , null
                        );

                    // For example, erro = true gives PROCESSAMENTO_ERRO with the routine's
                    // mensagem, while erro = false gives PROCESSADO with an empty error string.
                    retorno.situacaoArquivo = (resIIBE.erro
                        ? Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO
                        : Model.Enums.SituacaoArquivo.PROCESSADO);

                    retorno.erroImportacao = (resIIBE.erro ? resIIBE.mensagem : "");

                    break;
                case "CNAB":

                    var resCNAB = new BLL.ImportacaoEdi()
                        .debitoDiretoAutorizadoProcessarImportacaoArquivoEdi(
                            codigoUsuario
                            , importacaoEdi.id
                            , null
                            , null
                        );

                    retorno.situacaoArquivo = (resCNAB.erro
                        ? Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO
                        : Model.Enums.SituacaoArquivo.PROCESSADO);

                    retorno.erroImportacao = (resCNAB.erro ? resCNAB.mensagem : "");
                    break;

                case "VINNF":

                    // Every argument after the user is null here, so no EDI file id or operation
                    // type is sent.
                    var resVINNF = new BLL.ImportacaoEdi()
                        .xmlEmissaoNotaFiscalEntradaProcessarVinculoEdi(
                            codigoUsuario
                            , null
                            , null
                            , null
                        );

                    retorno.situacaoArquivo = (resVINNF.erro
                        ? Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO
                        : Model.Enums.SituacaoArquivo.PROCESSADO);

                    retorno.erroImportacao = (resVINNF.erro? resVINNF.mensagem : "");
                    break;

                default:

                    // Any code not listed above, including an empty one, ends up here.
                    retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.PROCESSAMENTO_ERRO;
                    retorno.erroImportacao = "Tipo de importação não cadastrado.";
                    break;
            }

            return retorno;
        }
    }
}
