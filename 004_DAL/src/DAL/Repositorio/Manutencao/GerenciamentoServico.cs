/*
 * Wraps the generic repository for Model.Manutencao.GerenciamentoServico with key lookup, two
 * listings and write methods that catch exceptions from insert, update and delete instead of
 * rethrowing them. Each write except deletar first reads the record by its key through the
 * inherited get, then decides whether to act. Failures are logged through Logger.Logger and
 * reported to the caller as null or false. Passing an ITransacao to the constructor hands it to
 * the base repository, so several repositories can work inside the same transaction.
 */
using System;
using DAL.Repositorio.Base;
using Logger;
using System.Collections.Generic;
using System.Linq;
using Model.Manutencao;

namespace DAL.Repositorio.Manutencao
{
    public class GerenciamentoServico : Repositorio<global::Model.Manutencao.GerenciamentoServico>, IDisposable
    {
        #region "Construtores"
        public GerenciamentoServico() : base()
        {
        }
        public GerenciamentoServico(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.Manutencao.GerenciamentoServico buscar(Model.Manutencao.GerenciamentoServico gerenciamentoServico)
        {
            return get(gerenciamentoServico.key());
        }

        /// <summary>
        /// Returns every row with no status filter, unlike buscarTodos below.
        /// </summary>
        public List<Model.Manutencao.GerenciamentoServico> buscarTodosAtivoInativo()
        {
            return getAll().ToList();
        }

        public List<Model.Manutencao.GerenciamentoServico> buscarTodos()
        {
            // Keeps rows whose ativoInativo is 1, plus rows whose ativoInativo is 2 and whose
            // dtinativo is now or later. For example, a status-2 row with dtinativo tomorrow is
            // listed, and one with dtinativo yesterday is not.
            return getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }

        public Model.Manutencao.GerenciamentoServico inserir(Model.Manutencao.GerenciamentoServico gerenciamentoServico)
        {
            // When the key already exists, the stored row is returned and nothing is inserted. If
            // insert throws, this variable is still null, so the caller gets null.
            Model.Manutencao.GerenciamentoServico gerenciamentoServicoAux = get(gerenciamentoServico.key());
            if (gerenciamentoServicoAux == null)
            {
                try
                {
                    gerenciamentoServicoAux = insert(gerenciamentoServico);
                    return gerenciamentoServicoAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return gerenciamentoServicoAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"GerenciamentoServico :"+gerenciamentoServico.keyToString()+" Já existe");
                return gerenciamentoServicoAux;
            }
            
        }

        /// <summary>
        /// Returns false both when no row has this key (logged at debug level) and when update
        /// throws (logged as an error), so the result alone does not tell the two cases apart.
        /// </summary>
        public Boolean alterar(Model.Manutencao.GerenciamentoServico gerenciamentoServico)
        {
            if (get(gerenciamentoServico.key()) != null)
            {
                try
                {
                    update(gerenciamentoServico);
                    return true;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(), "GerenciamentoServico :" + gerenciamentoServico.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.Manutencao.GerenciamentoServico gerenciamentoServico)
        {
            // Deletes without checking that the row exists first; false only means that delete
            // threw.
            try
            {
                delete(gerenciamentoServico);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }
    }
}
