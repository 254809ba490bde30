// Stand-in for SAP Crystal Reports for .NET (not served here): the Report Application Server side of a loaded
// report (namespaces CrystalDecisions.ReportAppServer, .ClientDoc, .Controllers, .DataDefModel), only what BLL
// RPT/Imprimir.cs and BLL/RPT/RPT.cs use. Plain state: tables, parameter fields and connection infos come from the
// report file (see ArquivoRelatorio.cs) and keep what is set; there is no query engine, so the SQL is always "".
using System.Collections;
using System.Collections.Generic;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportAppServer
{
    /// <summary>Só faz o namespace existir no assembly (BLL RPT/Imprimir.cs o importa sem usar nada dele).</summary>
    internal static class MarcadorReportAppServer
    {
    }
}

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    /// <summary>O documento RAS de um relatório carregado (ReportDocument.ReportClientDocument).</summary>
    public class DocumentoClienteRelatorio
    {
        private readonly ControladorDefinicaoDados controladorDefinicaoDados;
        private readonly ControladorBancoDados controladorBancoDados;
        private readonly ControladorLinhas controladorLinhas = new ControladorLinhas();

        internal DocumentoClienteRelatorio(IList<ISCRParameterField> camposParametro, IList<ISCRTable> tabelas, IEnumerable<IConnectionInfo> conexoes)
        {
            controladorDefinicaoDados = new ControladorDefinicaoDados(new DefinicaoDadosCliente(camposParametro));
            var informacoes = new List<InformacaoConexao>();
            foreach (IConnectionInfo conexao in conexoes)
            {
                informacoes.Add(new InformacaoConexao());
            }
            controladorBancoDados = new ControladorBancoDados(new BancoDados(tabelas), informacoes);
        }

        public ControladorDefinicaoDados DataDefController
        {
            get { return controladorDefinicaoDados; }
        }

        public ControladorBancoDados DatabaseController
        {
            get { return controladorBancoDados; }
        }

        public ControladorLinhas RowsetController
        {
            get { return controladorLinhas; }
        }

        /// <summary>O mesmo banco de DatabaseController.Database.</summary>
        public BancoDados Database
        {
            get { return controladorBancoDados.Database; }
        }
    }
}

namespace CrystalDecisions.ReportAppServer.Controllers
{
    public class ControladorDefinicaoDados
    {
        private readonly DefinicaoDadosCliente definicaoDados;

        internal ControladorDefinicaoDados(DefinicaoDadosCliente definicaoDados)
        {
            this.definicaoDados = definicaoDados;
        }

        public DefinicaoDadosCliente DataDefinition
        {
            get { return definicaoDados; }
        }
    }

    public class ControladorBancoDados
    {
        private readonly BancoDados bancoDados;
        private readonly List<InformacaoConexao> informacoesConexao;

        internal ControladorBancoDados(BancoDados bancoDados, List<InformacaoConexao> informacoesConexao)
        {
            this.bancoDados = bancoDados;
            this.informacoesConexao = informacoesConexao;
        }

        public BancoDados Database
        {
            get { return bancoDados; }
        }

        /// <summary>
        /// As informações de conexão do relatório, uma por conexão de DataSourceConnections, sempre as mesmas
        /// instâncias. O código só passa null (todas); um modelo não nulo devolve só a que for a mesma instância.
        /// </summary>
        public IReadOnlyList<InformacaoConexao> GetConnectionInfos(InformacaoConexao modelo)
        {
            if (modelo == null)
            {
                return informacoesConexao.AsReadOnly();
            }
            return informacoesConexao.FindAll(x => ReferenceEquals(x, modelo)).AsReadOnly();
        }
    }

    public class ControladorLinhas
    {
        internal ControladorLinhas()
        {
        }

        /// <summary>O SQL que o relatório executaria no grupo caminhoGrupo: sem motor de consulta, sempre "".</summary>
        public void GetSQLStatement(GroupPath caminhoGrupo, out string sql)
        {
            sql = string.Empty;
        }
    }
}

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    /// <summary>
    /// Caminho de um grupo do relatório. No Crystal é um objeto COM; o BLL o cria com
    /// Activator.CreateInstance(Type.GetTypeFromCLSID(87AFF67B-2469-401B-ADAB-00E60876DD30)), o que não passa pela
    /// substituta (no Mono falha ao carregar ole32.dll). Aqui é uma classe vazia que se pode criar com new.
    /// </summary>
    public class GroupPath
    {
    }

    /// <summary>Uma tabela do banco do relatório.</summary>
    public interface ISCRTable
    {
        string Name { get; set; }
    }

    /// <summary>Uma tabela "Command" (SQL escrito no relatório), declarada no arquivo por uma linha COMMAND.</summary>
    public class CommandTable : ISCRTable
    {
        public string Name { get; set; }

        public string CommandText { get; set; }
    }

    public class BancoDados
    {
        private readonly IList<ISCRTable> tabelas;

        internal BancoDados(IList<ISCRTable> tabelas)
        {
            this.tabelas = tabelas;
        }

        public IReadOnlyList<ISCRTable> Tables
        {
            get { return new List<ISCRTable>(tabelas).AsReadOnly(); }
        }
    }

    /// <summary>
    /// Informação de conexão do RAS; Attributes guarda o que se define (chave ausente dá null). Começa com
    /// "Database DLL" = "crdb_odbc.dll", pois a única conexão que o BLL monta é ODBC (Imprimir.SetOdbcConnection).
    /// </summary>
    public class InformacaoConexao
    {
        private readonly Hashtable atributos = new Hashtable();

        public InformacaoConexao()
        {
            atributos["Database DLL"] = "crdb_odbc.dll";
        }

        public Hashtable Attributes
        {
            get { return atributos; }
        }
    }

    /// <summary>Um campo de parâmetro do RAS: o nome e os valores iniciais que o arquivo do relatório declara.</summary>
    public interface ISCRParameterField
    {
        string Name { get; }

        IReadOnlyList<ParameterFieldDiscreteValue> InitialValues { get; }
    }

    public class ParameterFieldDiscreteValue
    {
        public object Value { get; set; }
    }

    internal sealed class CampoParametro : ISCRParameterField
    {
        private readonly List<ParameterFieldDiscreteValue> valoresIniciais = new List<ParameterFieldDiscreteValue>();

        internal CampoParametro(string nome, IEnumerable<string> valoresIniciais)
        {
            Name = nome;
            foreach (string valor in valoresIniciais)
            {
                this.valoresIniciais.Add(new ParameterFieldDiscreteValue { Value = valor });
            }
        }

        public string Name { get; private set; }

        public IReadOnlyList<ParameterFieldDiscreteValue> InitialValues
        {
            get { return valoresIniciais.AsReadOnly(); }
        }
    }

    public class DefinicaoDadosCliente
    {
        private readonly IList<ISCRParameterField> camposParametro;

        internal DefinicaoDadosCliente(IList<ISCRParameterField> camposParametro)
        {
            this.camposParametro = camposParametro;
        }

        /// <summary>Os parâmetros do relatório principal, na ordem do arquivo.</summary>
        public IReadOnlyList<ISCRParameterField> ParameterFields
        {
            get { return new List<ISCRParameterField>(camposParametro).AsReadOnly(); }
        }
    }
}
