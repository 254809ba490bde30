/*
 * Holds a provider's web-service addresses: production and homologation URLs, each with an
 * alternative. It is keyed by id and carries idrastreadora. keyToString and key expose id alone,
 * for example "Id 3, ".
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Rastreadora_UrlWebService : Model.Base.IModel
    {
        public Rastreadora_UrlWebService() { }



        public int id { get; set; }
        public int idrastreadora { get; set; }
        public string urlproducao { get; set; }
        public string urlhomologacao { get; set; }
        public string urlproducaoalternativa { get; set; }
        public string urlhomologacaoalternativa { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("Id {0}, ", id);
            return keyString.ToString();
        }

        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(id, 0);
            
            return key;
        }




    }
}
