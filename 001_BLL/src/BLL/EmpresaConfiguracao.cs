/*
 * Reads a company's configuration by group and company through a disposable repository, which the
 * using block disposes once select returns.
 */
using System;
using DAL;
using DAL.Repositorio;
using DAL.Repositorio.Base;

namespace BLL
{
    public class EmpresaConfiguracao
    {
        public Model.EmpresaConfiguracao select(int pGrupo, int pEmpresa)
        {
            try
            {
                using (DAL.Repositorio.EmpresaConfiguracao empresaConfiguracaoRepositorio = new DAL.Repositorio.EmpresaConfiguracao())
                {
                    return empresaConfiguracaoRepositorio.select(pGrupo, pEmpresa);
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                // The error is logged with the full exception, but callers receive a new Exception
                // carrying only its message.
                throw new Exception(ex.Message);
            }
            
        }
    }
}
