/*
 * Describes one toll plaza: concessionaire, address, highway and km, a point with radius or
 * polygon, separate entry and exit coordinates, and a trajectory reference. Its price rows live in
 * the PracaPedagioValor collection, which the constructor starts empty so values can be added at
 * once. Each value points back through idpRacaPedagio_id. The plaza is identified by id alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class PracaPedagio : Model.Base.IModel
    {
        public PracaPedagio() {
            pRacaPedagioValor_idpRacaPedagio = new List<PracaPedagioValor>();
        }
        public long id { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public int? ativoInativo { get; set; }

        public DateTime? dtinativo { get; set; }

        public string descricao { get; set; }

        public string nomeconcessionaria { get; set; }

        public string pais { get; set; }

        public string uf { get; set; }

        public string cidade { get; set; }

        public string endereco { get; set; }

        public int? numero { get; set; }

        /// <summary>
        /// Coordinates use decimal, so stored degrees keep their exact decimal digits rather than
        /// binary floating-point approximations.
        /// </summary>
        public decimal? latitude { get; set; }

        public decimal? longitude { get; set; }

        /// <summary>
        /// poligonoAlvo is plain text and its format is not checked here, so whoever writes it and
        /// whoever reads it must agree on it.
        /// </summary>
        public string poligonoAlvo { get; set; }

        public decimal? raio { get; set; }

        public string descricaoRodovia { get; set; }

        public decimal? kmLocalizacao { get; set; }

        public string observacao { get; set; }

        public long? idTrajetoBinario { get; set; }

        public int? propriedaDeTrajetoBinario_id { get; set; }

        public int? sentIdounico { get; set; }

        public int? situacao { get; set; }

        public decimal? latitudeEntrada { get; set; }

        public decimal? longitudeEntrada { get; set; }

        public decimal? latitudeSaida { get; set; }

        public decimal? longitudeSaida { get; set; }

        public virtual ICollection<PracaPedagioValor> pRacaPedagioValor_idpRacaPedagio { get; set; }


        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] oReturn = new object[1];
            oReturn.SetValue(id, 0);
            return oReturn;
        }
    }
}
