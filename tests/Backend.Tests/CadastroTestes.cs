using System;
using Xunit;

namespace Backend.Tests
{
    /// <summary>SolreZo's Cadastro service through ObroMex.BuscarCadastro, on the SIM Consultas stand-in
    /// (stubs/SimConsultas, at the URL of the company's public.empresa_configuracao row) or, for grupo/empresa 0, on the
    /// free services' stand-in (stubs/WebServicesGratuitos, at web.config URLRECEITAWS and URLVIACEP and the Google row).</summary>
    [Collection("SolreZo")]
    public class CadastroTestes
    {
        private static readonly Lazy<int> empresa = new Lazy<int>(() =>
        {
            var numero = new Random().Next(100000, 999999);
            Banco.Inserir("public.empresa_configuracao", "grupo, empresa, chaveacessosim, urlsimconsultas", numero, numero, "CHAVESIM-0001", "http://127.0.0.1:8083/service.asmx");
            return numero;
        });

        public CadastroTestes()
        {
            Google();
            Servidor.Servir("stubs/SimConsultas", 8083);
            Servidor.Servir("stubs/WebServicesGratuitos", 8084);
        }

        /// <summary>The general Google row (grupo 0, empresa 0): the stand-in's key and URLs.</summary>
        public static void Google()
        {
            Banco.Executar("INSERT INTO manutencao.googleapigeocode (grupo, empresa, chaveapigoogle, urlgoogleapigeocode, urlgoogleapidirections) "
                + "VALUES (0, 0, 'AIzaSy-chave-0001', 'http://127.0.0.1:8084/maps/api/geocode', 'http://127.0.0.1:8084/maps/api/directions/json') "
                + "ON CONFLICT (grupo, empresa) DO UPDATE SET chaveapigoogle = EXCLUDED.chaveapigoogle, urlgoogleapigeocode = EXCLUDED.urlgoogleapigeocode, "
                + "urlgoogleapidirections = EXCLUDED.urlgoogleapidirections");
        }

        /// <summary>"grupo/empresa": the company with a SIM Consultas key, or 0/0 (the free services).</summary>
        private static string Empresa(bool sim)
        {
            return sim ? empresa.Value + "/" + empresa.Value : "0/0";
        }

        private static string Cadastro(string operacao)
        {
            return Servidor.Chamar("GET", Servidor.SolreZo + "Cadastro.svc/" + operacao).Corpo;
        }

        /// <summary>Runs with the service parameter UtilizaSimConsultaCadastro TRUE (Cadastros and BuscaXML use SIM
        /// Consultas only then), and puts it back.</summary>
        private static void ComSimConsulta(Action acao)
        {
            Cadastro("ConsultaCEP/0/0/01310200");
            using (Banco.Parametro(33, "UtilizaSimConsultaCadastro", "TRUE"))
                acao();
        }

        [Theory]
        [InlineData(true, "11222333000181/0", "<RazaoSocial>TRANSPORTES RODOSUL LTDA</RazaoSocial>")]
        [InlineData(true, "52998224725/10-05-1980", "<Nome>JOAO CARLOS DA SILVA</Nome>")]
        [InlineData(false, "11222333000181/0", "<Municipio>PORTO ALEGRE</Municipio>")]
        public void Cadastros_da_o_cadastro_do_CNPJ_ou_CPF_na_Receita(bool sim, string codigoEDataNascimento, string esperado)
        {
            ComSimConsulta(() => Assert.Contains(esperado, Cadastro("Cadastro/" + Empresa(sim) + "/" + codigoEDataNascimento)));
        }

        [Theory]
        [InlineData("RS/IXY1A23/01234567890/0", "<modelo>ATEGO 2426</modelo>")]
        [InlineData("BA/0/98765432109/9BVAS02C4LE123987", "<proprietario>LOGISTICA CERRADO S.A.</proprietario>")]
        public void Veiculo_da_o_veiculo_no_Detran_da_UF(string veiculo, string esperado)
        {
            Assert.Contains(esperado, Cadastro("Veiculo/" + Empresa(true) + "/" + veiculo));
        }

        [Theory]
        [InlineData("11222333000181", "<contemErro>false</contemErro><descricaoErro/>")]
        [InlineData("45372819000118", "<contemErro>true</contemErro><descricaoErro>RNTRC 045678912 SUSPENSO")]
        public void ConsultaANTT_da_a_situacao_do_transportador(string cnpj, string esperado)
        {
            Assert.Contains(esperado, Cadastro("ConsultaANTT/" + Empresa(true) + "/" + cnpj + "/0"));
        }

        [Theory]
        [InlineData(true, "91060000", "<ibge>4314902</ibge><localidade>PORTO ALEGRE</localidade><logradouro>ASSIS BRASIL</logradouro>")]
        [InlineData(false, "74120020", "<localidade>Goiânia</localidade>")]
        [InlineData(true, "99999999", "<erro>true</erro><gia i:nil=\"true\"/><ibge i:nil=\"true\"/><localidade i:nil=\"true\"/><logradouro i:nil=\"true\"/><mensagem>Nenhum registro encontrado para CEP=99999999.</mensagem>")]
        public void ConsultaCEP_da_o_endereco_do_CEP(bool sim, string cep, string esperado)
        {
            Assert.Contains(esperado, Cadastro("ConsultaCEP/" + Empresa(sim) + "/" + cep));
        }

