/*
 * Repository for Model.ImportacaoModelo.PredoccobDocumento rows, giving key lookup, full listing
 * and guarded insert, update and delete. Insert and update first read the record by key through
 * the inherited get, and they act only when that lookup agrees: insert only for a new key, update
 * only for an existing one. Exceptions from the write calls are logged as errors and turned into
 * null or false. The ITransacao constructor lets these writes join a transaction shared with other
 * repositories.
 */
using System;
using DAL.Repositorio.Base;
using Logger;
using System.Collections.Generic;
using System.Linq;
using Model.ImportacaoModelo;

namespace DAL.Repositorio.IxlaNor
{
    public class PredoccobDocumento : Repositorio<Model.ImportacaoModelo.PredoccobDocumento>, IDisposable
    {
        #region "Construtores"
        public PredoccobDocumento() : base()
        {
        }
        public PredoccobDocumento(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.ImportacaoModelo.PredoccobDocumento buscar(Model.ImportacaoModelo.PredoccobDocumento predoccobDocumento)
        {
            return get(predoccobDocumento.key());
        }

        public List<Model.ImportacaoModelo.PredoccobDocumento> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.ImportacaoModelo.PredoccobDocumento inserir(Model.ImportacaoModelo.PredoccobDocumento predoccobDocumento)
        {
            // A taken key returns the stored row with a debug log. A free key returns insert's
            // result. A throwing insert returns null, since the variable was never reassigned.
            Model.ImportacaoModelo.PredoccobDocumento predoccobDocumentoAux = get(predoccobDocumento.key());
            if (predoccobDocumentoAux == null)
            {
                try
                {
                    predoccobDocumentoAux = insert(predoccobDocumento);
                    return predoccobDocumentoAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return predoccobDocumentoAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"PredoccobDocumento :"+predoccobDocumento.keyToString()+" Já existe");
                return predoccobDocumentoAux;
            }
            
        }

        public Boolean alterar(Model.ImportacaoModelo.PredoccobDocumento predoccobDocumento)
        {
            // Returns false in two cases, an unknown key and an update exception, which are
            // distinguishable only in the log.
            if (get(predoccobDocumento.key()) != null)
            {
                try
                {
                    update(predoccobDocumento);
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
                Logger.Logger.debug(this.ToString(), "PredoccobDocumento :" + predoccobDocumento.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.ImportacaoModelo.PredoccobDocumento predoccobDocumento)
        {
            // No existence check is made, so the result says only whether delete threw.
            try
            {
                delete(predoccobDocumento);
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
