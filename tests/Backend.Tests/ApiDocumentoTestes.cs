using System;
using Xunit;

namespace Backend.Tests
{
    [Collection("SolreZo")]
    public class ApiDocumentoTestes
    {
        [Fact]
        public void ConsultaDocumentos_lista_os_documentos_por_periodo_e_por_chave_com_seus_custos()
        {
            var token = Banco.NovoToken();
            var grupo = Banco.Consultar("SELECT grupo FROM ixlanor.empresa_configuracao WHERE tokenacessoservico = @p0", token);
            foreach (var numero in new[] { 1, 2 })
                Banco.Inserir("public.conhecimento", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento, chaveacessocte, dtemissao, valoricms",
                    grupo, grupo, 1, 1, 0, 1, numero, 57, "chave" + grupo + numero, new DateTime(2024, 3, numero * 10), 100m * numero);
            Banco.Inserir("public.contaapagar", "grupo, empresa, filial, unidade, sequencia, grupodocumentoorigem, empresadocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem, "
                + "diferenciadornumerodocumentoorigem, seriedocumentoorigem, numerosequenciadocumentoorigem, tipodocumentoorigem, valortitulo, dtinc, observacao", grupo, grupo, 1, 1, 1, grupo, grupo, 1, 1, 0, 1, 2, 57, 35m, DateTime.Now, "redespacho");
            using (Banco.Parametro(33, "ApiDocumento", "TRUE"))
            {
                var url = Servidor.SolreZo + "ApiDocumento.svc/ConsultaDocumentos";
                var periodo = Servidor.Chamar("POST", url, "{\"datainicial\":\"2024-03-01\",\"datafinal\":\"2024-03-31\"}", autorizacao: "Bearer " + token).Corpo;
                Assert.Contains("\"valoricms\":100", periodo);
                Assert.Contains("\"valoricms\":200", periodo);
                var chave = Servidor.Chamar("POST", url, "{\"chaveacesso\":[\"chave" + grupo + "2\"]}", autorizacao: "Bearer " + token).Corpo;
                Assert.DoesNotContain("\"valoricms\":100", chave);
                Assert.Contains("\"observacao\":\"redespacho\"", chave);
            }
        }
    }
}
