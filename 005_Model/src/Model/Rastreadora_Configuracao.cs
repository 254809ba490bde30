/*
 * Holds one tracker integration setup, keyed by id and carrying idrastreadora, grupo and empresa.
 * Its fields cover a database connection (name, host, optional port, user and password) and how
 * often the service runs for positions and for telemetry. They also hold queue names, feature
 * switches kept as ints, string markers of the last record read for each feed, and a token with
 * its expiry time. keyToString and key expose id alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Rastreadora_Configuracao : Model.Base.IModel
    {
        public Rastreadora_Configuracao() { }



        public int id { get; set; }
        public int idrastreadora { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int tiposervidorintegracao { get; set; }
        public string nomebancodados { get; set; }
        public string hostbancodados { get; set; }
        /// <summary>
        /// portabancodados is nullable, so null means no port was stored, and code using it has to
        /// choose its own fallback.
        /// </summary>
        public int? portabancodados { get; set; }
        public string usuario { get; set; }
        public string senha { get; set; }
        public string novasenha { get; set; }
        public int ativoexecucaoservico { get; set; }
        /// <summary>
        /// Each feed pairs a non-nullable type of interval with a nullable interval value. Here
        /// that is tipointervaloexecucao with intervaloexecucao, and
        /// tipointervaloexecucaotelemetria with intervaloexecucaotelemetria. The type defaults to 0
        /// while the value may stay null.
        /// </summary>
        public int? intervaloexecucao { get; set; }
        public string filapositronposicao { get; set; }
        public string filapositronmensagem { get; set; }
        public int macroapigeocodebuscarlocalizacao { get; set; }
        public int tipointervaloexecucao { get; set; }
        public int ambienteemissao { get; set; }
        public string separadorretornomensagemrastreadora { get; set; }
        public int integrareventosrastreadora { get; set; }
        public int integraronixspy { get; set; }
        public string idultimoregistrospy { get; set; }
        public int integrartelemetria { get; set; }
        public string idultimoregistrotelemetria { get; set; }
        public int tipointervaloexecucaotelemetria { get; set; }
        public int? intervaloexecucaotelemetria { get; set; }
        public int integrarstatusentrega { get; set; }
        public string token { get; set; }
        public string idultimoregistroposicao { get; set; }
        public string idultimoregistromensagem { get; set; }
        /// <summary>
        /// dttokenexpira is nullable, so a token can be present with no expiry time recorded.
        /// </summary>
        public DateTime? dttokenexpira { get; set; }
        public int importarodometro { get; set; }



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
