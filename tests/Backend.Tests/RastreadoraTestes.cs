using System;
using Xunit;

namespace Backend.Tests
{
    /// <summary>Rastreadora.svc: Sascar macros (tracker 4) and AutoTrac authorisations (tracker 1), through the stand-ins
    /// of stubs/Sascar and stubs/ServicosRest on the ports their rastreadora_urlwebservice rows name.</summary>
    public class RastreadoraTestes
    {
        private static string Rastreadora { get { return Servidor.SolreZo + "Rastreadora.svc/"; } }

        private static void Url(int id, int idRastreadora, string url)
        {
            // On an id conflict only urlproducao is replaced, so an existing row keeps its
            // idrastreadora.
            Banco.Executar("INSERT INTO public.rastreadora_urlwebservice (id, idrastreadora, urlproducao) VALUES (@p0, @p1, @p2) "
                + "ON CONFLICT (id) DO UPDATE SET urlproducao = EXCLUDED.urlproducao", id, idRastreadora, url);
        }

        [Fact]
        public void ObterMacros_grava_as_macros_de_cada_teclado_da_Sascar()
        {
            Servidor.Servir("stubs/Sascar", 8085);
            Url(15004, 4, "http://127.0.0.1:8085/SasIntegraWSService.asmx");
            var grupo = new Random().Next(100000, 999999);
            Banco.Inserir("public.rastreadora_configuracao", "id, idrastreadora, grupo, empresa, usuario, senha", grupo, 4, grupo, 1, "sascarteste", "sascar123");
            // Reads every macro of tracker 4, sorted by code, without filtering by grupo or
            // keyboard.
            Func<object> macros = () => Banco.Consultar("SELECT string_agg(codigomacro || ' ' || descricao, ', ' ORDER BY codigomacro) FROM ixlanor.rastreadora_macro WHERE idrastreadora = 4");

            // Keyboard 1 yields codes 1 to 3.
            Assert.Contains("<Sucesso>true</Sucesso>", Servidor.Chamar("GET", Rastreadora + "ObterMacros/" + grupo + "/1/4/1").Corpo);
            Assert.Equal("1 INICIO DE VIAGEM, 2 PARADA PARA REFEICAO, 3 CHEGADA NO CLIENTE", macros());
            Assert.Contains("<Sucesso>true</Sucesso>", Servidor.Chamar("GET", Rastreadora + "ObterMacros/" + grupo + "/1/4/2").Corpo);
            // After keyboard 2 only codes 11 to 14 remain, so the earlier macros of tracker 4 were
            // replaced rather than added to.
            Assert.Equal("11 INICIO DE JORNADA, 12 AGUARDANDO CARREGAMENTO, 13 CARREGADO, 14 FIM DE JORNADA", macros());
            // Tracker 5 is refused.
            Assert.Contains("Rastreadora não homologada", Servidor.Chamar("GET", Rastreadora + "ObterMacros/" + grupo + "/1/5/1").Corpo);
        }

