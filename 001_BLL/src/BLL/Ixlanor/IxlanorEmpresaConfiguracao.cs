/*
 * Loads company configuration rows and validates access tokens. validaToken decodes a Base64 token
 * and finds the company whose cnpj equals the first eight characters of the token's first segment.
 * It stores that company's grupo and empresa, plus filial for type 2, in thread-static fields. It
 * then looks for a configuration row holding the token. The parameterless select reads those
 * fields afterwards, so validaToken must run first on the same thread.
 */
using BLL.DocumentoEmitidoTerceiro.WebServiceEvridex;
using Logger;
using Model;
using System;
using System.Linq;

namespace BLL.Ixlanor
{
    public class IxlanorEmpresaConfiguracao
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy, which starts at zero and keeps values from
        /// earlier calls on a reused thread. grupo and empresa are set as soon as the company is
        /// found, even if the token match then fails.
        /// </summary>
        [ThreadStatic]
        public static int grupo, empresa, filial;

        public Model.Ixlanor.IxlanorEmpresaConfiguracao select(long empresaConfiguracaoId)
        {
            DAL.Repositorio.Ixlanor.IxlanorEmpresaConfiguracao repositorioIxlanor = new DAL.Repositorio.Ixlanor.IxlanorEmpresaConfiguracao();
            return repositorioIxlanor.getWhere(x => x.empresa_id == empresaConfiguracaoId).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first row for the thread's grupo and empresa, or null.
        /// </summary>
        public Model.Ixlanor.IxlanorEmpresaConfiguracao select()
        {
            DAL.Repositorio.Ixlanor.IxlanorEmpresaConfiguracao repositorioIxlanor = new DAL.Repositorio.Ixlanor.IxlanorEmpresaConfiguracao();
            return repositorioIxlanor.getWhere(x => x.grupo == grupo && x.empresa == empresa).FirstOrDefault();
        }

        public bool validaToken(string token, int tipoToken)
        {
            try
            {
                // The token must be Base64 of UTF-8 text split on '-'. Invalid Base64 throws
                // FormatException, which the catch turns into false.
                string[] cpfCnpjChaveEvriDex = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(token)).Split('-');
                // A first segment shorter than eight characters throws ArgumentOutOfRangeException
                // and also ends in false.
                string cnpjRaiz = cpfCnpjChaveEvriDex[0].Substring(0,8);

                DAL.Repositorio.Empresa repoEmp = new DAL.Repositorio.Empresa();

                Model.Empresa empresaModel = repoEmp.getWhere(x => x.cnpj == cnpjRaiz).FirstOrDefault();

                if (empresaModel == null)
                {
                    return false;
                }

                grupo = empresaModel.grupo_id;
                empresa = empresaModel.codigo;

                DAL.Repositorio.Ixlanor.IxlanorEmpresaConfiguracao repositorioIxlanor = new DAL.Repositorio.Ixlanor.IxlanorEmpresaConfiguracao();
                Model.Ixlanor.IxlanorEmpresaConfiguracao modelToken = null;
                // Type 1 matches tokenAcessoServico. Type 2 matches tokenAcessoEvriDex and also
                // sets filial by the full first segment. Any other value leaves modelToken null,
                // so the result is false.
                switch (tipoToken)
                {
                    case 1:
                        modelToken = repositorioIxlanor.getWhere(x => x.tokenAcessoServico == token && x.grupo == empresaModel.grupo_id && x.empresa == empresaModel.codigo).FirstOrDefault();
                        break;
                    case 2:
                        modelToken = repositorioIxlanor.getWhere(x => x.tokenAcessoEvriDex == token && x.grupo == empresaModel.grupo_id && x.empresa == empresaModel.codigo).FirstOrDefault();

                        DAL.Repositorio.Filial repoFil = new DAL.Repositorio.Filial();

                        filial = repoFil.buscaFilialPorCNPJ(cpfCnpjChaveEvriDex[0]).codigo;
                        break;
                }
                return modelToken != null;
            }
            catch (Exception ex)
            {
                // Any exception is logged under this instance's type name and becomes a false
                // result instead of propagating.
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }
    }
}
