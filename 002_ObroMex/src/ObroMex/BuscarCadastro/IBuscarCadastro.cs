/*
 * Declares one contract for lookups by document number, plate, postal code, access key or
 * coordinates, and an enum that picks which of two sources serves them.
 */
using System.Collections.Generic;

namespace ObroMex.BuscarCadastro
{
    /// <summary>Fonte das consultas de cadastro: SIM Consultas ou os serviços gratuitos.</summary>
    public interface IBuscarCadastro
    {
        /// <summary>
        /// Takes and returns a list of the same type, so results come back as BuscaLatLong entries.
        /// </summary>
        List<BuscaLatLong> BuscaLatLong(List<BuscaLatLong> buscaLatLongList);
        Cadastro Cadastros(string cnpjCpfCodigo, string dataNascimento);
        Veiculo Veiculo(string UF, string placa, string renavam, string chassi);
        ANTT ConsultaANTT(string cnpjCpfCodigo, string RNTRC);
        CEP ConsultaCEP(string CEP);
        INSSDATAPREV ConsultaINSSDATAPREV(string CNPJ);
        ObrigatoriedadeNfe ObrigatoriedadeNfeFull(string CNPJ, string IE, string UF);
        Localizacao APIGeoCode(int pGrupo, int pEmpresa, decimal pLatitude, decimal pLongitude, string pAdressConsulta, string pComponentsConsulta);
        BuscaXmlRetorno BuscaXml(string chaveAcesso);
    }

    /// <summary>Qual fonte BuscarCadastro e BuscaXml usam.</summary>
    public enum TipoCadastro
    {
        /// <summary>
        /// As the first member, Gratuito is the enum's default value.
        /// </summary>
        Gratuito,
        SimConsulta
    }
}
