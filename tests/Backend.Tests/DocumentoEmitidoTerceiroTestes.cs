using System;
using Xunit;

namespace Backend.Tests
{
    /// <summary>DocumentoEmitidoTerceiro.svc consultaDocumento: the documents Evridex (its stand-in in stubs/ServicosRest,
    /// at the SolreZo parameter urlEvriDex) answers for each day asked are imported into public.xmldocumentoeletronico.</summary>
    public class DocumentoEmitidoTerceiroTestes
    {
        [Fact]
        public void consultaDocumento_importa_os_documentos_dos_dias_pedidos()
        {
            Servidor.Servir("stubs/ServicosRest", 8086);
            using (Banco.Parametro(33, "urlEvriDex", "http://127.0.0.1:8086/evridex"))
            {
                var numero = new Random().Next(100000, 999999);
                var cnpj = "77" + numero + "000199";
                var token = Util.Token.gerar(cnpj);
                Banco.Inserir("public.empresa", "grupo, codigo, cnpj", numero, numero, cnpj.Substring(0, 8));
                Banco.Inserir("public.filial", "grupo, empresa, codigo, cnpj", numero, numero, 3, cnpj);
                Banco.Inserir("ixlanor.empresa_configuracao", "id, grupo, empresa, tokenacessoupdocs", numero, numero, numero, token);
                Banco.Executar("DELETE FROM public.xmldocumentoeletronico WHERE chaveacesso LIKE '3526111122233300018155001%'");

                var resposta = Servidor.Chamar("GET", Servidor.SolreZo + "DocumentoEmitidoTerceiro.svc/consultaDocumento/" + token + "/88899977000155/2026-11-03/2026-11-04",
                    autorizacao: "Bearer " + token);

                Assert.Contains("Realizado consulta de documento!", resposta.Corpo);
                Assert.Equal("3 35261111222333000181550010000001011202601014 35261111222333000181550010000001021202601020",
                    Banco.Consultar("SELECT filial || ' ' || string_agg(chaveacesso, ' ' ORDER BY chaveacesso) FROM public.xmldocumentoeletronico WHERE grupo = @p0 GROUP BY filial", numero));
            }
        }
    }
}
