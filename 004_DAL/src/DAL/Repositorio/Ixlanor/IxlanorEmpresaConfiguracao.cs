/*
 * Repository for Model.Ixlanor.IxlanorEmpresaConfiguracao offering lookup, insert, update and
 * delete by the entity's own key. Existing or missing rows are reported through return values
 * rather than exceptions. inserir returns the row already stored, while alterar and deletar report
 * success as a boolean and log any error.
 */
using DAL.Repositorio.Base;
using Model;
using System;

namespace DAL.Repositorio.Ixlanor
{
    public class IxlanorEmpresaConfiguracao : Repositorio<Model.Ixlanor.IxlanorEmpresaConfiguracao>, IDisposable
    {
        public IxlanorEmpresaConfiguracao() : base()
        {
        }
        public IxlanorEmpresaConfiguracao(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// Returns null when no row has this key.
        /// </summary>
        public Model.Ixlanor.IxlanorEmpresaConfiguracao buscar(Model.Ixlanor.IxlanorEmpresaConfiguracao IxlanorEmpresaConfiguracao)
        {
            Model.Ixlanor.IxlanorEmpresaConfiguracao ret;
            ret = this.get(IxlanorEmpresaConfiguracao.key());
            return ret;
        }

        /// <summary>
        /// Returns one of three things: the new entity, the row already stored under this key (the
        /// argument is then not saved), or null when the insert throws.
        /// </summary>
        public Model.Ixlanor.IxlanorEmpresaConfiguracao inserir(Model.Ixlanor.IxlanorEmpresaConfiguracao IxlanorEmpresaConfiguracao)
        {
            Model.Ixlanor.IxlanorEmpresaConfiguracao ret = null;
            ret = this.get(IxlanorEmpresaConfiguracao.key());
            if (ret == null)
            {
                try
                {
                    ret = this.insert(IxlanorEmpresaConfiguracao);
                    return ret;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "IxlanorEmpresaConfiguracao :" + IxlanorEmpresaConfiguracao.keyToString() + " Já existe");
                return ret;
            }
        }

        /// <summary>
        /// Only checks that a row with this key exists before updating. update marks just the
        /// changed properties and falls back to a full update on error, so false means the row was
        /// missing or that fallback also threw.
        /// </summary>
        public Boolean alterar(Model.Ixlanor.IxlanorEmpresaConfiguracao IxlanorEmpresaConfiguracao)
        {
            if (this.get(IxlanorEmpresaConfiguracao.key()) != null)
            {
                try
                {
                    this.update(IxlanorEmpresaConfiguracao);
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
                Logger.Logger.debug(this.ToString(), "Ixlanor.IxlanorEmpresaConfiguracao :" + IxlanorEmpresaConfiguracao.keyToString() + " Não Existe");
                return false;
            }
        }

        /// <summary>
        /// No existence check is made; any exception from delete is logged and turned into false.
        /// </summary>
        public Boolean deletar(Model.Ixlanor.IxlanorEmpresaConfiguracao IxlanorEmpresaConfiguracao)
        {
            try
            {
                this.delete(IxlanorEmpresaConfiguracao);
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
