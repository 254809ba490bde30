// Stand-in for SAP Crystal Reports for .NET (not served here): namespace CrystalDecisions.Shared, only the types
// and members BLL RPT/Imprimir.cs and BLL/RPT/RPT.cs use. Plain state: every option keeps what is set.

namespace CrystalDecisions.Shared
{
    /// <summary>Formatos de exportação; a substituta só gera estes dois (os números são os do Crystal).</summary>
    public enum ExportFormatType
    {
        PortableDocFormat = 5,
        CharacterSeparatedValues = 10
    }

    /// <summary>Destinos de exportação; só arquivo em disco. O valor 0 (padrão) quer dizer "não informado".</summary>
    public enum ExportDestinationType
    {
        DiskFile = 1
    }

    public enum CsvExportMode
    {
        Standard = 0
    }

    public enum CsvExportSectionsOption
    {
        ExportIsolated = 0
    }

    /// <summary>
    /// Orientação do papel. O código grava aqui também os números da coluna relatorio.orientacao
    /// (1 retrato, 2 paisagem, como no Crystal); a substituta só guarda o valor.
    /// </summary>
    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0
    }

    /// <summary>
    /// Tamanho do papel: o código só converte números para cá (os tipos de papel do Windows, como
    /// System.Drawing.Printing.PaperKind); a substituta só guarda o valor.
    /// </summary>
    public enum PaperSize
    {
    }

    /// <summary>
    /// Tipo de valor de um parâmetro, gravado como número em relatorioupload_parametro.tipoparametro. Os números
    /// são os do Crystal; o arquivo de relatório da substituta informa o número (4, texto, quando não informa).
    /// </summary>
    public enum ParameterValueKind
    {
        StringParameter = 4
    }

    /// <summary>Um valor discreto de parâmetro (as opções de um parâmetro, DefaultValues).</summary>
    public class ParameterDiscreteValue
    {
        public object Value { get; set; }
    }

    /// <summary>Uma conexão de fonte de dados do relatório (ReportDocument.DataSourceConnections).</summary>
    public interface IConnectionInfo
    {
        string ServerName { get; set; }

        string DatabaseName { get; set; }

        string UserID { get; set; }

        string Password { get; set; }

        void SetConnection(string servidor, string banco, string usuario, string senha);
    }

    /// <summary>A conexão que a substituta dá a cada relatório carregado: só guarda o que se define.</summary>
    internal sealed class ConexaoFonteDados : IConnectionInfo
    {
        public string ServerName { get; set; }

        public string DatabaseName { get; set; }

        public string UserID { get; set; }

        public string Password { get; set; }

        public void SetConnection(string servidor, string banco, string usuario, string senha)
        {
            ServerName = servidor;
            DatabaseName = banco;
            UserID = usuario;
            Password = senha;
        }
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }

        public ExportFormatType ExportFormatType { get; set; }

        public OpcoesFormatoExportacao ExportFormatOptions { get; set; }

        public OpcoesDestinoExportacao ExportDestinationOptions { get; set; }
    }

    /// <summary>Base das opções de formato (ExportOptions.ExportFormatOptions).</summary>
    public abstract class OpcoesFormatoExportacao
    {
    }

    /// <summary>Base das opções de destino (ExportOptions.ExportDestinationOptions).</summary>
    public abstract class OpcoesDestinoExportacao
    {
    }

    /// <summary>
    /// Opções do CSV: cada valor vai entre Delimiter (vazio: sem aspas; o Delimiter dentro do valor é dobrado) e os
    /// valores são separados por SeparatorText. Padrões: aspas e vírgula.
    /// </summary>
    public class CharacterSeparatedValuesFormatOptions : OpcoesFormatoExportacao
    {
        public string Delimiter { get; set; }

        public string SeparatorText { get; set; }

        public CsvExportMode ExportMode { get; set; }

        public CsvExportSectionsOption ReportSectionsOption { get; set; }

        public CsvExportSectionsOption GroupSectionsOption { get; set; }

        public CharacterSeparatedValuesFormatOptions()
        {
            Delimiter = "\"";
            SeparatorText = ",";
            ExportMode = CsvExportMode.Standard;
            ReportSectionsOption = CsvExportSectionsOption.ExportIsolated;
            GroupSectionsOption = CsvExportSectionsOption.ExportIsolated;
        }
    }

    public class DiskFileDestinationOptions : OpcoesDestinoExportacao
    {
        public string DiskFileName { get; set; }
    }
}
