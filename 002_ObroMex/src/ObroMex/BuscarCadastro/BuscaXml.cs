/*
 * Chooses, once at construction, which IBuscarCadastro implementation serves XML lookups by access
 * key, then forwards each buscaXml call to it. The choice depends on the company configuration
 * loaded for the grupo and empresa pair: a non-empty chaveAcessoSim selects SIMConsulta, and
 * anything else selects WebServicesGratuitos.
 */
using ObroMex.BuscarCadastro.Gratuitas;
using ObroMex.BuscarCadastro.SimConsulta;

namespace ObroMex.BuscarCadastro
{
    public class BuscaXml
    {
        IBuscarCadastro buscaCadastros;
        Model.EmpresaConfiguracao empresaConfiguracao;

        public BuscaXml(int grupo, int empresa)
        {

            if (grupo != 0 && empresa != 0)
            {
                // Reached only when both ids are non-zero; otherwise empresaConfiguracao stays
                // null and is still handed to the chosen implementation.
                empresaConfiguracao = new BLL.EmpresaConfiguracao().select(grupo, empresa);

                if (empresaConfiguracao != null)
                {
                    if (!string.IsNullOrEmpty(empresaConfiguracao.chaveAcessoSim))
                    {
                        instanciaTipoBusca(TipoCadastro.SimConsulta);
                    }
                    else
                    {
                        instanciaTipoBusca(TipoCadastro.Gratuito);
                    }

                }
                else
                {
                    instanciaTipoBusca(TipoCadastro.Gratuito);
                }
            }
            else
            {
                instanciaTipoBusca(TipoCadastro.Gratuito);
            }

        }

        private void instanciaTipoBusca(TipoCadastro tipoCadastro)
        {
            // empresaConfiguracao must already be set, because both implementations receive it in
            // their constructors; any other TipoCadastro value also falls back to
            // WebServicesGratuitos.
            switch (tipoCadastro)
            {
                case TipoCadastro.Gratuito:
                    buscaCadastros = new WebServicesGratuitos(empresaConfiguracao);
                    break;
                case TipoCadastro.SimConsulta:
                    buscaCadastros = new SIMConsulta(empresaConfiguracao);
                    break;
                default:
                    buscaCadastros = new WebServicesGratuitos(empresaConfiguracao);
                    break;
            }
        }

        #region METODOS PUBLICOS

        public BuscaXmlRetorno buscaXml(string chaveAcesso)
        {
            return buscaCadastros.BuscaXml(chaveAcesso);
        }

        #endregion
    }
}
