using System;
using Xunit;

namespace Backend.Tests
{
    public class IntegracaoEvneRaTestes
    {
        [Fact]
        public void ReceberAssociacaoColeta_associa_o_veiculo_e_leva_a_coleta_ate_finalizada()
        {
            // Random coleta number. Plate T<numero> and driver code M<numero> are inserted so the
            // association can find them.
            var numero = new Random().Next(100000, 999999);
            Banco.Inserir("public.veiculo", "placa", "T" + numero);
            Banco.Inserir("public.cadastro", "codigo", "M" + numero);
            Banco.Inserir("public.coleta", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, situacao", 1, 1, 1, 1, 1, 1, numero, DateTime.Now, 1);
            var url = Servidor.SolreZo + "IntegracaoEvneRa.svc/ReceberAssociacaoColeta";
            var bearer = "Bearer " + Banco.NovoToken();
            // Builds the request body for a given document key. With numero 123456, the key
            // 1-1-1-1-1-1-123456 matches the coleta above, whose grupo through serie are all 1.
            Func<string, string> json = chave => "{\"acao\":4,\"dataevento\":\"2026-12-10 10:00\",\"chavedocumentocoleta\":\"" + chave + "\",\"veiculo\":\"T" + numero + "\",\"motorista\":\"M" + numero + "\"}";

            Assert.Contains("\"erro\":false", Servidor.Chamar("POST", url, json("1-1-1-1-1-1-" + numero), autorizacao: bearer).Corpo);
            // Expects the coleta to hold situacao 6, the vehicle and the driver, and a non-null
            // dtfinalizado.
            Assert.Equal("6 T" + numero + " M" + numero, Banco.Consultar("SELECT situacao || ' ' || veiculo || ' ' || motorista FROM public.coleta WHERE numero = @p0 AND dtfinalizado IS NOT NULL", numero));
            // A key made of 9s matches no coleta and yields this message.
            Assert.Contains("Coleta não localizada", Servidor.Chamar("POST", url, json("9-9-9-9-9-9-" + numero), autorizacao: bearer).Corpo);
        }

        [Fact]
        public void EnviarColeta_envia_duas_coletas_a_EvneRa_e_grava_cada_protocolo()
        {
            Servidor.Servir("stubs/ServicosRest", 8086);
            using (Banco.Parametro(5, "URLWSEvneRaColeta", "http://127.0.0.1:8086/evnera/coleta"))
            using (Banco.Parametro(5, "HabilitarIntegracaoEvneRa", "TRUE"))
            {
                // Random grupo that keys the filial, the three coletas and the integration rows,
                // whose ids are grupo * 10 + numero.
                var grupo = new Random().Next(100000, 999999);
                Banco.Inserir("public.filial", "grupo, empresa, codigo, cnpj", grupo, 1, 1, "77" + grupo + "000155");
                for (int numero = 1; numero <= 3; numero++)
                {
                    Banco.Inserir("public.coleta", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, situacao, peso", grupo, 1, 1, 1, 0, 1, numero, DateTime.Now, 1, 1234.5m);
                    Banco.Inserir("manutencao.integracaoevnera_coleta", "id, situacao, grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtinc", grupo * 10L + numero, 1, grupo, 1, 1, 1, 0, 1, numero, DateTime.Now);
                }
                // The row number is appended as text. url + "1" ends in grupo followed by 1, which
                // equals grupo * 10 + 1 (123456 gives 1234561), the id of the first integration
                // row.
                var url = Servidor.SolreZo + "IntegracaoEvneRa.svc/EnviarColeta/" + grupo;

                Assert.Contains("Coleta Enviada com Sucesso.", Servidor.Chamar("GET", url + "1").Corpo);
                Assert.Contains("Coleta Enviada com Sucesso.", Servidor.Chamar("GET", url + "2").Corpo);
                // Two distinct protocolo values mean each row got its own response. The LIKE
                // filters require a chaveDocumentos of the form grupo-1-1-1-0-1-numero and the
                // 1234.5 weight written as 1234,500.
                Assert.Equal(2L, Banco.Consultar("SELECT count(DISTINCT substring(jsonretorno FROM '\"protocolo\":\"([0-9]+)\"')) FROM manutencao.integracaoevnera_coleta "
                    + "WHERE id IN (@p0, @p1) AND situacao = 2 AND jsonretorno LIKE '%\"chaveDocumentos\":\"' || grupo || '-1-1-1-0-1-' || numero || '\"%' AND jsonretorno LIKE '%\"peso\":\"1234,500\"%'", grupo * 10L + 1, grupo * 10L + 2));
                // With the parameter set to FALSE, the third row is refused.
                using (Banco.Parametro(5, "HabilitarIntegracaoEvneRa", "FALSE"))
                    Assert.Contains("Parâmetro de Integração EvneRa está desabilitado", Servidor.Chamar("GET", url + "3").Corpo);
            }
        }
    }
}
