using System;
using System.Linq;
using Xunit;
using Parametro = Model.Manutencao.GerenciamentoServico_Parametro;

namespace Backend.Tests
{
    /// <summary>The DAL against the database, through its repositories as BLL calls them.</summary>
    public class BancoTestes
    {
        private static readonly int servico = 900000 + new Random().Next(99999);

        private static Parametro NovoParametro(string nome, string valor)
        {
            return new Parametro { codigoservico = servico, nomeparametro = nome, descricaoparametro = "teste", formatoparametro = 1, valorparametro = valor, visivel = 1, lista = 0 };
        }

        [Fact]
        public void Repositorio_insere_le_altera_e_exclui_por_chave_composta()
        {
            using (var repositorio = new DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro())
            {
                repositorio.inserir(NovoParametro("B", "1"));
                repositorio.inserir(NovoParametro("A", "2"));
            }
            using (var repositorio = new DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro())
            {
                var lido = repositorio.buscar(NovoParametro("B", null));
                Assert.Equal("1", lido.valorparametro);
                Assert.Equal("2", repositorio.buscarByServico(servico, "A").valorparametro);
                Assert.Equal(new[] { "A", "B" }, repositorio.getWhere(x => x.codigoservico == servico).OrderBy(x => x.nomeparametro).Select(x => x.nomeparametro).ToList());
                Assert.True(repositorio.getMax(x => x.codigoservico) >= servico);
                lido.valorparametro = "3";
                Assert.True(repositorio.alterar(lido));
            }
            using (var repositorio = new DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro())
            {
                var lido = repositorio.buscarByServico(servico, "B");
                Assert.Equal("3", lido.valorparametro);
                Assert.True(repositorio.deletar(lido));
                Assert.Null(repositorio.buscarByServico(servico, "B"));
                Assert.NotNull(repositorio.buscarByServico(servico, "A"));
            }
        }

        [Fact]
        public void Insercao_com_identidade_devolve_o_id_gerado()
        {
            using (var repositorio = new DAL.Repositorio.ClienteLog())
            {
                var primeiro = repositorio.inserir(new Model.ClienteLog { idCliente_id = 1, codigoServico = servico, dataHora = DateTime.Now, tipoLog = 1, mensagem = "a" });
                var segundo = repositorio.inserir(new Model.ClienteLog { idCliente_id = 1, codigoServico = servico, dataHora = DateTime.Now, tipoLog = 1, mensagem = "b" });
                Assert.True(primeiro.id > 0);
                Assert.Equal(primeiro.id + 1, segundo.id);
                Assert.Equal("b", repositorio.buscar(segundo).mensagem);
            }
        }

        [Fact]
        public void Funcao_fnc_sequence_numera_em_sequencia()
        {
            using (var repositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus())
            {
                var primeiro = repositorio.sequence();
                Assert.Equal(primeiro + 1, repositorio.sequence());
            }
        }

        [Fact]
        public void Logger_le_o_parametro_gravado_e_grava_o_padrao_que_falta()
        {
            Logger.Logger.service = new Logger.Service(servico, "Teste", "teste", "1");
            Logger.Logger.service.AddParametro(new Logger.Parametro("gravado", "d", Logger.Util.Enums.FormatoCampo.TEXTO, "padrao"));
            Logger.Logger.service.AddParametro(new Logger.Parametro("novo", "d", Logger.Util.Enums.FormatoCampo.LOGICO, "FALSE"));
            using (var repositorio = new DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro())
                repositorio.inserir(NovoParametro("gravado", "valor do banco"));
            Logger.Logger.inicia();
            Logger.Logger.loadParameter();
            Assert.Equal("valor do banco", Logger.Logger.buscaParametro("gravado"));
            Assert.Equal("FALSE", Logger.Logger.buscaParametro("novo"));
            using (var repositorio = new DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro())
                Assert.Equal("FALSE", repositorio.buscarByServico(servico, "novo").valorparametro);
            Assert.Equal("", Logger.Logger.buscaParametro("inexistente"));
        }
    }
}
