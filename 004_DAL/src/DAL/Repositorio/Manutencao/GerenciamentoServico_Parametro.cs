/*
 * Repository for Model.Manutencao.GerenciamentoServico_Parametro rows. It adds a lookup by service
 * code and parameter name to the usual key lookup, listings and guarded writes. Write methods read
 * by key through the inherited get before inserting or updating. Exceptions from insert, update
 * and delete become a logged error plus a null or false return instead of being rethrown.
 */
using System;
using DAL.Repositorio.Base;
using Logger;
using System.Collections.Generic;
using System.Linq;
using Model.Manutencao;

namespace DAL.Repositorio.Manutencao
{
    public class GerenciamentoServico_Parametro : Repositorio<global::Model.Manutencao.GerenciamentoServico_Parametro>, IDisposable
    {
        #region "Construtores"
        public GerenciamentoServico_Parametro() : base()
        {
        }
        public GerenciamentoServico_Parametro(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.Manutencao.GerenciamentoServico_Parametro buscar(Model.Manutencao.GerenciamentoServico_Parametro gerenciamentoServico_Parametro)
        {
            return get(gerenciamentoServico_Parametro.key());
        }

        /// <summary>
        /// Matches on both codigoservico and nomeparametro and takes the first hit, returning null
        /// when none match. If several rows share the pair, which one comes back depends on the
        /// order that getWhere yields them.
        /// </summary>
        public Model.Manutencao.GerenciamentoServico_Parametro buscarByServico(int idServico,string nomeparamnetro)
        {
            return getWhere(x=>x.codigoservico==idServico && x.nomeparametro==nomeparamnetro).FirstOrDefault();
        }

        /// <summary>
        /// Both listing methods here return the full table; neither applies the ativoInativo filter
        /// that GerenciamentoServico.buscarTodos uses.
        /// </summary>
        public List<Model.Manutencao.GerenciamentoServico_Parametro> buscarTodosAtivoInativo()
        {
            return getAll().ToList();
        }

        public List<Model.Manutencao.GerenciamentoServico_Parametro> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.Manutencao.GerenciamentoServico_Parametro inserir(Model.Manutencao.GerenciamentoServico_Parametro gerenciamentoServico_Parametro)
        {
            // The key lookup runs first, so a duplicate is returned rather than inserted and is
            // logged only at debug level. A failed insert yields null.
            Model.Manutencao.GerenciamentoServico_Parametro gerenciamentoServico_ParametroAux = get(gerenciamentoServico_Parametro.key());
            if (gerenciamentoServico_ParametroAux == null)
            {
                try
                {
                    gerenciamentoServico_ParametroAux = insert(gerenciamentoServico_Parametro);
                    return gerenciamentoServico_ParametroAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return gerenciamentoServico_ParametroAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"GerenciamentoServico_Parametro :"+gerenciamentoServico_Parametro.keyToString()+" Já existe");
                return gerenciamentoServico_ParametroAux;
            }
            
        }

        public Boolean alterar(Model.Manutencao.GerenciamentoServico_Parametro gerenciamentoServico_Parametro)
        {
            // False covers both an unknown key and a failed update; only the log level tells them
            // apart.
            if (get(gerenciamentoServico_Parametro.key()) != null)
            {
                try
                {
                    update(gerenciamentoServico_Parametro);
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
                Logger.Logger.debug(this.ToString(), "GerenciamentoServico_Parametro :" + gerenciamentoServico_Parametro.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.Manutencao.GerenciamentoServico_Parametro gerenciamentoServico_Parametro)
        {
            // There is no existence check, so deleting an absent row returns true unless delete
            // itself throws.
            try
            {
                delete(gerenciamentoServico_Parametro);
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
