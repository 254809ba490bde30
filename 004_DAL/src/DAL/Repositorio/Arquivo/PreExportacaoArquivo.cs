/*
 * Manages the PreExportacaoArquivo export queue. It offers lookup by key, a full listing, and
 * insert, update and delete, with failures logged and returned as null or false. buscaFilaPendente
 * selects pre-exports to process by their situacao. The two verification methods examine the
 * PreExportacaoArquivoComposicao rows of one pre-export to see whether unfinished or failed items
 * remain.
 */
using DAL.Repositorio.Base;
using Model.Arquivo;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class PreExportacaoArquivo : Repositorio<Model.Arquivo.PreExportacaoArquivo>
    {
        public PreExportacaoArquivo() { }

        public PreExportacaoArquivo(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Returns whatever get gives for the argument's key; only the argument's key fields are
        /// used.
        /// </summary>
        public Model.Arquivo.PreExportacaoArquivo buscar(Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo)
        {
            return get(preExportacaoArquivo.key());
        }

        /// <summary>
        /// Loads every row of the table into memory.
        /// </summary>
        public List<Model.Arquivo.PreExportacaoArquivo> buscarTodos()
        {
            return this.getAll().ToList();
        }

        /// <summary>
        /// Returns the inserted record, the existing one when the key is taken, or null when insert
        /// throws.
        /// </summary>
        public Model.Arquivo.PreExportacaoArquivo inserir(Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo)
        {
            Model.Arquivo.PreExportacaoArquivo repPreExportacaoArquivo = get(preExportacaoArquivo.key());
            if (repPreExportacaoArquivo == null)
            {
                try
                {
                    repPreExportacaoArquivo = insert(preExportacaoArquivo);
                    return repPreExportacaoArquivo;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);

                    return repPreExportacaoArquivo;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "PreExportacaoArquivo :" + preExportacaoArquivo.keyToString() + " Já existe");
            return repPreExportacaoArquivo;
        }

        /// <summary>
        /// Returns true only when the key exists and update succeeds. A missing key or an update
        /// exception both give false after logging.
        /// </summary>
        public bool alterar(Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo)
        {
            if (get(preExportacaoArquivo.key()) != null)
            {
                try
                {
                    update(preExportacaoArquivo);
                    return true;
                }
                catch (System.Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else
                Logger.Logger.debug(this.ToString(), "PreExportacaoArquivo :" + preExportacaoArquivo.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Deletes without checking the key and returns false only when delete throws.
        /// </summary>
        public bool deletar(Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo)
        {

            try
            {
                delete(preExportacaoArquivo);
                return true;
            }
            catch (System.Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;

        }

        /// <summary>
        /// Busca a fila com Situacao 1 (pendente) ou (5 Processando Fila)
        /// </summary>
        /// <param name="primeiraExecucao"> Caso seja a primeira execução, buscara se há alguma Pre exportação com situação 99 (processando)
        ///                           que tenha falhado por interrupção (todos os processos interrompidos em execução devem passar por
        ///                           essa query no startup </param>
        /// <returns></returns>
        public List<Model.Arquivo.PreExportacaoArquivo> buscaFilaPendente(bool primeiraExecucao)
        {
            List<Model.Arquivo.PreExportacaoArquivo> filaPendente = new List<Model.Arquivo.PreExportacaoArquivo>();
            // Later runs match only Pendente and ProcessandoGeracao, so a pre-export in
            // Processando is returned only when primeiraExecucao is true.
            if (primeiraExecucao)
            {
                filaPendente = getWhere(x => (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Pendente
                                           || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.ProcessandoGeracao
                                           || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Processando).ToList();
            }
            else
            {
                filaPendente = getWhere(x => (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Pendente
                                           || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.ProcessandoGeracao).ToList();
            }
            return filaPendente;
        }

        /// <summary>
        /// Returns true when any composition row of this pre-export is Pendente, ProcessandoGeracao
        /// or Erro. It queries through a new PreExportacaoArquivoComposicao built with the
        /// parameterless constructor, not through this instance's ITransacao. All matching rows are
        /// loaded before they are counted.
        /// </summary>
        public bool verificaFila(long idPreExportacaoArquivo)
        {
            var preExportacaoArquivoComposicao = new PreExportacaoArquivoComposicao();

            return preExportacaoArquivoComposicao.getWhere(x => ((int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Pendente
                                                                || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.ProcessandoGeracao
                                                                || (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Erro)
                                                            && x.idPreExportacaoArquivo == idPreExportacaoArquivo).ToList().Count > 0;
        }

        /// <summary>
        /// Verifica se determinada pre exportação possui algum dado com erro
        /// </summary>
        /// <param name="idPreExportacaoArquivo"></param>
        /// <returns></returns>
        public bool verificaFilaErro(long idPreExportacaoArquivo)
        {
            // Uses the same separate repository and the same lookup as verificaFila, restricted to
            // Erro, so the result is true as soon as one item of the pre-export has failed.
            var preExportacaoArquivoComposicao = new PreExportacaoArquivoComposicao();

            return preExportacaoArquivoComposicao.getWhere(x => (int)x.situacao == (int)Enumerados.Enumerados.SituacaoExportacaoArquivo.Erro
                                                            && x.idPreExportacaoArquivo == idPreExportacaoArquivo).ToList().Count > 0;
        }
    }
}
