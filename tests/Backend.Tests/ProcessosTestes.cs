/*
 * Seeds rows for the ralvarel, pracapedagio and norvetor passes, runs each once through
 * Servidor.Processo expecting exit code 0, and checks the resulting rows or the log. Ids come from
 * one shared Random in the 100000000–900000000 range. Each test uses consecutive ids from its draw
 * (id, id + 1, id + 2), so its SQL can select them with @p0 and @p0 + 1.
 */
using System;
using System.IO;
using Xunit;

namespace Backend.Tests
{
    /// <summary>The processes Ralvarel, PracaPedagio and NorveTor, one pass each run as the README says (Servicos.exe).</summary>
    public class ProcessosTestes
    {
        private static readonly Random sorteio = new Random();

        [Fact]
        public void Ralvarel_grava_o_envio_dos_documentos_pendentes_e_deixa_o_que_nao_tem_arquivo()
        {
            long id = sorteio.Next(100000000, 900000000);
            for (long i = id; i < id + 3; i++)
            {
                // Only the first two documents get a binary file, whose stored content is the text
                // PDF. The third points at an idarquivobinario that has no row.
                if (i < id + 2)
                    Banco.Executar("INSERT INTO arquivo.arquivobinario (id, nomearquivo, conteudoarquivo, idconfiguracaoarmazenamento, tipoarmazenamento, tipoinclusao, dtinc) "
                        + "VALUES (@p0, 'doc.pdf', 'PDF', 0, 1, 0, now())", i);
                Banco.Executar("INSERT INTO arquivo.ralvarel_exportacaoarquivo (id, dtinc, usuarioinclusao, tipoinclusao, situacao, codigocadastrofilial, "
                    + "codigocadastromotorista, placaveiculo, idarquivobinario, numerotentativaenvio, idarquivoralvarel) VALUES (@p0, now(), 0, 0, 1, '11222333000144', '12345678901', 'ABC1D23', @p0, 0, 0)", i);
            }

            Assert.Equal(0, Servidor.Processo("ralvarel"));

            // Both sent rows must show situacao 2, one attempt, and a jsonenvio holding the
            // recipient followed by the plate. UERG is the Base64 of the three stored bytes PDF.
            Assert.Equal(2L, Banco.Consultar("SELECT count(*) FROM arquivo.ralvarel_exportacaoarquivo WHERE id IN (@p0, @p0 + 1) AND situacao = 2 "
                + "AND numerotentativaenvio = 1 AND jsonenvio LIKE '%\"codigoCadastroRecebedor\":\"12345678901\",\"placaVeiculo\":\"ABC1D23\"%\"conteudoArquivo\":\"UERG\"%'", id));
            // The document without a file is left at situacao 1.
            Assert.Equal(1, Banco.Consultar("SELECT situacao FROM arquivo.ralvarel_exportacaoarquivo WHERE id = @p0", id + 2));
        }

        [Fact]
        public void PracaPedagio_reaplica_as_pracas_e_seus_valores_sem_erro()
        {
            long id = sorteio.Next(100000000, 900000000);
            for (long i = id; i < id + 2; i++)
            {
                Banco.Executar("INSERT INTO public.pracapedagio (id, dtinc, ativoinativo, descricao, uf) VALUES (@p0, now(), 1, 'Praça ' || @p0, 'SP')", i);
                Banco.Executar("INSERT INTO public.pracapedagio_valor (id, idpracapedagio, dtinc, valorpedagioeixo) VALUES (@p0, @p0, now(), 9.9)", i);
            }
            // Today's Servicos log. Its current length (0 if absent) is recorded so that only text
            // written by this run is searched for ERROR.
            string log = Path.Combine(Servidor.Raiz(), "006_Servicos", "bin", "log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            long inicio = File.Exists(log) ? new FileInfo(log).Length : 0;

            Assert.Equal(0, Servidor.Processo("pracapedagio"));

            // FileShare.ReadWrite allows opening the log while another handle may still have it
            // open for writing.
            using (var leitura = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                leitura.Seek(inicio, SeekOrigin.Begin);
                Assert.DoesNotContain("ERROR", new StreamReader(leitura).ReadToEnd());
            }
            // Both places must still be present with the same descricao and valorpedagioeixo 9.9.
            Assert.Equal(2L, Banco.Consultar("SELECT count(*) FROM public.pracapedagio p JOIN public.pracapedagio_valor v ON v.idpracapedagio = p.id "
                + "WHERE p.id IN (@p0, @p0 + 1) AND p.descricao = 'Praça ' || p.id AND v.valorpedagioeixo = 9.9", id));
        }

        [Fact]
        public void NorveTor_recebe_os_servicos_da_instalacao()
        {
            Servidor.Servir("stubs/NorveTor", 8090);
            // An installation is created only when aboutvalsalio is empty. Otherwise the
            // expression is null, which a using statement accepts and never disposes.
            using (Convert.ToInt64(Banco.Consultar("SELECT count(*) FROM public.aboutvalsalio")) == 0 ? Banco.Instalacao("ws" + sorteio.Next(100000), "segredo") : null)
            using (Banco.NorveTor("http://127.0.0.1:8090"))
            {
                // the installation's NorveTor login (the row integraCliente reads) is a client of the NorveTor server
                var login = ((string)Banco.Consultar("SELECT usuarionorvetor || ':' || senhanorvetor FROM public.aboutvalsalio LIMIT 1")).Split(':');
                // Adds a cliente with the installation's login only if none exists, so repeated
                // runs add no duplicates.
                Banco.Executar("INSERT INTO public.cliente (id, dtinc, ativoinativo, nome, usuario, senha) SELECT @p0, now(), 1, 'Instalação', @p1, @p2 "
                    + "WHERE NOT EXISTS (SELECT 1 FROM public.cliente WHERE usuario = @p1 AND senha = @p2)", (long)sorteio.Next(100000000, 900000000), login[0], login[1]);
                int servico = sorteio.Next(100000000, 900000000);
                // Two services, with codes servico and servico + 1, both at version 1.2.
                Banco.Executar("INSERT INTO manutencao.gerenciamentoservico (codigoservico, nome, versao, tipo, ativoinativo) VALUES (@p0, 'Um', '1.2', 0, 1), (@p0 + 1, 'Outro', '1.2', 0, 1)", servico);

                Assert.Equal(0, Servidor.Processo("norvetor"));

                // Both services must end up linked to that client at version 1.2.
                Assert.Equal(2L, Banco.Consultar("SELECT count(*) FROM public.cliente_servico s JOIN public.cliente c ON c.id = s.idcliente "
                    + "WHERE c.usuario = @p1 AND c.senha = @p2 AND s.codigoservico IN (@p0, @p0 + 1) AND s.versao = '1.2'", servico, login[0], login[1]));
            }
        }
    }
}
