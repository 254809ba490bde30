/*
 * Holds a vehicle record with identification, make, colour, ownership, location, licensing and
 * restriction fields plus query metadata, and builds a Veiculo from part of it.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranTO
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Placaanterior { get; set; }
        public string Tipo { get; set; }
        public string Categoria { get; set; }
        public string Especie { get; set; }
        public string Passageiros { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        /// <summary>
        /// FabricacaoModelo is a single combined text field; toVeiculo does not split it, so the
        /// Veiculo gets no anofabricacao or anomodelo from this class.
        /// </summary>
        public string FabricacaoModelo { get; set; }
        public string Potencia { get; set; }
        public string Combustivel { get; set; }
        public string Cor { get; set; }
        public string Carroceria { get; set; }
        /// <summary>
        /// The owner is stored as NomeProprietario, which toVeiculo does not read, so the resulting
        /// Veiculo has no proprietario set.
        /// </summary>
        public string NomeProprietario { get; set; }
        public string SituacaoLacre { get; set; }
        public string ProprietarioAnterior { get; set; }
        public string Cadastrado { get; set; }
        public string Municipio { get; set; }
        public string Licenciado { get; set; }
        public string AdquiridoEm { get; set; }
        public string Situacao { get; set; }
        /// <summary>
        /// RestricaoVenda, Gravame and Impedimentos are text kept only on this object.
        /// </summary>
        public string RestricaoVenda { get; set; }
        public string Gravame { get; set; }
        public string Impedimentos { get; set; }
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
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }

        /// <summary>
        /// Copies seven properties, Placa, Renavam, Tipo, Marca, Modelo, Cor and Categoria, into a
        /// new Veiculo; values are passed as given, including null.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam,
                tipo = Tipo,
                marca = Marca,
                modelo = Modelo,
                cor = Cor,
                categoria = Categoria
            };
            return veiculo;
        }
    }
}
