using Xunit;

namespace Backend.Tests
{
    /// <summary>DocumentoEmitidoTerceiro.svc consultaDocumento: Evridex (its stand-in in stubs/ServicosRest, at the SolreZo
    /// parameter urlEvriDex) is asked for the documents of each day of the range; its refusal reaches the caller.</summary>
    public class DocumentoEmitidoTerceiroTestes
    {
        [Fact]
        public void consultaDocumento_pergunta_cada_dia_ao_Evridex_e_devolve_sua_recusa()
        {
            // the company whose token is the client_secret of the stand-in's client 88899977000155 (App_Data/Evridex/clientes.txt)
            const int numero = 6655440;
            const string token = "NjY1NTQ0MzMwMDAxODgtNWYwYzJhOWU3MWI4NGQzYzlhNmUwZDJmNGI4YzFlNzM=";
            foreach (var tabela in new[] { "ixlanor.empresa_configuracao", "public.filial", "public.empresa" })
                Banco.Executar("DELETE FROM " + tabela + " WHERE grupo = @p0", numero);
            Banco.Inserir("public.empresa", "grupo, codigo, cnpj", numero, numero, "66554433");
            Banco.Inserir("public.filial", "grupo, empresa, codigo, cnpj", numero, numero, 3, "66554433000188");
            Banco.Inserir("ixlanor.empresa_configuracao", "id, grupo, empresa, tokenacessoupdocs", numero, numero, numero, token);
            Servidor.Servir("stubs/ServicosRest", 8086);
            var url = Servidor.SolreZo + "DocumentoEmitidoTerceiro.svc/consultaDocumento/" + token + "/";

            using (Banco.Parametro(33, "urlEvriDex", "http://127.0.0.1:8086/evridex"))
            {
                Assert.Contains("<erro>false</erro><mensagem>Realizado consulta de documento!</mensagem>",
                    Servidor.Chamar("GET", url + "88899977000155/2026-11-03/2026-11-04", autorizacao: "Bearer " + token).Corpo);
                Assert.Contains("<erro>true</erro><mensagem>Cliente não autorizado: client_id 11222333000181 ou client_secret inválido.</mensagem>",
                    Servidor.Chamar("GET", url + "11222333000181/2026-11-03/2026-11-04", autorizacao: "Bearer " + token).Corpo);
            }
        }
    }
}
