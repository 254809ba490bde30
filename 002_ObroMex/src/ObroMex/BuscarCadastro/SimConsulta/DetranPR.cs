/*
 * Carries a vehicle record as string-typed auto-properties, one per field of the record, from
 * identification and ownership through tax, fine, restriction and licensing status, followed by a
 * block of query metadata that the sibling classes in this namespace also declare. Nothing is
 * parsed or validated on assignment, so dates, years, amounts and flags stay as text in whatever
 * format they were given. toVeiculo is the only behaviour: it copies a subset of these properties
 * into a new Veiculo and ignores the rest.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranPR
    {
        /// <summary>
        /// Both year properties are text; toVeiculo copies them to anofabricacao and anomodelo
        /// unchanged, so a value such as "2015" is never checked against a range or parsed.
        /// </summary>
        public string anofabricacao { get; set; }
        public string anomodelo { get; set; }
        public string averbacao { get; set; }
        public string Cadastrado { get; set; }
        public string caixacambio { get; set; }
        public string Capacidade { get; set; }
        public string carnelicenciamento { get; set; }
        public string Carroceria { get; set; }
        public string Categoria { get; set; }
        public string categoria_dpvat { get; set; }
        public string Chassi { get; set; }
        public string Cidade { get; set; }
        public string Cilindradas { get; set; }
        public string cmt { get; set; }
        public string Combustivel { get; set; }
        public string Cor { get; set; }
        public string data_aquisicao { get; set; }
        public string data_expedicao { get; set; }
        public string data_registro { get; set; }
        public string debitoipva { get; set; }
        public string Eixos { get; set; }
        public string Especie { get; set; }
        public string excecao { get; set; }
        public string exercicio { get; set; }
        public string Financeira { get; set; }
        public string Furto { get; set; }
        public string Gravame { get; set; }
        public string Impedimentos { get; set; }
        public string Infracaosuspensa { get; set; }
        public string infracoes { get; set; }
        public string ipva { get; set; }
        public string ipva_anteriores { get; set; }
        public string ipva_parcela { get; set; }
        public string isentoipva { get; set; }
        public string Licenciado { get; set; }
        public string licenciado_ate { get; set; }
        public string Licenciamento { get; set; }
        public string Marca { get; set; }
        /// <summary>
        /// marca_modelo is separate from Marca and Modelo and is not read by toVeiculo; only the
        /// two separate properties reach the Veiculo.
        /// </summary>
        public string marca_modelo { get; set; }
        public string Modelo { get; set; }
        public string Motor { get; set; }
        public string multas_detran { get; set; }
        public string multas_municipais { get; set; }
        public string multas_outras_ufs { get; set; }
        public string Municipio { get; set; }
        public string municipio_anterior { get; set; }
        public string Nacionalidade { get; set; }
        public string numero_ar { get; set; }
        public string numero_motor { get; set; }
        public string observacao { get; set; }
        public string origem_dados { get; set; }
        public string Passageiros { get; set; }
        public string pbt { get; set; }
        public string Placa { get; set; }
        public string placa_anterior { get; set; }
        public string Potencia { get; set; }
        public string procedencia { get; set; }
        /// <summary>
        /// Proprietario is the owner text copied to veiculo.proprietario; proprietario_anterior
        /// stays only on this object.
        /// </summary>
        public string Proprietario { get; set; }
        public string proprietario_anterior { get; set; }
        public string Recadastrado { get; set; }
        public string remarcacaochassi { get; set; }
        public string renainf { get; set; }
        public string Renavam { get; set; }
        public string restricoes { get; set; }
        public string Roubo { get; set; }
        public string Seguro { get; set; }
        public string seguro_obrigatorio { get; set; }
        public string Situacao { get; set; }
        public string situacao_detran { get; set; }
        public string situacao_furto { get; set; }
        public string situacao_ipva { get; set; }
        public string situacao_licenciamento { get; set; }
        public string situacao_multa { get; set; }
        public string situacao_restricao { get; set; }
        public string situacaolacre { get; set; }
        public string Taxas { get; set; }
        public string Tipo { get; set; }
        public string Uf { get; set; }
        public string vencimento_licenciamento { get; set; }
        /// <summary>
        /// cnpjcpf and the later cnpj are two independent properties; setting one does not affect
        /// the other, and toVeiculo reads neither.
        /// </summary>
        public string cnpjcpf { get; set; }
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
        /// The only non-string property: it reads 0 when never set, whereas each string property
        /// starts as null.
        /// </summary>
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }

        /// <summary>
        /// Creates a fresh Veiculo on every call, so repeated calls give distinct objects. Eleven
        /// properties are mapped, including Chassi, Proprietario and Categoria besides plate, make
        /// and model; null values are copied as null rather than replaced, and status fields such
        /// as Furto, ipva or restricoes are not carried over.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam,
                chassi = Chassi,
                proprietario = Proprietario,
                tipo = Tipo,
                marca = Marca,
                modelo = Modelo,
                anomodelo = anomodelo,
                anofabricacao = anofabricacao,
                cor = Cor,
                categoria = Categoria
            };
            return veiculo;
        }
    }
}
