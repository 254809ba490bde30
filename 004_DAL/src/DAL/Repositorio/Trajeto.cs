/*
 * Repository for Model.Trajeto with key lookup, a status-filtered listing, guarded insert, update
 * and delete, and one call to the schema function ManifestoBuscaUltimoVeiculo. The writes check
 * the key through the inherited get before acting, and they log exceptions instead of throwing
 * them. buscaUltimoVeiculo goes through executaFuncao instead and has no try block, so its errors
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model.FuncaoSchema.Saida;

namespace DAL.Repositorio
{
    public class Trajeto : Repositorio<Model.Trajeto>, IDisposable
    {
        #region "Construtores"
        public Trajeto() : base()
        {
        }
        public Trajeto(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.Trajeto buscar(Model.Trajeto trajeto)
        {
            return get(trajeto.key());
        }

        public List<Model.Trajeto> buscarTodos()
        {
            // Lists rows whose ativoInativo is 1, or 2 with a dtinativo that has not yet passed.
            // For example, a status-2 row dated one hour ahead is included, while one dated an
            // hour ago is dropped.
            return getWhere(x=>x.ativoInativo==1 || (x.ativoInativo==2 && x.dtinativo>=DateTime.Now)).ToList();
        }

        public Model.Trajeto inserir(Model.Trajeto trajeto)
        {
            // For an existing key, the stored row is returned and only a debug line is written.
            // For a new key, the result is insert's return value, or null if insert throws.
            Model.Trajeto trajetoAux = get(trajeto.key());
            if (trajetoAux == null)
            {
                try
                {
                    trajetoAux = insert(trajeto);
                    return trajetoAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return trajetoAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"Trajeto :"+trajeto.keyToString()+" Já existe");
                return trajetoAux;
            }
            
        }

        public Boolean alterar(Model.Trajeto trajeto)
        {
            // Update is attempted only when get finds the key; otherwise the method returns false
            // after a debug log.
            if (get(trajeto.key()) != null)
            {
                try
                {
                    update(trajeto);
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
                Logger.Logger.debug(this.ToString(), "Trajeto :" + trajeto.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.Trajeto trajeto)
        {
            // Returns true whenever delete does not throw; it does not confirm that a row existed.
            try
            {
                delete(trajeto);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }

        public Model.FuncaoSchema.Saida.ManifestoBuscaUltimoVeiculo buscaUltimoVeiculo(int grupo,int emPresa,int filial,int unidade,string veiculo, DateTime periodo)
        {
            Model.FuncaoSchema.Saida.ManifestoBuscaUltimoVeiculo m = new Model.FuncaoSchema.Saida.ManifestoBuscaUltimoVeiculo();
            // The function object from DAL.Repositorio.FuncaoSchema carries the six filters.
            // Results are mapped to the Model.FuncaoSchema.Saida type of the same name, and only
            // the first row is returned, or null when the function yields none.
            List<Model.FuncaoSchema.Saida.ManifestoBuscaUltimoVeiculo> retorno = executaFuncao<Model.FuncaoSchema.Saida.ManifestoBuscaUltimoVeiculo>(new FuncaoSchema.ManifestoBuscaUltimoVeiculo(grupo, emPresa, filial, unidade, veiculo, periodo));
            return retorno.FirstOrDefault();
        }
    }
}
