/*
 * Repository for PreExportacaoArquivoComposicao, the items of a pre-export. It offers key-checked
 * insert, update and delete, plus queue queries filtered by situacao and idPreExportacaoArquivo.
 * It also has two calls into database functions that return export XML. buscaXML and
 * CartaCorrecaoBuscaXML wrap their arguments in a DocumentoEletronicoExportarXml or
 * CartaCorrecaoExportarXml function object, run it through executaFuncao and keep only the first
 * result row. The queries read the situacao values Pendente, ProcessandoGeracao, ArquivoIncluso
 * and Erro. verificaFila here matches the same three states as the one in PreExportacaoArquivo.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Enumerados.Enumerados;
using Logger;
using Model.Arquivo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.Repositorio.Arquivo
{
    public class PreExportacaoArquivoComposicao : Repositorio<Model.Arquivo.PreExportacaoArquivoComposicao>
    {
        public PreExportacaoArquivoComposicao() { }

        public PreExportacaoArquivoComposicao(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Looks up the item by the argument's key and passes on whatever get returns, including
        /// null.
        /// </summary>
        public Model.Arquivo.PreExportacaoArquivoComposicao buscar(Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao)
        {
            return get(preExportacaoArquivoComposicao.key());
        }

        /// <summary>
        /// Loads every composition row without filtering by pre-export.
        /// </summary>
        public List<Model.Arquivo.PreExportacaoArquivoComposicao> buscarTodos()
        {
            return this.getAll().ToList();
        }

        /// <summary>
        /// Returns the inserted item, the item already stored under the same key (with a debug
        /// log), or null when insert throws.
        /// </summary>
        public Model.Arquivo.PreExportacaoArquivoComposicao inserir(Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao)
        {
            Model.Arquivo.PreExportacaoArquivoComposicao repPreExportacaoArquivoComposicao = get(preExportacaoArquivoComposicao.key());
            if (repPreExportacaoArquivoComposicao == null)
            {
                try
                {
                    repPreExportacaoArquivoComposicao = insert(preExportacaoArquivoComposicao);
                    return repPreExportacaoArquivoComposicao;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);

                    return repPreExportacaoArquivoComposicao;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "PreExportacaoArquivoComposicao :" + preExportacaoArquivoComposicao.keyToString() + " Já existe");
            return repPreExportacaoArquivoComposicao;
        }

        /// <summary>
        /// Updates only an item whose key is stored. Returns false when the key is absent or update
        /// throws.
        /// </summary>
        public bool alterar(Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao)
        {
            if (get(preExportacaoArquivoComposicao.key()) != null)
            {
                try
                {
                    update(preExportacaoArquivoComposicao);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "PreExportacaoArquivoComposicao :" + preExportacaoArquivoComposicao.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Makes no key check before delete; any exception is logged and turned into false.
        /// </summary>
        public bool deletar(Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao)
        {

            try
            {
                delete(preExportacaoArquivoComposicao);
                return true;
            }
            catch (System.Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }

        public Model.FuncaoSchema.Saida.DocumentoEletronicoExportarXml buscaXML(int tipoDocumento,
                                                                                      string chaveAcesso,
                                                                                      int finalidade,
                                                                                      short sequenciaCorrecao,
                                                                                      string flags)
        {
            // Stays null unless executaFuncao succeeds and returns at least one row.
            Model.FuncaoSchema.Saida.DocumentoEletronicoExportarXml documentoEletronicoExportarXml = null;
            // parametros only feeds the debug message. Each entry ends with a comma and a space,
            // so the text ends with a trailing separator after flags.
            StringBuilder parametros = new StringBuilder();
            parametros.AppendFormat("tipoDocumento {0}, ", tipoDocumento);
            parametros.AppendFormat("chaveAcesso {0}, ", chaveAcesso);
            parametros.AppendFormat("finalidade {0}, ", finalidade);
            parametros.AppendFormat("sequenciaCorrecao {0}, ", sequenciaCorrecao);
            parametros.AppendFormat("flags {0}, ", flags);
            try
            {
                // The function object receives the arguments in this method's order.
                // FirstOrDefault keeps the first row and gives null when the function returns
                // none. An exception from the call is logged and null is returned. The debug line
                // with the parameters is written only after a successful call.
                documentoEletronicoExportarXml = this.executaFuncao<Model.FuncaoSchema.Saida.DocumentoEletronicoExportarXml>(new DocumentoEletronicoExportarXml(tipoDocumento,
                                                                                                    chaveAcesso,
                                                                                                    finalidade,
                                                                                                    sequenciaCorrecao,
                                                                                                    flags))
                                                                                   .FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Busca XML" + parametros.ToString());
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }


            return documentoEletronicoExportarXml;
        }

        /// <summary>
        /// Follows the same pattern as buscaXML for the CartaCorrecaoExportarXml function: it
        /// collects six numeric keys for logging, makes one database function call and returns the
        /// first row or null.
        /// </summary>
        public Model.FuncaoSchema.Saida.CartaCorrecaoExportarXml CartaCorrecaoBuscaXML(int grupo,
                                                                                       int emPresa,
                                                                                       int filial,
                                                                                       int unidade,
                                                                                       int diferenciadorNumero,
                                                                                       int numero)
        {
            Model.FuncaoSchema.Saida.CartaCorrecaoExportarXml cartaCorrecaoExportarXml = null;
            StringBuilder parametros = new StringBuilder();
            parametros.AppendFormat("grupo {0}, ", grupo);
            parametros.AppendFormat("emPresa {0}, ", emPresa);
            parametros.AppendFormat("filial {0}, ", filial);
            parametros.AppendFormat("unidade {0}, ", unidade);
            parametros.AppendFormat("diferenciadorNumero {0}, ", diferenciadorNumero);
            parametros.AppendFormat("numero {0}, ", numero);
            try
            {
                // Errors are logged and leave the result null. After a successful call, the debug
                // message uses its own fixed prefix followed by the six parameters.
                cartaCorrecaoExportarXml = this.executaFuncao<Model.FuncaoSchema.Saida.CartaCorrecaoExportarXml>(new CartaCorrecaoExportarXml(grupo,
                                                                                           emPresa,
                                                                                           filial,
                                                                                           unidade,
                                                                                           diferenciadorNumero,
                                                                                           numero))
                                                                                           .FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + parametros.ToString());
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }


            return cartaCorrecaoExportarXml;
        }


        /// <summary>
        /// Returns the items of one pre-export whose situacao is ArquivoIncluso, or an empty list
        /// when none match.
        /// </summary>
        public List<Model.Arquivo.PreExportacaoArquivoComposicao> buscaFilaGerada(long idPreExportacaoArquivo)
        {
            return getWhere(x => (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.ArquivoIncluso
                                                            && x.idPreExportacaoArquivo == idPreExportacaoArquivo).ToList();
        }
        /// <summary>
        /// Busca a fila com Situacao 1 (pendente) ou (5 Processando Fila) para uma determinada pré exportação
        /// </summary>
        /// <param name="idPreExportacaoArquivo"> id da preExportacao a ser buscada </param>
        /// <returns></returns>
        public List<Model.Arquivo.PreExportacaoArquivoComposicao> buscaFilaPendente(long idPreExportacaoArquivo)
        {
            // Returns only Pendente and ProcessandoGeracao items. Items in Erro or ArquivoIncluso
            // are left out, so this query does not return failed items again.
            return getWhere(x => ((int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Pendente
                                                            || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.ProcessandoGeracao)
                                                            && x.idPreExportacaoArquivo == idPreExportacaoArquivo).ToList();
        }

        public bool verificaFila(long idPreExportacaoArquivo)
        {
            // Returns true when at least one item of the pre-export is Pendente,
            // ProcessandoGeracao or Erro. It runs on this repository instance, whereas the copy in
            // PreExportacaoArquivo creates a new one. Matching rows are materialized before
            // counting.
            return getWhere(x => ((int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Pendente
                                                                || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.ProcessandoGeracao
                                                                || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Erro)
                                                            && x.idPreExportacaoArquivo == idPreExportacaoArquivo).ToList().Count > 0;
        }

    }
}
