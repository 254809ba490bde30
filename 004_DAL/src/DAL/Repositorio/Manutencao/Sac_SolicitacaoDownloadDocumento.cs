/*
 * Repository for Sac_SolicitacaoDownloadDocumento records, built the same way as the other
 * repositories on the generic Repositorio base. Reads use get by key or getAll. inserir and
 * alterar first look the record up by key and act only when that lookup allows, while deletar
 * deletes directly. Each write method catches exceptions, logs them and returns null or false.
 */
using Model.Manutencao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Manutencao
{
    /// <summary>
    /// No fields are declared here; the optional ITransacao is passed to the base.
    /// </summary>
    public class Sac_SolicitacaoDownloadDocumento : Repositorio<Model.Manutencao.Sac_SolicitacaoDownloadDocumento>, IDisposable
    {

        public Sac_SolicitacaoDownloadDocumento()
            : base()
        {
        }
        public Sac_SolicitacaoDownloadDocumento(ITransacao trx)
            : base(trx)
        {
        }
        /// <summary>
        /// The parameter name matches the class name, so within each method
        /// Sac_SolicitacaoDownloadDocumento is the argument, not a type; key() and keyToString()
        /// are called on it.
        /// </summary>
        public Model.Manutencao.Sac_SolicitacaoDownloadDocumento buscar(Model.Manutencao.Sac_SolicitacaoDownloadDocumento Sac_SolicitacaoDownloadDocumento)
        {
            return this.get(Sac_SolicitacaoDownloadDocumento.key());
        }
        public List<Model.Manutencao.Sac_SolicitacaoDownloadDocumento> buscarTodos()
        {
            return this.getAll().ToList();
        }
        public Model.Manutencao.Sac_SolicitacaoDownloadDocumento inserir(Model.Manutencao.Sac_SolicitacaoDownloadDocumento Sac_SolicitacaoDownloadDocumento)
        {
            Model.Manutencao.Sac_SolicitacaoDownloadDocumento existente = this.get(Sac_SolicitacaoDownloadDocumento.key());

            if (existente == null)
            {
                try
                {
                    // Whatever the base insert returns is handed back to the caller.
                    existente = this.insert(Sac_SolicitacaoDownloadDocumento);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Sac_SolicitacaoDownloadDocumento :" + Sac_SolicitacaoDownloadDocumento.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Manutencao.Sac_SolicitacaoDownloadDocumento Sac_SolicitacaoDownloadDocumento)
        {
            if (this.get(Sac_SolicitacaoDownloadDocumento.key()) != null)
            {
                try
                {
                    // update runs only after get found the key, so both calls happen for every
                    // successful alterar.
                    this.update(Sac_SolicitacaoDownloadDocumento);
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
                Logger.Logger.debug(this.ToString(), "Sac_SolicitacaoDownloadDocumento :" + Sac_SolicitacaoDownloadDocumento.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Manutencao.Sac_SolicitacaoDownloadDocumento Sac_SolicitacaoDownloadDocumento)
        {
            try
            {
                this.delete(Sac_SolicitacaoDownloadDocumento);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            // Reached only when delete threw and the error was logged.
            return false;

        }
    }
}