        [Fact]
        public void AutoTrac_autoriza_e_remove_dois_veiculos_e_lista_as_contas()
        {
            Servidor.Servir("stubs/ServicosRest", 8086);
            Url(15001, 1, "http://127.0.0.1:8086/autotrac");
            var n = new Random().Next(100000, 999999);
            // Tracker 1 configuration with tiposervidorintegracao 5, whose account 5101 holds the
            // two vehicles below.
            Banco.Inserir("public.rastreadora_configuracao", "id, idrastreadora, grupo, empresa, tiposervidorintegracao, filapositronposicao, usuario, senha", n, 1, n, 1, 5, "chave" + n, "atic", "segredo");
            Banco.Inserir("public.rastreadora_conta", "id, idrastcfg, grupo, empresa, idrastreadora, codigoconta, codigointegracao, dtinc", (long)n, (long)n, n, 1, 1, "C" + n, "5101", DateTime.Now);
            for (int v = 1; v <= 2; v++)
            {
                Banco.Inserir("public.rastreadora_veiculo", "id, idrastcfg, idrastcta, grupo, empresa, idrastreadora, numeroantena, codigointegracao, dtinc", n * 10L + v, (long)n, (long)n, n, 1, 1, "A" + n + v, n + "" + v, DateTime.Now);
                // Plates R<n> and S<n> ("RS"[v - 1]), each tied to account C<n> and antenna
                // A<n><v>. Their integration codes are n followed by v, for example 1234561 and
                // 1234562.
                Banco.Inserir("public.veiculo", "placa, codigocontarastreadora, numeroantena", "RS"[v - 1] + n.ToString(), "C" + n, "A" + n + v);
            }
            var cfg = new Model.Rastreadora_Configuracao { filapositronposicao = "chave", usuario = "atic", senha = "segredo" };
            Func<string> autorizados = () => new BLL.Rastreadoras.AutoTracWS().BuscarVeiculoContaRastreadora("5101", null, "http://127.0.0.1:8086/autotrac", cfg).xmlRetorno;

            Assert.Contains("<Sucesso>true</Sucesso>", Servidor.Chamar("GET", Rastreadora + "AutorizarVeiculo/" + n + "/1/1/R" + n).Corpo);
            Assert.Contains("<Sucesso>true</Sucesso>", Servidor.Chamar("GET", Rastreadora + "AutorizarVeiculo/" + n + "/1/1/S" + n).Corpo);
            Assert.Contains("<Sucesso>true</Sucesso>", Servidor.Chamar("GET", Rastreadora + "BuscarVeiculoContaRastreadora/" + n + "/1/1/5101").Corpo);
            // After both authorisations, R's code n1 is listed.
            Assert.Contains("\"" + n + "1\"", autorizados());
            Assert.Contains("<Sucesso>true</Sucesso>", Servidor.Chamar("GET", Rastreadora + "RemoverAutorizarVeiculo/" + n + "/1/1/R" + n).Corpo);
            Assert.DoesNotContain("\"" + n + "1\"", autorizados());
            var recusado = Servidor.Chamar("GET", Rastreadora + "RemoverAutorizarVeiculo/" + n + "/1/1/R" + n).Corpo;
            Assert.Contains("not authorized in account 5101", recusado);
            Assert.DoesNotContain("segredo", recusado);
            // S stays authorised after R is removed.
            Assert.Contains("\"" + n + "2\"", autorizados());
            Assert.Contains("Code: 5101, Name: TRANSPORTES MODELO LTDA", Servidor.Chamar("GET", Rastreadora + "BuscarContasRastreadora/" + n + "/1/1").Corpo);
            // Plate X<n> has no veiculo row.
            Assert.Contains("Veículo não encontrado", Servidor.Chamar("GET", Rastreadora + "AutorizarVeiculo/" + n + "/1/1/X" + n).Corpo);
        }

        [Fact]
        public void O_processo_rastreadora_consulta_posicao_e_macros_de_cada_veiculo_AutoTrac()
        {
            Servidor.Servir("stubs/ServicosRest", 8086);
            Url(15001, 1, "http://127.0.0.1:8086/autotrac");
            var n = new Random().Next(100000, 999999);
            // Inserted with ativoexecucaoservico 1. The finally block sets it back to 0 even when
            // an assertion fails.
            Banco.Inserir("public.rastreadora_configuracao", "id, idrastreadora, grupo, empresa, ativoexecucaoservico, filapositronposicao, usuario, senha", n, 1, n, 1, 1, "chave", "atic", "segredo");
            for (int c = 1; c <= 2; c++)
                Banco.Inserir("public.rastreadora_conta", "id, idrastcfg, grupo, empresa, idrastreadora, codigoconta, codigointegracao, dtinc", n * 10L + c, (long)n, n, 1, 1, "C" + n + c, c == 1 ? "5101" : "5999", DateTime.Now);
            foreach (var v in new[] { "915001", "915002", "915003" })
                Banco.Inserir("public.rastreadora_veiculo", "id, idrastcfg, idrastcta, grupo, empresa, idrastreadora, numeroantena, codigointegracao, dtinc", long.Parse(n + v), (long)n, n * 10L + (v == "915003" ? 2 : 1), n, 1, 1, "A" + v, v, DateTime.Now);
            try
            {
                Assert.Equal(0, Servidor.Processo("rastreadora"));
                // Reads all of today's log. The lines are matched by account C<n> and antenna, so
                // entries from runs with another n do not match.
                var log = System.IO.File.ReadAllText(System.IO.Path.Combine(Servidor.Raiz(), "006_Servicos", "bin", "log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
                Assert.Contains("Conta C" + n + "1, antena A915001: [{\"VehicleCode\":\"915001\",\"PositionTime\"", log);
                Assert.Contains("Conta C" + n + "1, antena A915002: [{\"VehicleCode\":\"915002\",\"PositionTime\"", log);
                // The vehicle under account 5999 logs a failure instead of a position.
                Assert.Contains("Conta C" + n + "2, antena A915003: Não foi possível consumir", log);
            }
            finally
            {
                Banco.Executar("UPDATE public.rastreadora_configuracao SET ativoexecucaoservico = 0 WHERE id = @p0", n);
            }
        }
    }
}
