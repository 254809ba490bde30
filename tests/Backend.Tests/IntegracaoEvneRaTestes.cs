using System;
using Xunit;

namespace Backend.Tests
{
    public class IntegracaoEvneRaTestes
    {
        [Fact]
        public void ReceberAssociacaoColeta_associa_o_veiculo_e_leva_a_coleta_ate_finalizada()
        {
            var numero = new Random().Next(100000, 999999);
            Banco.Inserir("public.veiculo", "placa", "T" + numero);
            Banco.Inserir("public.cadastro", "codigo", "M" + numero);
            Banco.Inserir("public.coleta", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, dtemissao, situacao", 1, 1, 1, 1, 1, 1, numero, DateTime.Now, 1);
            var url = Servidor.SolreZo + "IntegracaoEvneRa.svc/ReceberAssociacaoColeta";
            var bearer = "Bearer " + Banco.NovoToken();
            Func<string, string> json = chave => "{\"acao\":4,\"dataevento\":\"2026-12-10 10:00\",\"chavedocumentocoleta\":\"" + chave + "\",\"veiculo\":\"T" + numero + "\",\"motorista\":\"M" + numero + "\"}";

            Assert.Contains("\"erro\":false", Servidor.Chamar("POST", url, json("1-1-1-1-1-1-" + numero), autorizacao: bearer).Corpo);
            Assert.Equal("6 T" + numero + " M" + numero, Banco.Consultar("SELECT situacao || ' ' || veiculo || ' ' || motorista FROM public.coleta WHERE numero = @p0 AND dtfinalizado IS NOT NULL", numero));
            Assert.Contains("Coleta não localizada", Servidor.Chamar("POST", url, json("9-9-9-9-9-9-" + numero), autorizacao: bearer).Corpo);
        }
    }
}
