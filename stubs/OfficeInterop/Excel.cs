// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly; not served here, and it drives
// an installed Excel, which does not exist here). Written from its only caller, BLL Renleren.exportWorkbookToPdf.
// The real types are COM interfaces with coclasses; here they are plain classes, so "new Application()" compiles.
// Workbooks.Open always throws NotSupportedException: no workbook can be opened without Excel.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    /// <summary>A aplicação Excel: só guarda as opções e a coleção de pastas de trabalho.</summary>
    public class Application
    {
        private readonly Workbooks pastasTrabalho = new Workbooks();

        public bool ScreenUpdating { get; set; }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return pastasTrabalho; }
        }

        public Application()
        {
            ScreenUpdating = true;
            DisplayAlerts = true;
        }

        /// <summary>Encerra a aplicação: aqui não há processo do Excel a encerrar.</summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        internal Workbooks()
        {
        }

        /// <summary>
        /// Abriria o arquivo nomeArquivo; os outros 14 argumentos são os opcionais do Excel (UpdateLinks, ReadOnly,
        /// Format, Password, WriteResPassword, IgnoreReadOnlyRecommended, Origin, Delimiter, Editable, Notify,
        /// Converter, AddToMru, Local, CorruptLoad), passados como Missing.Value. Sem Excel, sempre falha.
        /// </summary>
        public Workbook Open(string nomeArquivo, object atualizarVinculos, object somenteLeitura, object formato,
            object senha, object senhaEscrita, object ignorarSomenteLeituraRecomendado, object origem,
            object delimitador, object editavel, object notificar, object conversor, object adicionarRecentes,
            object local, object recuperarCorrompido)
        {
            throw new NotSupportedException("Excel não disponível neste ambiente");
        }
    }

    /// <summary>Uma pasta de trabalho; não há como obter uma aqui (Workbooks.Open falha).</summary>
    public class Workbook
    {
        internal Workbook()
        {
        }

        public void ExportAsFixedFormat(XlFixedFormatType tipo, object nomeArquivo)
        {
            throw new NotSupportedException("Excel não disponível neste ambiente");
        }

        public void Close()
        {
        }
    }
}
