/*
 * Turns export configuration into file names and parameter name/value pairs for exporters that
 * subclass Exportacao and supply gerarArquivo and regerarArquivo. The core step is atribuiValor.
 * It formats date-typed values, expands brace tokens such as {DD}, {GRUPO} or {SEQUENCIACLIENTE}
 * from the document's fields and a reference time, and returns one ArquivoExportacaoParametro.
 * atribuiValorParametros and trataParametroDestino both pass their configured rows through it in
 * id order: the first collects them into an ArquivoExportacao, the second into a list loaded from
 * the destination repository. trataNomeArquivo expands the same tokens in a file name template.
 * atribuiValorParametrosRegeracao copies stored values without any expansion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Model.Arquivo;

namespace BLL.Service.ElleRexDocumento
{
    public abstract class Exportacao
    {
        /// <summary>
        /// Implemented by each concrete exporter to produce the file for one schedule entry; the
        /// helpers below are the shared means for building its name and parameters.
        /// </summary>
        public abstract ArquivoExportacao gerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, String nomeArquivo, Boolean ishorarioNaoExecutado, DateTime? datahora);
        /// <summary>
        /// Implemented by each concrete exporter to rebuild a file from a recorded destination
        /// status rather than from the live configuration.
        /// </summary>
        public abstract ArquivoExportacao regerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus);

        /// <summary>
        /// Resolves every schedule parameter through atribuiValor using the document's grouping and
        /// sequence fields, so tokens in a value are expanded with the same reference time and lot
        /// number for the whole file.
        /// </summary>
        public ArquivoExportacao atribuiValorParametros(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, List<Model.ExportacaoDocumentoHorarioParametro> exportacaoDocumentoHorarioParametroList, string nomeArquivo, long sequenciaLote, DateTime? dataHoraExecucao)
        {
            var arquivoExportacao = new ArquivoExportacao();

            // Position counter written to each entry; it starts at 1 for the first parameter after
            // sorting.
            Int32 ordem = 0;

            try
            {
                // A null list yields an ArquivoExportacao with no parameters and erro left unset,
                // not a failure.
                if (exportacaoDocumentoHorarioParametroList != null)
                {
                    // Sorting by id makes the parameter order, and therefore ordem, stable across
                    // runs regardless of how the list was loaded.
                    foreach (Model.ExportacaoDocumentoHorarioParametro exportacaoDocumentoHorarioParametro in exportacaoDocumentoHorarioParametroList.OrderBy(x => x.id))
                    {
                        ordem++;
                        ArquivoExportacaoParametro arquivoExportacaoParametro = atribuiValor(
                            exportacaoDocumento.grupo,
                            exportacaoDocumento.empresa,
                            exportacaoDocumento.filial,
                            exportacaoDocumento.unidade,
                            exportacaoDocumento.sequenciaCliente,
                            exportacaoDocumento.sequenciaArquivo,
                            exportacaoDocumento.sequenciaInicialCliente,
                            exportacaoDocumento.cnpjCpfCodigo,
                            exportacaoDocumentoHorarioParametro.nomeParametro,
                            exportacaoDocumentoHorarioParametro.valorParametro,
                            nomeArquivo,
                            exportacaoDocumentoHorarioParametro.tipoParametro,
                            exportacaoDocumentoHorarioParametro.tipoData,
                            exportacaoDocumentoHorarioParametro.quantidadeDias,
                            exportacaoDocumentoHorarioParametro.mascaraData,
                            sequenciaLote,
                            dataHoraExecucao);
                        arquivoExportacaoParametro.ordem = ordem;
                        arquivoExportacao.parametros.Add(arquivoExportacaoParametro);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from atribuiValor, for example a date mask without two slashes,
                // lands here. Entries added before the failing one stay in parametros, so callers
                // must check erro rather than the list length.
                Logger.Logger.error((this.ToString()), ex);
                arquivoExportacao.erro = true;
                arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + ex.Message;
            }

            return arquivoExportacao;
        }

        /// <summary>
        /// Rebuilds the parameter list from previously stored name/value pairs, keeping the same id
        /// ordering and 1-based ordem as atribuiValorParametros so a regenerated file lists
        /// parameters in the same sequence.
        /// </summary>
        public ArquivoExportacao atribuiValorParametrosRegeracao(List<Model.ExportacaoDocumentoDestinoHorarioStatusParametro> exportacaoDocumentoHorarioParametroList)
        {
            var arquivoExportacao = new ArquivoExportacao();

            Int32 ordem = 0;

            try
            {
                if (exportacaoDocumentoHorarioParametroList != null)
                {
                    foreach (Model.ExportacaoDocumentoDestinoHorarioStatusParametro exportacaoDocumentoHorarioParametro in exportacaoDocumentoHorarioParametroList.OrderBy(x => x.id))
                    {
                        ordem++;
                        // Stored values are taken literally; no token expansion or date formatting
                        // happens here, so tokens in a stored value reach the file unchanged.
                        ArquivoExportacaoParametro arquivoExportacaoParametro = new ArquivoExportacaoParametro(exportacaoDocumentoHorarioParametro.nome,
                            exportacaoDocumentoHorarioParametro.valor);
                        
                        arquivoExportacaoParametro.ordem = ordem;
                        arquivoExportacao.parametros.Add(arquivoExportacaoParametro);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same error contract as atribuiValorParametros: log, set erro and return whatever
                // was collected so far.
                Logger.Logger.error((this.ToString()), ex);
                arquivoExportacao.erro = true;
                arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + ex.Message;
            }

            return arquivoExportacao;
        }

        /// <summary>
        /// Expands tokens in a file name template. It uses the same token set as atribuiValor, but
        /// applies it to the raw text without uppercasing it first.
        /// </summary>
        public String trataNomeArquivo(Model.ExportacaoDocumento exportacaoDocumento, String texto, DateTime? dataHoraExecucao)
        {
            // All date and time tokens read this single value, so a name never mixes two clock
            // readings; the current time is used only when no execution time is given.
            var dataHoraReferencia = dataHoraExecucao ?? DateTime.Now;

            if (String.IsNullOrEmpty(texto))
            {
                texto = string.Empty;
            }

            String valorParametro = texto;

            // Empty and whitespace-only templates both fail this test and fall through to the
            // generated default name below.
            if (!String.IsNullOrEmpty(valorParametro) && !String.IsNullOrWhiteSpace(valorParametro))
            {

                // DATA
                valorParametro = Regex.Replace(valorParametro, "{DD}", Convert.ToString(dataHoraReferencia.Day).PadLeft(2, '0'), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{MM}", Convert.ToString(dataHoraReferencia.Month).PadLeft(2, '0'), RegexOptions.IgnoreCase);
                // {AA} keeps the last two digits of the four-digit year. It cannot match inside
                // {AAAA} because the closing brace must follow the second A directly, so the order
                // of these two replacements does not matter.
                valorParametro = Regex.Replace(valorParametro, "{AA}", Convert.ToString(dataHoraReferencia.Year).PadLeft(4, '0').Substring(2, 2), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{AAAA}", Convert.ToString(dataHoraReferencia.Year).PadLeft(4, '0'), RegexOptions.IgnoreCase);

                // HORARIO
                valorParametro = Regex.Replace(valorParametro, "{HH}", Convert.ToString(dataHoraReferencia.Hour).PadLeft(2, '0'), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{MI}", Convert.ToString(dataHoraReferencia.Minute).PadLeft(2, '0'), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{SS}", Convert.ToString(dataHoraReferencia.Second).PadLeft(2, '0'), RegexOptions.IgnoreCase);

                // The user token always becomes the fixed text SERVICO.
                valorParametro = Regex.Replace(valorParametro, "{G_USUARIO}", "SERVICO", RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{GRUPO}", exportacaoDocumento.grupo.ToString(), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{EMPRESA}", exportacaoDocumento.empresa.ToString(), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{FILIAL}", exportacaoDocumento.filial.ToString(), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{UNIDADE}", exportacaoDocumento.unidade.ToString(), RegexOptions.IgnoreCase);
                // {SEQUENCIA} needs a brace right after the A, so it leaves {SEQUENCIAARQUIVO} and
                // {SEQUENCIACLIENTE} untouched for their own replacements.
                valorParametro = Regex.Replace(valorParametro, "{SEQUENCIA}", exportacaoDocumento.sequenciaCliente.ToString(), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{SEQUENCIAARQUIVO}", exportacaoDocumento.sequenciaArquivo.ToString(), RegexOptions.IgnoreCase);
                valorParametro = Regex.Replace(valorParametro, "{CNPJCPFCODIGO}", exportacaoDocumento.cnpjCpfCodigo, RegexOptions.IgnoreCase);

                // The client sequence is computed only when the token is present, matched
                // case-insensitively through ToUpper.
                if (valorParametro.ToUpper().Contains("{SEQUENCIACLIENTE}"))
                {
                    // A null starting value counts as 0, so the result is sequenciaArquivo minus
                    // one. For example, sequenciaArquivo 1 with no starting value gives 0.
                    var sequenciaSomada = exportacaoDocumento.sequenciaArquivo + (exportacaoDocumento.sequenciaInicialCliente ?? 0);
                    var sequenciaTemp = (sequenciaSomada) - 1;
                    
                    // Negative results are clamped to 0, so a zero or negative sum still yields
                    // 0000.
                    if (sequenciaTemp < 0)
                    {
                        sequenciaTemp = 0;
                    }

                    // Values above 9999 wrap by subtracting whole multiples of 9999. Tracing
                    // 10004: 10004 / 9999 is 1 under integer division, leaving 5, written as 0005.
                    // Exactly 9999 stays 9999, and 19998 drops to 0.
                    if (sequenciaTemp > 9999)
                    {
                        var multiplicador = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(sequenciaTemp / 9999))) * 9999;
                        sequenciaTemp = sequenciaTemp - multiplicador;
                    }
                    
                    // PadLeft keeps at least four digits, so 5 becomes 0005.
                    valorParametro = Regex.Replace(valorParametro, "{SEQUENCIACLIENTE}", Convert.ToString(sequenciaTemp).PadLeft(4, '0'), RegexOptions.IgnoreCase);
                }
            }
            else
            {
                // Default name built from identifiers only. For example, id 5, grupo 1, empresa 2
                // and sequenciaArquivo 30 give COD5G1E2SA30.
                return "COD" + exportacaoDocumento.id + "G" + exportacaoDocumento.grupo + "E" + exportacaoDocumento.empresa + "SA" + exportacaoDocumento.sequenciaArquivo;
            }

            return valorParametro;
        }

        /// <summary>
        /// Loads the destination's parameters from the repository and resolves each through
        /// atribuiValor. Unlike atribuiValorParametros, this method has no try/catch, so repository
        /// or formatting exceptions propagate to the caller.
        /// </summary>
        public List<ExportacaoArquivoParametro> trataParametroDestino(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoDestino exportacaoDocumentoDestino, ArquivoExportacao arquivoExportacao, string nomeArquivo, DateTime? dataHoraExecucao)
        {
            DAL.Repositorio.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametroDAL = new DAL.Repositorio.ExportacaoDocumentoDestinoParametro();

            List<ExportacaoArquivoParametro> lstExportacaoArquivoParametro = new List<ExportacaoArquivoParametro>();
            // A null result leaves the returned list empty.
            var exportacaoDocumentoDestinoParametroList = exportacaoDocumentoDestinoParametroDAL.buscarTodosPorDestino(exportacaoDocumentoDestino.id);

            if (exportacaoDocumentoDestinoParametroList != null)
            {
                foreach (Model.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametro in exportacaoDocumentoDestinoParametroList.OrderBy(x => x.id))
                {
                    Model.Arquivo.ExportacaoArquivoParametro exportacaoArquivoParametro = new Model.Arquivo.ExportacaoArquivoParametro();
                    // The lot number for {SEQUENCIALOTE} comes from
                    // arquivoExportacao.idLoteExportacaoEDI, so that field must already be set
                    // before this method is called.
                    ArquivoExportacaoParametro arquivoExportacaoParametro = atribuiValor(
                        exportacaoDocumento.grupo,
                        exportacaoDocumento.empresa,
                        exportacaoDocumento.filial,
                        exportacaoDocumento.unidade,
                        exportacaoDocumento.sequenciaCliente,
                        exportacaoDocumento.sequenciaArquivo,
                        exportacaoDocumento.sequenciaInicialCliente,
                        exportacaoDocumento.cnpjCpfCodigo,
                        exportacaoDocumentoDestinoParametro.nomeParametro,
                        exportacaoDocumentoDestinoParametro.valorParametro,
                        nomeArquivo,
                        exportacaoDocumentoDestinoParametro.tipoParametro,
                        exportacaoDocumentoDestinoParametro.tipoData,
                        exportacaoDocumentoDestinoParametro.quantidadeDias,
                        exportacaoDocumentoDestinoParametro.mascaraData,
                        arquivoExportacao.idLoteExportacaoEDI,
                        dataHoraExecucao);
                    exportacaoArquivoParametro.nome = arquivoExportacaoParametro.nome;
                    exportacaoArquivoParametro.valor = arquivoExportacaoParametro.valor;
                    // The sending type comes from tipoParametroEnvio, a separate field from the
                    // tipoParametro that drove value formatting above.
                    exportacaoArquivoParametro.tipo = (TipoParametro)exportacaoDocumentoDestinoParametro.tipoParametroEnvio;
                    lstExportacaoArquivoParametro.Add(exportacaoArquivoParametro);
                }
            }

            return lstExportacaoArquivoParametro;
        }

        /// <summary>
        /// Produces one resolved parameter in four steps. It adjusts the name, formats date and
        /// date-time types, substitutes whole-value tokens for lot number or file name, and then
        /// expands inline tokens. It returns the value with its original casing when no expansion
        /// changed it.
        /// </summary>
        public ArquivoExportacaoParametro atribuiValor(int grupo, int empresa, int filial, int unidade, int sequenciaCliente, long sequenciaArquivo, int? sequenciaInicialCliente, string cnpjCpfCodigo, string nomeParametro, string valorParametro, string nomeArquivo, int? tipoParametro, int? tipoData, int? quantidadeDias, string mascaraData, long? sequenciaLote, DateTime? dataHoraExecucao)
        {
            string nomeParametroString = "";
            string valorParametroString = "";
            // Single reference instant for every date rule and token in this call.
            var dataHoraReferencia = dataHoraExecucao ?? DateTime.Now;

            if (valorParametro == null)
            {
                // A null value is treated as empty so the ToUpper and Equals calls below cannot
                // meet null.
                valorParametro = string.Empty;
            }

            if (this is Renleren)
            {
                // For Renleren instances the name carries exactly one leading underscore: "X"
                // becomes "_X" and "_X" is left as is.
                nomeParametroString = nomeParametro.StartsWith("_") ? nomeParametro : "_" + nomeParametro;
            }
            else
            {
                nomeParametroString = nomeParametro;
            }

            switch (tipoParametro)
            {
                case 1:
                    valorParametroString = valorParametro;
                    break;
                case 2:
                    valorParametroString = valorParametro;
                    break;
                case 3:
                    if (valorParametro.ToUpper().Equals("TRUE") || valorParametro.Equals("1"))
                    {
                        valorParametroString = "TRUE";
                    }
                    else
                    {
                        valorParametroString = "FALSE";
                    }

                    break;
                // Date type: the formatted yyyy-MM-dd result replaces valorParametro after the
                // switch, so later token checks see the date text.
                case 4:
                    // Offset mode adds quantidadeDias to the reference date; quantidadeDias must
                    // be non-null here, since .Value on a null nullable throws
                    // InvalidOperationException.
                    if (tipoData == 1)
                    {
                        valorParametroString = dataHoraReferencia.AddDays(quantidadeDias.Value).ToString("yyyy-MM-dd");
                    }
                    else if (tipoData == 2)
                    {
                        if (String.IsNullOrEmpty(mascaraData))
                        {
                            valorParametroString = dataHoraReferencia.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            DateTime data;
                            // A mask that parses as a date under the current culture is used as a
                            // fixed date, reformatted to yyyy-MM-dd.
                            if (DateTime.TryParse(mascaraData, out data))
                            {
                                valorParametroString = DateTime.Parse(mascaraData).ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                // Otherwise the mask is read as three slash-separated parts: day,
                                // month, year. Parts starting with + or - are offsets from the
                                // reference. With mask +5/-1/0 the reference moves back one month
                                // and then forward five days, and the unsigned year part leaves
                                // the year unchanged.
                                var alteracaoData = dataHoraReferencia;
                                // The mask needs at least two slashes and non-empty parts; fewer
                                // parts throw when indexing, and an empty part throws on
                                // Substring(0, 1).
                                var ultimoCaracter = mascaraData.Split('/')[2].Substring(0, mascaraData.Split('/')[2].Length);
                                var caracterDoMeio = mascaraData.Split('/')[1];
                                var primeiroCaracter = mascaraData.Split('/')[0];

                                // Offsets are applied years first, then months, then days. The
                                // order matters because AddMonths clamps the day to the target
                                // month's length before the day offset is added.
                                if (new List<string> { "+", "-" }.Contains(ultimoCaracter.Substring(0, 1)))
                                {
                                    // Convert.ToInt32 accepts the leading sign, so +2 adds two
                                    // years and -2 subtracts two.
                                    alteracaoData = alteracaoData.AddYears(Convert.ToInt32(ultimoCaracter.Substring(0, ultimoCaracter.Length)));
                                }

                                if (new List<string> { "+", "-" }.Contains(caracterDoMeio.Substring(0, 1)))
                                {
                                    alteracaoData = alteracaoData.AddMonths(Convert.ToInt32(caracterDoMeio.Substring(0, caracterDoMeio.Length)));
                                }

                                if (new List<string> { "+", "-" }.Contains(primeiroCaracter.Substring(0, 1)))
                                {
                                    alteracaoData = alteracaoData.AddDays(Convert.ToInt32(primeiroCaracter.Substring(0, primeiroCaracter.Length)));
                                }

                                if (!new List<string> { "+", "-" }.Contains(ultimoCaracter.Substring(0, 1)) && !new List<string> { "+", "-" }.Contains(caracterDoMeio.Substring(0, 1)) && !new List<string> { "+", "-" }.Contains(primeiroCaracter.Substring(0, 1)))
                                {
                                    valorParametroString = DateTime.Parse(mascaraData).ToString("yyyy-MM-dd");
                                }
                                else
                                {
                                    valorParametroString = alteracaoData.ToString("yyyy-MM-dd");
                                }
                            }
                        }
                    }
                    else if (tipoData == 3)
                    {
                        // First day of the reference month.
                        valorParametroString = new DateTime(dataHoraReferencia.Year, dataHoraReferencia.Month, 1).ToString("yyyy-MM-dd");
                    }
                    else if (tipoData == 4)
                    {
                        // Last day of the reference month, found as the first day of the next
                        // month minus one day, which handles 28-, 29-, 30- and 31-day months
                        // alike.
                        valorParametroString = new DateTime(dataHoraReferencia.Year, dataHoraReferencia.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }

                    // For any tipoData not handled above, valorParametroString is still empty, so
                    // the value becomes an empty string.
                    valorParametro = valorParametroString;
                    break;
                case 5:
                    valorParametroString = valorParametro;
                    break;
                case 6:
                    valorParametroString = valorParametro;
                    break;
                // Date-time type with the same rules as type 4 but formatted as yyyy-MM-dd HH:mm;
                // month start and month end are not offered here.
                case 7:
                    // Every tipoData other than 1, including null, goes to the mask path below.
                    if (tipoData == 1)
                    {
                        valorParametroString = dataHoraReferencia.AddDays(quantidadeDias.Value).ToString("yyyy-MM-dd HH:mm");
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(mascaraData))
                        {
                            valorParametroString = dataHoraReferencia.ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            DateTime data;
                            // As in type 4, a mask that parses directly is used as a fixed
                            // date-time.
                            if (DateTime.TryParse(mascaraData, out data))
                            {
                                valorParametroString = DateTime.Parse(mascaraData).ToString("yyyy-MM-dd HH:mm");
                            }
                            else
                            {
                                // Same day/month/year offset parsing as type 4, applied in the
                                // same order, only with the time-of-day format on output.
                                var alteracaoData = dataHoraReferencia;
                                var ultimoCaracter = mascaraData.Split('/')[2].Substring(0, mascaraData.Split('/')[2].Length);
                                var caracterDoMeio = mascaraData.Split('/')[1];
                                var primeiroCaracter = mascaraData.Split('/')[0];

                                if (new List<string> { "+", "-" }.Contains(ultimoCaracter.Substring(0, 1)))
                                {
                                    alteracaoData = alteracaoData.AddYears(Convert.ToInt32(ultimoCaracter.Substring(0, ultimoCaracter.Length)));
                                }

                                if (new List<string> { "+", "-" }.Contains(caracterDoMeio.Substring(0, 1)))
                                {
                                    alteracaoData = alteracaoData.AddMonths(Convert.ToInt32(caracterDoMeio.Substring(0, caracterDoMeio.Length)));
                                }

                                if (new List<string> { "+", "-" }.Contains(primeiroCaracter.Substring(0, 1)))
                                {
                                    alteracaoData = alteracaoData.AddDays(Convert.ToInt32(primeiroCaracter.Substring(0, primeiroCaracter.Length)));
                                }

                                if (!new List<string> { "+", "-" }.Contains(ultimoCaracter.Substring(0, 1)) && !new List<string> { "+", "-" }.Contains(caracterDoMeio.Substring(0, 1)) && !new List<string> { "+", "-" }.Contains(primeiroCaracter.Substring(0, 1)))
                                {
                                    valorParametroString = DateTime.Parse(mascaraData).ToString("yyyy-MM-dd HH:mm");
                                }
                                else
                                {
                                    valorParametroString = alteracaoData.ToString("yyyy-MM-dd HH:mm");
                                }
                            }
                        }
                    }

                    // Writes the formatted date-time back so the steps after the switch see it.
                    valorParametro = valorParametroString;
                    break;
            }

            // The lot and file name tokens are honoured only when they form the whole value,
            // compared case-insensitively; a null lot number gives an empty string.
            if (valorParametro.ToUpper().Equals("{SEQUENCIALOTE}"))
            {
                valorParametroString = sequenciaLote.ToString();
            }
            else if (valorParametro.ToUpper().Equals("{NOMEARQUIVO}"))
            {
                valorParametroString = nomeArquivo;
            }
            else
            {
                // Other values are uppercased before expansion. The original casing is restored
                // further down when no token changed them.
                valorParametroString = valorParametro.ToUpper();
            }

            // DATA
            valorParametroString = Regex.Replace(valorParametroString, "{DD}", Convert.ToString(dataHoraReferencia.Day).PadLeft(2, '0'), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{MM}", Convert.ToString(dataHoraReferencia.Month).PadLeft(2, '0'), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{AA}", Convert.ToString(dataHoraReferencia.Year).PadLeft(4, '0').Substring(2, 2), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{AAAA}", Convert.ToString(dataHoraReferencia.Year).PadLeft(4, '0'), RegexOptions.IgnoreCase);

            // HORARIO
            valorParametroString = Regex.Replace(valorParametroString, "{HH}", Convert.ToString(dataHoraReferencia.Hour).PadLeft(2, '0'), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{MI}", Convert.ToString(dataHoraReferencia.Minute).PadLeft(2, '0'), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{SS}", Convert.ToString(dataHoraReferencia.Second).PadLeft(2, '0'), RegexOptions.IgnoreCase);

            valorParametroString = Regex.Replace(valorParametroString, "{G_USUARIO}", "SERVICO", RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{GRUPO}", grupo.ToString(), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{EMPRESA}", empresa.ToString(), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{FILIAL}", filial.ToString(), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{UNIDADE}", unidade.ToString(), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{SEQUENCIA}", sequenciaCliente.ToString(), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{SEQUENCIAARQUIVO}", sequenciaArquivo.ToString(), RegexOptions.IgnoreCase);
            valorParametroString = Regex.Replace(valorParametroString, "{CNPJCPFCODIGO}", cnpjCpfCodigo, RegexOptions.IgnoreCase);

            // The presence check reads valorParametro, the value before expansion, using the same
            // wrap-at-9999 arithmetic as trataNomeArquivo. For example, sequenciaArquivo 3 with
            // starting value 2 gives 4, written as 0004.
            if (valorParametro.ToUpper().Contains("{SEQUENCIACLIENTE}"))
            {
                var aux = sequenciaInicialCliente ?? 0;

                var sequenciaSomada = sequenciaArquivo + aux;
                var sequenciaTemp = (sequenciaSomada) - 1;

                if (sequenciaTemp < 0)
                {
                    sequenciaTemp = 0;
                }

                if (sequenciaTemp > 9999)
                {
                    var multiplicador = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(sequenciaTemp / 9999))) * 9999;
                    sequenciaTemp = sequenciaTemp - multiplicador;
                }

                valorParametroString = Regex.Replace(valorParametroString, "{SEQUENCIACLIENTE}", Convert.ToString(sequenciaTemp).PadLeft(4, '0'), RegexOptions.IgnoreCase);
            }

            // If nothing was substituted, the result equals the uppercased input and the original
            // text is returned: abc stays abc. Once any token is expanded, the uppercase result is
            // kept, so {dd}x becomes the day digits followed by X.
            if (valorParametroString.Equals(valorParametro?.ToUpper()))
            {
                valorParametroString = valorParametro;
            }

            ArquivoExportacaoParametro arquivoExportacaoParametro = new ArquivoExportacaoParametro(nomeParametroString, valorParametroString);
            // Every resolved name/value pair is written to the debug log before being returned.
            Logger.Logger.debug(this.ToString(), arquivoExportacaoParametro.ToString(), "");

            return arquivoExportacaoParametro;
        }


    }
}
