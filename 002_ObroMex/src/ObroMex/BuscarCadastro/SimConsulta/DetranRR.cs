/*
 * Describes a vehicle lookup result with abbreviated year names, capacity, theft and licensing
 * fields and the common query metadata, and turns the identifying fields into a Veiculo.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranRR
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Chassi { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string Cor { get; set; }
        /// <summary>
        /// AnoFab becomes veiculo.anofabricacao and Mod becomes veiculo.anomodelo; both are copied
        /// as text without parsing.
        /// </summary>
        public string AnoFab { get; set; }
        public string Mod { get; set; }
        public string Tipo { get; set; }
        public string Combustivel { get; set; }
        public string Potencia { get; set; }
        public string Cilindradas { get; set; }
        public string Categoria { get; set; }
        public string CapacidadePassageiros { get; set; }
        public string Especie { get; set; }
        public string Nacionalidade { get; set; }
        public string Municipio { get; set; }
        public string Roubo { get; set; }
        public string Furto { get; set; }
        public string SituacaoVeiculo { get; set; }
        public string AnoUltimoLicenciamento { get; set; }
        public string Restricao { get; set; }
        public string DataConsulta { get; set; }
        public string URLProvaConsulta { get; set; }
        public string TipoLogradouro { get; set; }
        public string LogradouroSemTipo { get; set; }
        public string ChaveAcesso { get; set; }
        public string RCO_IDENTI { get; set; }
        public string cnpj { get; set; }
        public string IDParser { get; set; }
        public string Parser { get; set; }
        public string IDChaveAcesso { get; set; }
        /// <summary>
        /// Integer field; unlike the strings it cannot be null and reads 0 when never assigned.
        /// </summary>
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }

        /// <summary>
        /// Returns a new Veiculo with ten properties copied; proprietario is not set because the
        /// class has no owner field. With AnoFab "2018" and Mod "2019", the result has
        /// anofabricacao "2018" and anomodelo "2019".
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam,
                chassi = Chassi,
                tipo = Tipo,
                marca = Marca,
                modelo = Modelo,
                anomodelo = Mod,
                anofabricacao = AnoFab,
                cor = Cor,
                categoria = Categoria
            };
            return veiculo;
        }
    }
}
