/*
 * Holds one dated price set for a toll plaza, with all prices as nullable decimals. It covers a
 * per-axle value, vehicles of 2 to 4 axles, cargo vehicles of 2 to 10 axles, and motorcycles.
 * idpRacaPedagio_id is nullable too, so a row can exist without a plaza. dtVigencia carries the
 * row's date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class PracaPedagioValor : Model.Base.IModel
    {
        public PracaPedagioValor() {

        }
        public long id { get; set; }

        public long? idpRacaPedagio_id { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public DateTime? dtVigencia { get; set; }

        public string observacao { get; set; }

        /// <summary>
        /// Each price is decimal?, so a missing price reads null rather than 0. A consumer choosing
        /// the cargo price for a 5-axle truck reads valorPedagioVeiculoCarga5Eixos and must handle
        /// null.
        /// </summary>
        public decimal? valorPedagioEixo { get; set; }

        public decimal? valorPedagioVeiculo2Eixos { get; set; }

        public decimal? valorPedagioVeiculo3Eixos { get; set; }

        public decimal? valorPedagioVeiculo4Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga2Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga3Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga4Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga5Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga6Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga7Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga8Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga9Eixos { get; set; }

        public decimal? valorPedagioVeiculoCarga10Eixos { get; set; }

        public decimal? valorPedagiomoto { get; set; }


        public virtual PracaPedagio idpRacaPedagio { get; set; }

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
