/*
 * Returns the column names that a SQL query yields, as reported by
 * BLL.OcorrenciaEmailConfiguracao. The names come wrapped with an error flag and message instead
 * of an exception being thrown.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Script;
using System.Web.Util;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services.Protocols;




namespace ObroMex.Email
{
    /// <summary>
    /// Descrição resumida de Email
    /// </summary>
    public class Email
    {
        public MontaQueryRetorno montaQuery(String query)
        {
            MontaQueryRetorno retorno = new MontaQueryRetorno();
            try
            {

                retorno.isErro = false;
                retorno.erro = "";

                BLL.OcorrenciaEmailConfiguracao bllOcorrenciaEmailConfiguracao = new BLL.OcorrenciaEmailConfiguracao();
                // Any exception here leaves campos as the empty list from the constructor and is
                // reported only through isErro and erro.
                retorno.campos = bllOcorrenciaEmailConfiguracao.colunasSQL(query);

                return retorno;
            }
            catch (Exception ex)
            {
                retorno.isErro = true;
                retorno.erro = ex.Message;
            }

            return retorno;
        }

    }

    public class MontaQuery
    {
        public string query { get; set; }
    }

    public class MontaQueryRetorno
    {
        public MontaQueryRetorno()
        {
            // Initialised so that campos is never null, even when the column lookup fails.
            campos = new List<string>();
        }

        public bool? isErro { get; set; }
        public String erro { get; set; }
        public List<String> campos { get; set; }

    }
}
