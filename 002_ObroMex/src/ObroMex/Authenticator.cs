namespace ObroMex
{
    /// <summary>As validações de acesso que o SolreZo.Authenticator pede.</summary>
    public class Authenticator
    {
        /// <summary>Token Bearer da empresa (ixlanor.empresa_configuracao), pelo código da ação: 1 serviço, 2 EvriDex.</summary>
        public bool validaToken(string token, int tipoToken)
        {
            return new BLL.Ixlanor.IxlanorEmpresaConfiguracao().validaToken(token, tipoToken);
        }

        /// <summary>Usuário e senha do acesso básico (aboutvalsalio).</summary>
        public bool login(string usuario, string senha)
        {
            return new BLL.AboutValsalio().login(usuario, senha);
        }
    }
}
