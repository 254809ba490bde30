// Stand-in for SAP Crystal Reports for .NET (not served here): namespace CrystalDecisions.CrystalReports.Engine,
// only the types and members BLL RPT/Imprimir.cs and BLL/RPT/RPT.cs use. It renders nothing: Load reads the
// parameters a report file declares (format in ArquivoRelatorio.cs), SetParameterValue keeps the values, and the
// export writes a one-page PDF listing the report name and the values set, or a CSV of those values
// (Exportacao.cs). Logon, connections, print options and the RAS document are plain state that keeps what is set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private readonly OpcoesImpressao opcoesImpressao = new OpcoesImpressao();
        private readonly List<ParameterFieldDefinition> parametros = new List<ParameterFieldDefinition>();
        private readonly List<ISCRParameterField> camposParametro = new List<ISCRParameterField>();
        private readonly List<IConnectionInfo> conexoes = new List<IConnectionInfo>();
        private readonly List<ReportDocument> subrelatorios = new List<ReportDocument>();
        private readonly List<ISCRTable> tabelas = new List<ISCRTable>();
        private readonly bool ehSubrelatorio;
        private DocumentoClienteRelatorio documentoCliente;
        private bool carregado;
        private string nomeRelatorio;

        public ReportDocument()
        {
        }

        private ReportDocument(SecaoRelatorio secao)
        {
            ehSubrelatorio = true;
            carrega(secao, secao.Nome);
        }

        public bool IsLoaded
        {
            get { return carregado; }
        }

        /// <summary>As conexões do relatório: uma por relatório carregado; vazia antes do Load.</summary>
        public IReadOnlyList<IConnectionInfo> DataSourceConnections
        {
            get { return conexoes.AsReadOnly(); }
        }

        /// <summary>Os sub-relatórios declarados no arquivo (linhas SUBREPORT).</summary>
        public IReadOnlyList<ReportDocument> Subreports
        {
            get { return subrelatorios.AsReadOnly(); }
        }

        public OpcoesImpressao PrintOptions
        {
            get { return opcoesImpressao; }
        }

        public LinhasRelatorio Rows
        {
            get { return new LinhasRelatorio(carregado ? 1 : 0); }
        }

        /// <summary>Os parâmetros do relatório e dos sub-relatórios (estes com ReportName preenchido).</summary>
        public DefinicaoDados DataDefinition
        {
            get
            {
                exigeCarregado();
                var todos = new List<ParameterFieldDefinition>(parametros);
                foreach (ReportDocument subrelatorio in subrelatorios)
                {
                    todos.AddRange(subrelatorio.parametros);
                }
                return new DefinicaoDados(new ParameterFieldDefinitions(todos));
            }
        }

        public DocumentoClienteRelatorio ReportClientDocument
        {
            get
            {
                exigeCarregado();
                return documentoCliente;
            }
        }

        /// <summary>
        /// Carrega o arquivo de relatório caminho, que tem de existir; guarda o nome do arquivo e lê as declarações
        /// de parâmetros, tabelas Command e sub-relatórios (formato em ArquivoRelatorio.cs).
        /// </summary>
        public void Load(string caminho)
        {
            if (string.IsNullOrEmpty(caminho))
            {
                throw new ArgumentException("Caminho do relatório não informado", "caminho");
            }
            if (!File.Exists(caminho))
            {
                throw new FileNotFoundException(string.Format("Arquivo do relatório não encontrado: {0}", caminho), caminho);
            }
            byte[] conteudo = File.ReadAllBytes(caminho);
            List<SecaoRelatorio> secoes = ArquivoRelatorio.Ler(conteudo);

            Close();
            carrega(secoes[0], Path.GetFileName(caminho));
            foreach (SecaoRelatorio secao in secoes.Skip(1))
            {
                subrelatorios.Add(new ReportDocument(secao));
            }
        }

        private void carrega(SecaoRelatorio secao, string nome)
        {
            nomeRelatorio = nome;
            parametros.AddRange(secao.Parametros);
            camposParametro.AddRange(secao.Parametros.Select(x => x.CampoParametro));
            tabelas.AddRange(secao.Tabelas);
            conexoes.Add(new ConexaoFonteDados());
            documentoCliente = new DocumentoClienteRelatorio(camposParametro, tabelas, conexoes);
            carregado = true;
        }

        /// <summary>Define usuário, senha, servidor e banco em todas as conexões, também as dos sub-relatórios.</summary>
        public void SetDatabaseLogon(string usuario, string senha, string servidor, string banco)
        {
            exigeCarregado();
            foreach (IConnectionInfo conexao in conexoes)
            {
                conexao.SetConnection(servidor, banco, usuario, senha);
            }
            foreach (ReportDocument subrelatorio in subrelatorios)
            {
                subrelatorio.SetDatabaseLogon(usuario, senha, servidor, banco);
            }
        }

        /// <summary>
        /// Define o valor do parâmetro nome (sem distinção de maiúsculas) do relatório; um nome que o arquivo não
        /// declara é acrescentado ao fim da lista de parâmetros.
        /// </summary>
        public void SetParameterValue(string nome, object valor)
        {
            exigeCarregado();
            if (string.IsNullOrEmpty(nome))
            {
                throw new ArgumentException("Nome do parâmetro não informado", "nome");
            }
            ParameterFieldDefinition parametro = parametros.Find(x => string.Equals(x.Name, nome, StringComparison.OrdinalIgnoreCase));
            if (parametro == null)
            {
                parametro = new ParameterFieldDefinition(nome, ehSubrelatorio ? nomeRelatorio : string.Empty, string.Empty, ParameterValueKind.StringParameter, new string[0], new string[0]);
                parametros.Add(parametro);
                camposParametro.Add(parametro.CampoParametro);
            }
            parametro.DefineValor(valor);
        }

        /// <summary>Define o valor do parâmetro de posição indice (a partir de 0) entre os do relatório.</summary>
        public void SetParameterValue(int indice, object valor)
        {
            exigeCarregado();
            if (indice < 0 || indice >= parametros.Count)
            {
                throw new ArgumentOutOfRangeException("indice", indice, string.Format("O relatório {0} não tem parâmetro na posição {1}", nomeRelatorio, indice));
            }
            parametros[indice].DefineValor(valor);
        }

        /// <summary>Exporta para o arquivo de DiskFileDestinationOptions, em PDF ou CSV (Exportacao.cs).</summary>
        public void Export(ExportOptions opcoes)
        {
            exigeCarregado();
            if (opcoes == null)
            {
                throw new ArgumentNullException("opcoes");
            }
            if (opcoes.ExportDestinationType != ExportDestinationType.DiskFile)
            {
                throw new NotSupportedException(string.Format("Destino de exportação não suportado: {0}", opcoes.ExportDestinationType));
            }
            var destino = opcoes.ExportDestinationOptions as DiskFileDestinationOptions;
            if (destino == null || string.IsNullOrEmpty(destino.DiskFileName))
            {
                throw new ArgumentException("Arquivo de destino da exportação não informado", "opcoes");
            }

            var valores = parametros.Where(x => x.TemValor).Select(x => new KeyValuePair<string, object>(x.Name, x.Valor)).ToList();
            byte[] conteudo;
            switch (opcoes.ExportFormatType)
            {
                case ExportFormatType.PortableDocFormat:
                    conteudo = Exportacao.GerarPdf(nomeRelatorio, valores);
                    break;
                case ExportFormatType.CharacterSeparatedValues:
                    conteudo = Exportacao.GerarCsv(valores, opcoes.ExportFormatOptions as CharacterSeparatedValuesFormatOptions ?? new CharacterSeparatedValuesFormatOptions());
                    break;
                default:
                    throw new NotSupportedException(string.Format("Formato de exportação não suportado: {0}", opcoes.ExportFormatType));
            }
            File.WriteAllBytes(destino.DiskFileName, conteudo);
        }

        public void ExportToDisk(ExportFormatType formato, string nomeArquivo)
        {
            var opcoes = new ExportOptions();
            opcoes.ExportDestinationType = ExportDestinationType.DiskFile;
            opcoes.ExportFormatType = formato;
            opcoes.ExportDestinationOptions = new DiskFileDestinationOptions { DiskFileName = nomeArquivo };
            Export(opcoes);
        }

        /// <summary>Descarrega o relatório: esquece parâmetros, conexões, tabelas e sub-relatórios.</summary>
        public void Close()
        {
            foreach (ReportDocument subrelatorio in subrelatorios)
            {
                subrelatorio.Close();
            }
            subrelatorios.Clear();
            parametros.Clear();
            camposParametro.Clear();
            conexoes.Clear();
            tabelas.Clear();
            documentoCliente = null;
            nomeRelatorio = null;
            carregado = false;
        }

        public void Dispose()
        {
            Close();
        }

        private void exigeCarregado()
        {
            if (!carregado)
            {
                throw new InvalidOperationException("Relatório não carregado");
            }
        }
    }

    /// <summary>Definição de um parâmetro, lida do arquivo do relatório ou criada por SetParameterValue.</summary>
    public class ParameterFieldDefinition
    {
        private readonly List<ParameterDiscreteValue> valoresPadrao = new List<ParameterDiscreteValue>();

        internal ParameterFieldDefinition(string nome, string nomeRelatorio, string prompt, ParameterValueKind tipo, IEnumerable<string> opcoes, IEnumerable<string> valoresIniciais)
        {
            Name = nome;
            ReportName = nomeRelatorio;
            PromptText = prompt;
            ParameterValueKind = tipo;
            foreach (string opcao in opcoes)
            {
                valoresPadrao.Add(new ParameterDiscreteValue { Value = opcao });
            }
            CampoParametro = new CampoParametro(nome, valoresIniciais);
        }

        public string Name { get; private set; }

        /// <summary>Vazio nos parâmetros do relatório principal; o nome do sub-relatório nos dele.</summary>
        public string ReportName { get; private set; }

        public string PromptText { get; private set; }

        public ParameterValueKind ParameterValueKind { get; private set; }

        /// <summary>As opções do parâmetro.</summary>
        public IReadOnlyList<ParameterDiscreteValue> DefaultValues
        {
            get { return valoresPadrao.AsReadOnly(); }
        }

        internal ISCRParameterField CampoParametro { get; private set; }

        internal bool TemValor { get; private set; }

        internal object Valor { get; private set; }

        internal void DefineValor(object valor)
        {
            Valor = valor;
            TemValor = true;
        }
    }

    public class ParameterFieldDefinitions : IEnumerable<ParameterFieldDefinition>
    {
        private readonly List<ParameterFieldDefinition> definicoes;

        internal ParameterFieldDefinitions(List<ParameterFieldDefinition> definicoes)
        {
            this.definicoes = definicoes;
        }

        public IEnumerator<ParameterFieldDefinition> GetEnumerator()
        {
            return definicoes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A definição de dados do relatório (ReportDocument.DataDefinition).</summary>
    public class DefinicaoDados
    {
        private readonly ParameterFieldDefinitions camposParametro;

        internal DefinicaoDados(ParameterFieldDefinitions camposParametro)
        {
            this.camposParametro = camposParametro;
        }

        public ParameterFieldDefinitions ParameterFields
        {
            get { return camposParametro; }
        }
    }

    /// <summary>
    /// As linhas do relatório (ReportDocument.Rows). Sem dados reais, a substituta "renderiza" sempre um único
    /// registro (a página com os parâmetros): Count é 1 com o relatório carregado e 0 sem ele.
    /// </summary>
    public class LinhasRelatorio
    {
        private readonly int quantidade;

        internal LinhasRelatorio(int quantidade)
        {
            this.quantidade = quantidade;
        }

        public int Count
        {
            get { return quantidade; }
        }
    }

    /// <summary>Opções de impressão (ReportDocument.PrintOptions): só guardam o que se define.</summary>
    public class OpcoesImpressao
    {
        public PaperSize PaperSize { get; set; }

        public PaperOrientation PaperOrientation { get; set; }

        public string PrinterName { get; set; }
    }
}
