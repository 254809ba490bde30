/*
 * Repository for `Model.AboutValsalio` on top of the generic `Repositorio` base. It offers lookup
 * by key, insert only when the key is absent, update only when present, delete, and two wrappers
 * that run database functions through `executaFuncao`. No method lets an exception escape:
 * failures are logged and turned into a null or false result, so callers must check what comes
 * back.
 */
using DAL.Repositorio.Base;
using Model.FuncaoSchema.Saida;
using System;
using System.Linq;

namespace DAL.Repositorio
{
    public class AboutValsalio : Repositorio<Model.AboutValsalio>, IDisposable
    {
        public AboutValsalio() : base()
        {
        }

        /// <summary>
        /// Hands the given transaction to the base constructor instead of using the parameterless
        /// path.
        /// </summary>
        public AboutValsalio(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// Looks up the record by the entity's own `key()` and returns whatever `get` yields for
        /// it.
        /// </summary>
        public Model.AboutValsalio buscar(Model.AboutValsalio aboutValsalio)
        {
            return get(aboutValsalio.key());
        }

        /// <summary>
        /// If the key already exists, this returns the stored record and does not update it. If the
        /// insert throws, it returns null, because the variable is still null from the failed
        /// `get`. So a non-null result does not tell the caller which branch ran.
        /// </summary>
        public Model.AboutValsalio inserir(Model.AboutValsalio aboutValsalio)
        {
            Model.AboutValsalio aboutValsalioRetorno = get(aboutValsalio.key());
            if (aboutValsalioRetorno == null)
            {
                try
                {
                    aboutValsalioRetorno = insert(aboutValsalio);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return aboutValsalioRetorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "AboutValsalio :" + aboutValsalio.keyToString() + " Já existe");
                return aboutValsalioRetorno;
            }
            return aboutValsalioRetorno;
        }

        /// <summary>
        /// Returns false both when the key is missing and when `update` throws. Only the missing
        /// case is logged at debug level, and the other is logged as an error.
        /// </summary>
        public bool alterar(Model.AboutValsalio aboutValsalio)
        {
            bool retorno;
            if (get(aboutValsalio.key()) != null)
            {
                try
                {
                    update(aboutValsalio);
                    retorno = true;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    retorno = false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "AboutValsalio :" + aboutValsalio.keyToString() + " Não Existe");
                return false;
            }
            return retorno;
        }

        /// <summary>
        /// Calls `delete` with no existence check first. Any exception yields false after logging.
        /// </summary>
        public bool deletar(Model.AboutValsalio aboutValsalio)
        {
            try
            {
                delete(aboutValsalio);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }
        

        /// <summary>
        /// Runs the database function and keeps only its first row, so the result is null when no
        /// row comes back or when the call throws. The last constructor argument is always passed
        /// as null.
        /// </summary>
        public GoogleAPIGeocodeProcessar GoogleAPIGeocodeProcessar(int pUsuario, int pGrupo, int pEmpresa, int pIdGoogleApiGeocode, string pOrigem, string pMetodo, string pComplemento, string pComputador)
        {
            GoogleAPIGeocodeProcessar retorno = null;

            try
            {
                retorno = executaFuncao<GoogleAPIGeocodeProcessar>(new FuncaoSchema.GoogleAPIGeocodeProcessar(pUsuario, pGrupo, pEmpresa, pIdGoogleApiGeocode, pOrigem, pMetodo, pComplemento, pComputador, null)).FirstOrDefault();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return retorno;
        }

        /// <summary>
        /// Same first-row, null-on-failure pattern as the method above, with three arguments and a
        /// trailing null.
        /// </summary>
        public GoogleAPIGeocodeRetornar GoogleAPIGeocodeRetornar(int pUsuario, int pGrupo, int pEmpresa)
        {
            GoogleAPIGeocodeRetornar retorno = null;

            try
            {
                retorno = executaFuncao<GoogleAPIGeocodeRetornar>(new FuncaoSchema.GoogleAPIGeocodeRetornar(pUsuario, pGrupo, pEmpresa, null)).FirstOrDefault();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return retorno;
        }
    }
}
