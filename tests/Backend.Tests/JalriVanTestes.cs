/*
 * Loads the EDI fixtures from dados/importacaoedi.sql and runs JalriVan.svc/ExecutarGenerica once
 * for each of the imports 700001 to 700003. It then checks the rows each import wrote.
 */
using System.IO;
using Xunit;

namespace Backend.Tests
{
    public class JalriVanTestes
    {
        [Fact]
        public void ExecutarGenerica_importa_e_processa_um_arquivo_de_cada_tipo_EDI()
        {
            Banco.Executar(File.ReadAllText(Path.Combine(Servidor.Raiz(), "tests", "Backend.Tests", "dados", "importacaoedi.sql")));
            // Each id goes in both path positions, followed by 1. Every response must report the
            // file as Processado.
            foreach (var id in new[] { "700001", "700002", "700003" })
                Assert.Contains("<situacaoArquivo>Processado</situacaoArquivo>", Servidor.Chamar("GET", Servidor.SolreZo + "JalriVan.svc/ExecutarGenerica/" + id + "/" + id + "/1").Corpo);

            // Import 700001 should yield three extratobancario rows and 700002 one
            // debitodiretoautorizado for sequence 700001. The third import should set utilizadoxml
            // on notafiscalentrada 700001.
            Assert.Equal(3L, Banco.Consultar("SELECT count(*) FROM ixlanor.extratobancario e JOIN public.arquivoedi_importado a ON a.id = e.idarquivoedi_importado WHERE a.idimportacaoedi = 700001"));
            Assert.Equal(1L, Banco.Consultar("SELECT count(*) FROM ixlanor.debitodiretoautorizado d JOIN public.arquivoedi_importado a ON a.id = d.idarquivoedi_importado "
                + "WHERE a.idimportacaoedi = 700002 AND d.sequenciacontaapagar = 700001"));
            Assert.Equal(1, Banco.Consultar("SELECT utilizadoxml FROM public.notafiscalentrada WHERE grupo = 1 AND empresa = 1 AND numero = 700001"));
        }
    }
}
