/*
 * Repository for Sac_SolicitacaoDownload records on the generic Repositorio base. It offers get by
 * key and getAll, insert and update that check existence first, and delete without a prior lookup.
 * Persistence exceptions in the three write methods are logged with this.ToString() as the source
 * and come back as null or false instead of propagating.
 */
using Model.Manutencao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Manutencao
{
    public class Sac_SolicitacaoDownload : Repositorio<Model.Manutencao.Sac_SolicitacaoDownload>, IDisposable
    {

        public Sac_SolicitacaoDownload()
            : base()
        {
        }
        public Sac_SolicitacaoDownload(ITransacao trx)
            : base(trx)
        {
        }
        /// <summary>
        /// The parameter has the same name as this class, so inside these methods
        /// Sac_SolicitacaoDownload refers to the argument and key() is called on it; the model type
        /// is reached only through its full name.
        /// </summary>
        public Model.Manutencao.Sac_SolicitacaoDownload buscar(Model.Manutencao.Sac_SolicitacaoDownload Sac_SolicitacaoDownload)
        {
            return this.get(Sac_SolicitacaoDownload.key());
        }
        public List<Model.Manutencao.Sac_SolicitacaoDownload> buscarTodos()
        {
            return this.getAll().ToList();
        }
        public Model.Manutencao.Sac_SolicitacaoDownload inserir(Model.Manutencao.Sac_SolicitacaoDownload Sac_SolicitacaoDownload)
        {
            // This lookup is outside the try, so a failure of get propagates rather than returning
            // null.
            Model.Manutencao.Sac_SolicitacaoDownload existente = this.get(Sac_SolicitacaoDownload.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(Sac_SolicitacaoDownload);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // null here signals that insert failed; an existing row would have taken the
                    // else branch.
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Sac_SolicitacaoDownload :" + Sac_SolicitacaoDownload.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Manutencao.Sac_SolicitacaoDownload Sac_SolicitacaoDownload)
        {
            if (this.get(Sac_SolicitacaoDownload.key()) != null)
            {
                try
                {
                    this.update(Sac_SolicitacaoDownload);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            else
            {
                // Reports false without calling update when the key is unknown.
                Logger.Logger.debug(this.ToString(), "Sac_SolicitacaoDownload :" + Sac_SolicitacaoDownload.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Manutencao.Sac_SolicitacaoDownload Sac_SolicitacaoDownload)
        {
            try
            {
                this.delete(Sac_SolicitacaoDownload);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;

        }
    }
}
