/*
 * Repository for Model.ImportacaoModelo.PreDoccobFatura rows with key lookup, full listing and
 * guarded writes. Insert and update consult the inherited get by key first: insert skips a key
 * that already exists and returns that row, and update skips a key that is missing and returns
 * false. Exceptions from insert, update and delete are logged as errors and never rethrown, so
 * failure shows up only as null or false.
 */
using System;
using DAL.Repositorio.Base;
using Logger;
using System.Collections.Generic;
using System.Linq;
using Model.ImportacaoModelo;

namespace DAL.Repositorio.IxlaNor
{
    public class PredoccobFatura : Repositorio<Model.ImportacaoModelo.PreDoccobFatura>, IDisposable
    {
        #region "Construtores"
        public PredoccobFatura() : base()
        {
        }
        public PredoccobFatura(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.ImportacaoModelo.PreDoccobFatura buscar(Model.ImportacaoModelo.PreDoccobFatura predoccobFatura)
        {
            return get(predoccobFatura.key());
        }

        public List<Model.ImportacaoModelo.PreDoccobFatura> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.ImportacaoModelo.PreDoccobFatura inserir(Model.ImportacaoModelo.PreDoccobFatura predoccobFatura)
        {
            // If insert throws, this variable stays null, and that null is what the caller
            // receives.
            Model.ImportacaoModelo.PreDoccobFatura predoccobFaturaAux = get(predoccobFatura.key());
            if (predoccobFaturaAux == null)
            {
                try
                {
                    predoccobFaturaAux = insert(predoccobFatura);
                    return predoccobFaturaAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return predoccobFaturaAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"PredoccobFatura :"+predoccobFatura.keyToString()+" Já existe");
                return predoccobFaturaAux;
            }
            
        }

        public Boolean alterar(Model.ImportacaoModelo.PreDoccobFatura predoccobFatura)
        {
            // Update is skipped with a debug log when get finds no row for the key.
            if (get(predoccobFatura.key()) != null)
            {
                try
                {
                    update(predoccobFatura);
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
                Logger.Logger.debug(this.ToString(), "PredoccobFatura :" + predoccobFatura.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.ImportacaoModelo.PreDoccobFatura predoccobFatura)
        {
            // True whenever delete returns normally, whether or not a matching row existed.
            try
            {
                delete(predoccobFatura);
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
