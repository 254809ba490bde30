/*
 * Repository for Model.ImportacaoModelo.PreDoccob rows with key lookup, full listing and write
 * methods that catch exceptions from insert, update and delete. Each write logs its outcome
 * through Logger.Logger: duplicates and missing keys at debug level, exceptions as errors. Callers
 * learn the result only from the return value, which is a row or null for inserir and true or
 * false for alterar and deletar.
 */
using System;
using DAL.Repositorio.Base;
using Logger;
using System.Collections.Generic;
using System.Linq;
using Model.ImportacaoModelo;

namespace DAL.Repositorio.IxlaNor
{
    public class Predoccob : Repositorio<Model.ImportacaoModelo.PreDoccob>, IDisposable
    {
        #region "Construtores"
        public Predoccob() : base()
        {
        }
        public Predoccob(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.ImportacaoModelo.PreDoccob buscar(Model.ImportacaoModelo.PreDoccob predoccob)
        {
            return get(predoccob.key());
        }

        public List<Model.ImportacaoModelo.PreDoccob> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.ImportacaoModelo.PreDoccob inserir(Model.ImportacaoModelo.PreDoccob predoccob)
        {
            // There are three outcomes: the existing row if the key is taken, insert's result if
            // not, or null if insert throws.
            Model.ImportacaoModelo.PreDoccob predoccobAux = get(predoccob.key());
            if (predoccobAux == null)
            {
                try
                {
                    predoccobAux = insert(predoccob);
                    return predoccobAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return predoccobAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"Predoccob :"+predoccob.keyToString()+" Já existe");
                return predoccobAux;
            }
            
        }

        public Boolean alterar(Model.ImportacaoModelo.PreDoccob predoccob)
        {
            // Only updates a row that get can find; otherwise it logs at debug level and returns
            // false without calling update.
            if (get(predoccob.key()) != null)
            {
                try
                {
                    update(predoccob);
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
                Logger.Logger.debug(this.ToString(), "Predoccob :" + predoccob.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.ImportacaoModelo.PreDoccob predoccob)
        {
            // True means delete completed without an exception, not that a row was removed.
            try
            {
                delete(predoccob);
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