        [Theory]
        [InlineData("ConsultaINSSDATAPREV/{0}/11222333000181", "<contemErro>false</contemErro><descricaoErro/>")]
        [InlineData("ConsultaINSSDATAPREV/{0}/45372819000118", "há pendências junto à Previdência Social")]
        [InlineData("ObrigatoriedadeNfeFull/{0}/11222333000181/0960123456/RS", "<contemErro>false</contemErro><descricaoErro/>")]
        [InlineData("ObrigatoriedadeNfeFull/{0}/45372819000118/104567890/GO", "não obrigado à emissão de NF-e")]
        public void INSS_DATAPREV_e_obrigatoriedade_da_NFe_dao_a_situacao_do_CNPJ(string operacao, string esperado)
        {
            Assert.Contains(esperado, Cadastro(string.Format(operacao, Empresa(true))));
        }

        [Fact]
        public void Localizacao_e_BuscaLatLong_geocodificam_pelo_Google()
        {
            Assert.Contains("<descricaoposicao>Av. Paulista, 1578 - Bela Vista, São Paulo - SP, 01310-200, Brasil</descricaoposicao>", Cadastro("Localizacao/1/1/-23.5610/-46.6560/0/0"));
            Assert.Contains("<latitude>-23.188</latitude><longitude>-46.884</longitude>", Cadastro("Localizacao/1/1/0/0/RUA BARAO DE JUNDIAI,500,CENTRO,JUNDIAI,SP,BR/0"));
            var lote = Servidor.Chamar("POST", Servidor.SolreZo + "Cadastro.svc/BuscaLatLong",
                "[{\"sequencia\":\"1\",\"endereco\":\"R. 10, 250, Setor Oeste, Goiania, GO, BR\"},{\"sequencia\":\"2\",\"endereco\":\"Av Francisco Glicerio, 1000, Centro, Campinas, SP, BR\"}]").Corpo;
            Assert.Contains("\"latitude\":\"-16.6819\",\"longitude\":\"-49.2632\"", lote);
            Assert.Contains("\"latitude\":\"-22.9064\",\"longitude\":\"-47.0616\"", lote);
        }

        [Fact]
        public void BuscarCadastro_de_empresa_do_SIM_geocodifica_pelo_Google()
        {
            // in a domain of its own: under Mono the SIM client (a SoapHttpClientProtocol) takes its domain's App.config away
            var dominio = AppDomain.CreateDomain("SIM", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                dominio.SetData("empresa", empresa.Value);
                dominio.DoCallBack(Geocodificar);
                Assert.Equal("Av. Paulista, 1578 - Bela Vista, São Paulo - SP, 01310-200, Brasil|-16.6819 -49.2632", dominio.GetData("resultado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        private static void Geocodificar()
        {
            var numero = (int)AppDomain.CurrentDomain.GetData("empresa");
            var busca = new ObroMex.BuscarCadastro.BuscarCadastro(numero, numero);
            var lote = busca.BuscaLatLong(new System.Collections.Generic.List<ObroMex.BuscarCadastro.BuscaLatLong> {
                new ObroMex.BuscarCadastro.BuscaLatLong { sequencia = "1", endereco = "R. 10, 250, Setor Oeste, Goiania, GO, BR" } });
            AppDomain.CurrentDomain.SetData("resultado", busca.Localizacao(numero, numero, -23.5610m, -46.6560m, "0", "0").descricaoposicao
                + "|" + lote[0].latitude + " " + lote[0].longitude);
        }

        [Fact]
        public void BuscaXML_guarda_o_XML_da_NFe_e_da_segunda_vez_responde_dele()
        {
            const string chave = "52241245372819000118550010000007891876543215";
            Banco.Executar("DELETE FROM public.xmldocumentoeletronico WHERE chaveacesso = @p0", chave);
            ComSimConsulta(() =>
            {
                Assert.Contains("<infNFe Id=\"NFe" + chave + "\"", System.Net.WebUtility.HtmlDecode(Cadastro("BuscaXML/" + Empresa(true) + "/" + chave)));
                Banco.Executar("UPDATE public.xmldocumentoeletronico SET conteudoxml = replace(conteudoxml, 'SOJA EM GRAOS', 'SOJA GUARDADA') WHERE chaveacesso = @p0", chave);
                Assert.Contains("SOJA GUARDADA", Cadastro("BuscaXML/" + Empresa(true) + "/" + chave));
            });
        }

        [Fact]
        public void CEP_ou_CNPJ_que_o_servico_nao_tem_da_a_resposta_de_erro_do_codigo()
        {
            Assert.Contains("<erro>true</erro>", Cadastro("ConsultaCEP/0/0/01310999"));
            Assert.Contains("<contemErro>true</contemErro><descricaoErro>CNPJ rejeitado pela Receita Federal</descricaoErro>", Cadastro("Cadastro/0/0/99887766000105/0"));
            ComSimConsulta(() => Assert.Contains("<contemErro>true</contemErro><descricaoErro>Nenhum registro encontrado para CNPJ=27091564000133.</descricaoErro>",
                Cadastro("Cadastro/" + Empresa(true) + "/27091564000133/0")));
        }
    }
}
