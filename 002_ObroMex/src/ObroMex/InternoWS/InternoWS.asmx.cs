/*
 * Offers one SOAP web method that returns a token from Util.Token.gerar, passing along the
 * complement text the caller supplies.
 */
using Logger;
using Model.ChaveAcesso.WsConsulta;
using Model.CTe.TabelasFixas;
using System.Web;
using System.Web.Services;


namespace ObroMex.InternoWS
{
    /// <summary>
    /// Descrição resumida de InternoWS
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class InternoWS
    {


        /// <summary>
        /// Returns the generated token as it is, without checking the input or catching errors from
        /// the generator.
        /// </summary>
        [WebMethod]
        public string GerarToken(string complementotoken)
        {
                return Util.Token.gerar(complementotoken);
   
        }
    }


}
