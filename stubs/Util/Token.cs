// Stand-in for the maker's Util library (not served here), written from its callers:
// access tokens in the form BLL.Ixlanor.IxlanorEmpresaConfiguracao.validaToken decodes
// (Base64 of UTF-8 "complemento-chave", split on '-').
using System;
using System.Text;

namespace Util
{
    public static class Token
    {
        /// <summary>Base64(UTF-8(complemento + "-" + chave aleatória de 32 dígitos hexadecimais, sem hífens)).</summary>
        public static string gerar(string complemento)
        {
            string chave = Guid.NewGuid().ToString("N");
            return Convert.ToBase64String(Encoding.UTF8.GetBytes((complemento ?? "") + "-" + chave));
        }
    }
}
