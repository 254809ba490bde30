/*
 * Loads the records of a layout-driven EDI text file into a list of objects of a caller-chosen
 * type, taking the layout from the database. CarregaDados opens a transaction, loads the EDI type,
 * its record kinds and the field-to-property mappings, opens the file and hands off to
 * CarregaDado. CarregaDado reads through a one-line buffer shared with GetLine and
 * GetIdentificadoRegistro, matches each line to a record kind and lets CreateType cut, convert and
 * assign each mapped field into child objects found through reflection. DETALHE lines set the
 * template copied into later instances, and MOVIMENTO lines add the finished instance to the
 * result list. CarregaDados must run first, since it sets the reader, layout and lists every other
 * method relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using Model.Enums;
using DAL;
using DAL.Repositorio.Base;
using Model;
using Util;

namespace BLL.JalriVan
{
    using EdiTipo = Model.EdiTipo;
    using EdiTipoRegistro = Model.EdiTipoRegistro;
    /// <summary>
    /// Holds one field value already parsed from the current line, keyed by record sequence id and
    /// field number, so a field mapped to several properties is parsed only once.
    /// </summary>
    class DadosRegistro
    {
        /// <summary>
        /// Matched against ImportacaoEdiCampoTabela.ediTipoRegistro, and registroCampo against
        /// sequenciaCampo_id, when looking up a stored value.
        /// </summary>
        public long registro { get; set; }
        public long registroCampo { get; set; }
        public string valor { get; set; }
    }

    public class CarregaDadosPreDocumento
    {
        /// <summary>
        /// Opened in CarregaDados and read only through GetLine.
        /// </summary>
        private StreamReader arquivo;
        private string nomeArquivo;
        /// <summary>
        /// One-line lookahead buffer: GetLine fills it only when it is null, and code that has
        /// finished with a line sets it back to null so the next GetLine reads a new one; it stays
        /// null at end of file.
        /// </summary>
        private string linhaCorrente;
        private Type classe;
        private EdiTipo edi;
        private List<EdiTipoRegistro> listaRegistro;
        private List<ImportacaoEdiCampoTabela> listaRegistroCampoTabela;
        /// <summary>
        /// Collects messages for mandatory fields left empty; it stays null while there are none,
        /// and CarregaDados checks that null after parsing.
        /// </summary>
        private StringBuilder strErroCarregaDados;
        /// <summary>
        /// Template for new result instances, set from the last DETALHE line; while it is null, new
        /// instances are created empty.
        /// </summary>
        private Object instanciaBase;
        /// <summary>
        /// Counted once per pass of the read loop in CarregaDado and used only in error messages;
        /// like instanciaBase and strErroCarregaDados it is not reset by CarregaDados, so a second
        /// call on the same instance starts from the values left by the first.
        /// </summary>
        private int numeroLinha;
        /// <summary>
        /// Cleared after each matched record, so lookups here only see values from the line being
        /// processed.
        /// </summary>
        private List<DadosRegistro> dadosRegistroList = new List<DadosRegistro>();


        /// <summary>
        /// Only stores the target element type and file path; nothing is opened or read until
        /// CarregaDados.
        /// </summary>
        public CarregaDadosPreDocumento(Type classe, string nomeArquivo)
        {
            this.classe = classe;
            this.nomeArquivo = nomeArquivo;
        }

        /// <summary>
        /// Returns a List of the constructor's type, boxed as Object; grupo, empresa and codigo
        /// select the EDI layout, and filial and unidade are not read here.
        /// </summary>
        public Object CarregaDados(int grupo, int empresa, int filial, int unidade, int codigo)
        {
            // The result list is created before the transaction, so it exists even if loading
            // fails, but it is only returned when no exception escapes.
            var lista = CriaList(classe);
            using (ITransacao transacao = new Transacao().begin())
            {
                try
                {
                    // Loads the EDI type, whose estruturaDados picks delimited or fixed-width
                    // parsing and whose delimitadorValores gives the separator.
                    edi = ((Repositorio<EdiTipo>)new DAL.Repositorio.EdiTipo(transacao)).get(grupo, empresa, codigo);
                    // The separator is later split into characters for string.Split, so the word
                    // TAB has to become a real tab character; left as is, a line would be split on
                    // T, A and B.
                    if (edi.delimitadorValores == "TAB")
                    {
                        edi.delimitadorValores = "\t"; //Esta deve ser de acordo com o passado no EDI 
                    }
                    arquivo = new StreamReader(nomeArquivo);
                    Logger.Logger.debug(this.ToString(), "Arquivo: " + nomeArquivo);
                    DAL.Repositorio.EdiTipoRegistro registroBll = new DAL.Repositorio.EdiTipoRegistro(transacao);
                    DAL.Repositorio.ImportacaoEdiCampoTabela registroCampoTabelaBll = new DAL.Repositorio.ImportacaoEdiCampoTabela(transacao);
                    // Record kinds of the layout; each carries its fields in
                    // ediTipoRegistroCampo_sequencia, which GetIdentificadoRegistro and
                    // CarregaDado both walk.
                    listaRegistro = registroBll.registroEdi(grupo, empresa, codigo);
                    // Mappings from a record's field number to a property name (campoNome) on a
                    // collection property (tabelaNome) of the target type.
                    listaRegistroCampoTabela = registroCampoTabelaBll.camposTabelaRegistro(grupo, empresa, codigo, 1);

                    // Starts with no instance, so CarregaDado builds the first one itself; pai is
                    // the result list.
                    CarregaDado(edi.estruturaDados, edi.delimitadorValores, lista, null);
                    // Empty mandatory fields are only collected while parsing, so the whole file
                    // is read and every missing field is reported together in one exception here.
                    if (strErroCarregaDados != null)
                    {
                        throw new CarregaDadosException("Erro ao carregar os dados" + strErroCarregaDados.ToString());
                    }
                }
                catch (Exception eee)
                {
                    // Every failure rolls back and rethrows, so the commit below is reached only
                    // when the whole file loaded without error.
                    transacao.rollback();
                    if (eee is CarregaDadosException)
                    {
                        throw eee;
                    }
                    // Any other error, including reflection and I/O errors, is wrapped so callers
                    // only see CarregaDadosException.
                    throw new CarregaDadosException("Erro ao carregar os dados", eee);
                }
                finally
                {
                    if (arquivo != null)
                    {
                        // Runs on success and failure alike, so the file handle is released before
                        // commit or rollback finishes.
                        arquivo.Close();
                    }
                }

                transacao.commit();
            }

            return lista;
        }

        /// <summary>
        /// Reads until GetLine returns null, filling instancia and adding finished instances to
        /// pai; the return value is always null, so its result is reached only through pai.
        /// </summary>
        private string CarregaDado(int? estruturaCampo, string delimitador, Object pai, Object instancia)
        {
            try
            {

                if (instancia == null)
                {
                    if (instanciaBase != null)
                    {
                        instancia = CopiaObjeto(instanciaBase);
                    }
                    else
                    {
                        // The element type is taken from pai's generic argument, so pai must be a
                        // generic list and the element type needs a parameterless constructor.
                        instancia = Activator.CreateInstance(Type.GetType(pai.GetType().GenericTypeArguments.First().AssemblyQualifiedName));
                    }
                }
                // Current child object; it outlives a single line so several fields, and several
                // lines, can keep filling the same child until a different collection property is
                // targeted.
                Object instanciaFilho = null;
                while (GetLine() != null)
                {
                    // The line is counted before matching, so a line dropped below is still
                    // counted.
                    numeroLinha++;
                    // A line can match more than one record kind when several share the same code.
                    foreach (EdiTipoRegistro registro in listaRegistro.Where(x => x.codigoRegistro == GetIdentificadoRegistro()))
                    {

                        // Only fields whose sequencia_id equals the record's sequence are used,
                        // ordered by sequence and then by identificadorRegistro.
                        foreach (EdiTipoRegistroCampo registroCampo in registro.ediTipoRegistroCampo_sequencia.Where(x => x.sequencia_id == registro.sequencia).OrderBy(r => r.sequencia).ThenBy(x => x.identificadorRegistro))
                        {
                            // Mappings with an empty or null property or collection name are
                            // skipped, so such a field is never parsed or checked here.
                            foreach (ImportacaoEdiCampoTabela registroCampoTabela in listaRegistroCampoTabela.Where(x => x.ediTipoRegistro == registroCampo.sequencia_id && x.sequenciaCampo_id == registroCampo.numeroCampo && (x.campoNome != "" && x.campoNome != null) && (x.tabelaNome != "" && x.tabelaNome != null)).OrderBy(r => r.ediTipoRegistro))
                            {
                                // Only mappings whose tabelaNome names a List, IList or
                                // ICollection property of the instance are applied; values always
                                // land on child objects inside that collection, never on the
                                // instance itself.
                                if (instancia.GetType().GetProperty(registroCampoTabela.tabelaNome) != null && IsIListCollection(instancia, registroCampoTabela.tabelaNome))
                                {
                                    // Makes sure the collection property is not null before
                                    // GetLastObject enumerates it.
                                    AssignListProperty(instancia, registroCampoTabela.tabelaNome);
                                    // Reuses the last child already in the collection, e.g. one
                                    // copied in from the DETALHE template, so values go into it
                                    // rather than into a new child.
                                    var classeFilhaAuxiliar = GetLastObject(instancia, registroCampoTabela.tabelaNome);
                                    if (classeFilhaAuxiliar == null)
                                    {
                                        if (instanciaFilho == null)
                                        {
                                            instanciaFilho = Activator.CreateInstance(instancia.GetType().GetProperty(registroCampoTabela.tabelaNome).PropertyType.GetGenericArguments()[0]);
                                        }
                                        else if (instanciaFilho.GetType().Name != registroCampoTabela.tabelaNome)
                                        {
                                            instanciaFilho = Activator.CreateInstance(instancia.GetType().GetProperty(registroCampoTabela.tabelaNome).PropertyType.GetGenericArguments()[0]);
                                        }
                                    }
                                    else
                                    {
                                        instanciaFilho = classeFilhaAuxiliar;
                                    }

                                    // Runs for every mapped field, but Add skips a child the list
                                    // already contains, so each child is added once.
                                    Add(instancia.GetType().GetProperty(registroCampoTabela.tabelaNome).GetValue(instancia), instanciaFilho);
                                    
                                    // When this record field was already parsed for another
                                    // mapping on this line, its stored text is reused instead of
                                    // cutting the line again.
                                    DadosRegistro dadosRegistroEncontrado = dadosRegistroList.Where(x=> x.registro == registroCampoTabela.ediTipoRegistro && x.registroCampo == registroCampoTabela.sequenciaCampo_id).FirstOrDefault();
                                    if (dadosRegistroEncontrado != null)
                                    {
                                        SetPropertyValue(instanciaFilho, registroCampoTabela.campoNome, dadosRegistroEncontrado.valor);
                                    }
                                    else
                                    {
                                        // GetLine returns the buffered current line here, because
                                        // the buffer is cleared only after all fields are
                                        // processed; estruturaCampo must not be null at this
                                        // point.
                                        CreateType(registroCampo, estruturaCampo.Value, delimitador, numeroLinha, GetLine(), instanciaFilho, registroCampoTabela.campoNome);
                                    }
                                }
                            }
                        }
                        // A DETALHE line becomes the template: a deep copy is stored, so later
                        // changes to instancia do not reach instanciaBase.
                        if (registro.tipoRegistro == TipoRegistro.DETALHE)
                        {
                            instanciaBase = CopiaObjeto(instancia);
                        }

                        // A MOVIMENTO line completes an instance: it is added to the result and
                        // work continues on a fresh copy of the template, or a new empty object
                        // when there is no template.
                        if (registro.tipoRegistro == TipoRegistro.MOVIMENTO)
                        {
                            Add(pai, instancia);
                            if (instanciaBase != null)
                            {
                                instancia = CopiaObjeto(instanciaBase);
                            }
                            else
                            {
                                instancia = Activator.CreateInstance(Type.GetType(pai.GetType().GenericTypeArguments.First().AssemblyQualifiedName));
                            }

                        }
                        // Consumes the matched line and drops its stored field values so the next
                        // line starts clean.
                        linhaCorrente = null;
                        dadosRegistroList.Clear();
                    }
                    // A line matching no record kind makes GetIdentificadoRegistro return the line
                    // itself, which no code equals, so the line is discarded and the loop reads
                    // the next one.
                    if (linhaCorrente != null && !listaRegistro.Any(x => x.codigoRegistro == GetIdentificadoRegistro()))
                    {
                        linhaCorrente = null;
                    }
                }
            }
            catch (Exception e) 
            {
                // The exception is written to the console and rethrown unchanged, so CarregaDados
                // still rolls back.
                Console.WriteLine(e);
                throw;
            }

            return null;
        }


        /// <summary>
        /// Returns the buffered line, reading a new one only when the buffer is empty; several
        /// calls without clearing linhaCorrente return the same line, and null means end of file.
        /// </summary>
        private string GetLine()
        {
            if (linhaCorrente == null)
            {
                linhaCorrente = arquivo.ReadLine();
                Console.WriteLine(linhaCorrente);
            }
            return linhaCorrente;
        }

        /// <summary>
        /// Returns the code of the first record kind, in sequence order, whose identifying field
        /// (identificadorRegistro == 1) matches the current line, or linhaCorrente itself when none
        /// matches, which is null at end of file.
        /// </summary>
        private string GetIdentificadoRegistro()
        {
            if (GetLine() != null)
            {
                foreach (EdiTipoRegistro registro in listaRegistro.OrderBy(x => x.sequencia))
                {
                    // First throws when a record kind has no field marked as identifier, so every
                    // record kind needs one.
                    var registroCampo = registro.ediTipoRegistroCampo_sequencia.Where(c => c.identificadorRegistro == 1).First();
                    if (edi.estruturaDados == (int)EdiTipoEstruturaDados.Delimitado)
                    {
                        // With a single record kind every delimited line is taken as that record
                        // without looking at its contents.
                        if (listaRegistro.Count == 1)
                        {
                            return registro.codigoRegistro;
                        }
                        else
                        {
                            // numeroCampo is 1-based: with a separator of semicolon and
                            // numeroCampo 2, the line A;10;X yields the value 10.
                            if (registro.codigoRegistro == GetLine().Split(edi.delimitadorValores.ToCharArray()).ToList().ElementAt(registroCampo.numeroCampo - 1))
                            {
                                return registro.codigoRegistro;
                            }
                        }
                    }
                    else
                    {
                        // Positions are 1-based and inclusive: posicaoInicial 3 and posicaoFinal 5
                        // give length 5 - 2 = 3, i.e. Substring(2, 3).
                        int tamanho = registroCampo.posicaoFinal.Value - (registroCampo.posicaoInicial.Value - 1);
                        // A short line clips the length: start 3, end 5 on a line of 4 characters
                        // gives 4 - 2 = 2.
                        if ((registroCampo.posicaoInicial.Value - 1) + tamanho > GetLine().Length)
                        {
                            var te = GetLine().Length;
                            tamanho = te - (registroCampo.posicaoInicial.Value - 1);
                        }
                        // Negative only when the line ends before the start position, e.g. start 6
                        // on a 4-character line gives 4 - 5 = -1.
                        if (tamanho < 0)
                        {
                            throw new CarregaDadosException(new StringBuilder().
                                            AppendFormat("[Linha {0}] Conteúdo inválido. Codigo do Registro: {1}, Nome do Campo: {2}, Numero de posições do arquivo estão incorretas", numeroLinha, registroCampo.sequencia_id, registroCampo.descricao)
                                            .ToString());
                        }
                        try
                        {
                            if (registro.codigoRegistro == GetLine().Substring(registroCampo.posicaoInicial.Value - 1, tamanho))
                            {
                                return registro.codigoRegistro;
                            }
                        }
                        catch (Exception e)
                        {
                            throw new CarregaDadosException("Erro ao carregar os dados", e);
                        }
                    }
                }
            }
            return linhaCorrente;
        }



        /// <summary>
        /// Cuts one field's text out of the line, converts it by its SQL type and writes it into
        /// property nomeRegistro of dataType; empty values are not written, mandatory ones are only
        /// logged to strErroCarregaDados, and the raw text is always recorded in dadosRegistroList.
        /// </summary>
        private Object CreateType(EdiTipoRegistroCampo registroCampo, int estruturaCampo, string delimitador, int numeroLinha, string linha, Object dataType, string nomeRegistro)
        {
            string valorCampo = "";
            if (estruturaCampo == (int)EdiTipoEstruturaDados.Delimitado)
            {
                // Same 1-based lookup as in GetIdentificadoRegistro; a field number beyond the
                // split parts makes ElementAt throw.
                valorCampo = linha.Split(delimitador.ToCharArray()).ToList().ElementAt(registroCampo.numeroCampo - 1);
            }
            else
            {
                // Same inclusive position arithmetic and clipping as in GetIdentificadoRegistro,
                // applied to the field being read.
                int tamanho = registroCampo.posicaoFinal.Value - (registroCampo.posicaoInicial.Value - 1);
                if ((registroCampo.posicaoInicial.Value - 1) + tamanho > linha.Length)
                {
                    var te = linha.Length;
                    tamanho = te - (registroCampo.posicaoInicial.Value - 1);
                }
                if (tamanho < 0)
                {
                    throw new CarregaDadosException(new StringBuilder().
                                    AppendFormat("[Linha {0}] Conteúdo inválido. Codigo do Registro: {1}, Nome do Campo: {2}, Numero de posições do arquivo estão incorretas", numeroLinha, registroCampo.sequencia_id, registroCampo.descricao)
                                    .ToString());
                }
                try
                {
                    valorCampo = linha.Substring(registroCampo.posicaoInicial.Value - 1, tamanho);
                }
                catch (Exception e)
                {
                    throw new CarregaDadosException("Erro ao carregar os dados", e);
                }
            }

            // Tabs are removed before any type check, so a field that holds only tabs counts as
            // empty.
            valorCampo = valorCampo.Replace("\t", "");
            if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.ALFANUMERICO)
            {
                try
                {
                    // The length check is made before Trim, so a value of only spaces is written
                    // as an empty string.
                    if (valorCampo.Length > 0)
                    {
                        SetPropertyValue(dataType, nomeRegistro, valorCampo.Trim());
                    }
                }
                catch (Exception e)
                {
                    StringBuilder strRetorno = new StringBuilder();
                    strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "3 - Alfanumérico", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                    throw new CarregaDadosException("Erro ao carregar os dados: " + strRetorno.ToString(), e);
                }
            }
            else if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.INTEIRO)
            {
                // IsNumeric also accepts text such as 1.5 or 1e3, which then fails in ToInt32 and
                // is reported by the catch below; empty or non-numeric text is silently not
                // written.
                if (valorCampo.Length > 0 && IsNumeric(valorCampo))
                {
                    try
                    {
                        int intRetorno = Convert.ToInt32(valorCampo);
                        SetPropertyValue(dataType, nomeRegistro, intRetorno);
                    }
                    catch (Exception e)
                    {
                        StringBuilder strRetorno = new StringBuilder();
                        strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "1 - Inteiro", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                        throw new CarregaDadosException("Erro ao carregar os dados: " + strRetorno.ToString(), e);
                    }
                }
            }
            else if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DATA ||
                    (int)registroCampo.tipoCampoSql == (int)TipoCampoSql.HORA ||
                    (int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DATA_HORA)
            {
                // After removing date and time separators the text must parse as a number, unless
                // the mask contains MON, in which case letters are allowed.
                if (valorCampo.Trim().Length > 0 && (IsNumeric(valorCampo.Replace("/", "").Replace(":", "").Replace(" ", "").Replace("-", "")) || (registroCampo.mascara != null && registroCampo.mascara.Contains("MON"))))
                {
                    try
                    {
                        //Implementado para facilitar atribuição da mascara ao formato do .NET.
                        //Exemplo D - dd, mm - MM, mi - mm, Y - yyyy, h-H, 24 - "", S - ss
                        string dataFormatada = registroCampo.mascara.ToLower().Replace("D", "d").Replace("mm", "MM").Replace("mi", "mm").Replace("Y", "y").Replace("h", "H").Replace("S", "s").Replace("24", "");
                        DateTime dateTimeRetorno = Convert.ToDateTime(DateTime.ParseExact(valorCampo, dataFormatada, System.Globalization.CultureInfo.InvariantCulture));
                        SetPropertyValue(dataType, nomeRegistro, dateTimeRetorno);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // When the exact parse fails, the repository's ConverteData gets the
                            // raw value, mask and type as a second attempt before the field is
                            // reported as invalid.
                            DateTime dateTimeRetorno = Convert.ToDateTime(new DAL.Repositorio.EdiTipoRegistroCampo().ConverteData(valorCampo, registroCampo.mascara, registroCampo.tipoCampoSql));
                            SetPropertyValue(dataType, nomeRegistro, dateTimeRetorno);
                        }
                        catch (Exception ex)
                        {
                            StringBuilder strRetorno = new StringBuilder();
                            if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DATA)
                            {
                                strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "4 - Data", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                            }
                            if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.HORA)
                            {
                                strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "5 - Hora", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                            }
                            if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DATA_HORA)
                            {
                                strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "6 - Data / Hora", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                            }
                            throw new CarregaDadosException("Erro ao carregar os dados: " + strRetorno.ToString(), ex);
                        }
                    }
                }
                else if (valorCampo.Trim().Length > 0)
                {
                    StringBuilder strRetorno = new StringBuilder();
                    if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DATA)
                    {
                        strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "4 - Data", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                    }
                    if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.HORA)
                    {
                        strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "5 - Hora", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                    }
                    if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DATA_HORA)
                    {
                        strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "6 - Data / Hora", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                    }
                    throw new CarregaDadosException("Erro ao carregar os dados: " + strRetorno.ToString());
                }
            }
            else if ((int)registroCampo.tipoCampoSql == (int)TipoCampoSql.DECIMAL)
            {
                if (valorCampo.Length > 0)
                {
                    if (valorCampo.Contains(".") || valorCampo.Contains(","))
                    {
                        // Separators are removed rather than read, so the digits are treated as a
                        // scaled integer and the decimal point comes only from pRecisaoDecimal.
                        valorCampo = valorCampo.Replace(".", "").Replace(",", "");
                    }
                    if (!IsNumeric(valorCampo))
                    {
                        StringBuilder strRetorno = new StringBuilder();
                        strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                        throw new CarregaDadosException("Erro ao carregar os dados: " + strRetorno.ToString());
                    }
                    try
                    {
                        Decimal decimalRetorno = 0;
                        // Builds 10 to the power pRecisaoDecimal as text: precision 2 gives 100,
                        // so 12,34 becomes 1234 / 100 = 12.34 and 000150 becomes 1.50; precision
                        // must not be null.
                        string powUm = "1" + string.Join("", Enumerable.Repeat("0", registroCampo.pRecisaoDecimal.Value));
                        decimalRetorno = (Convert.ToDecimal(valorCampo) / Convert.ToDecimal(powUm));
                        SetPropertyValue(dataType, nomeRegistro, decimalRetorno);
                    }
                    catch (Exception e)
                    {
                        StringBuilder strRetorno = new StringBuilder();
                        strRetorno.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                        throw new CarregaDadosException("Erro ao carregar os dados: " + strRetorno.ToString(), e);
                    }
                }
            }

            // Checks the text after tab removal but before Trim; it is logged rather than thrown
            // so the rest of the file is still checked.
            if (registroCampo.obrigatorio == 1)
            {
                if (valorCampo == "" || valorCampo == null)
                {
                    if (strErroCarregaDados == null)
                    {
                        strErroCarregaDados = new StringBuilder();
                    }
                    strErroCarregaDados.AppendFormat("[Linha {0}] Conteúdo do campo é obrigatório e foi informado incorretamente no arquivo, verificar o arquivo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, nomeArquivo, registroCampo.sequencia_id, registroCampo.descricao, valorCampo);
                }
            }
            // Recorded even when the value was empty or not written, so other mappings of the same
            // field on this line reuse exactly this text.
            DadosRegistro dadosRegistro = new DadosRegistro();
            dadosRegistro.registro = registroCampo.sequencia_id;
            dadosRegistro.registroCampo = registroCampo.numeroCampo;
            dadosRegistro.valor = valorCampo;
            dadosRegistroList.Add(dadosRegistro);
            
            return dataType;
        }

        /// <summary>
        /// Uses NumberStyles.Any with invariant formatting, so signs, thousands separators, a
        /// decimal point, exponents and currency symbols are all accepted as numeric.
        /// </summary>
        private static bool IsNumeric(object expression)
        {
            double x = 0;
            return double.TryParse(System.Convert.ToString(expression),
                                   System.Globalization.NumberStyles.Any,
                                   System.Globalization.NumberFormatInfo.InvariantInfo,
                                   out x);
        }

        /// <summary>
        /// Creates an empty List of the property's element type and assigns it only when the
        /// property is null; the returned list may not be the one the property holds, so callers
        /// read the property back instead.
        /// </summary>
        private static object AssignListProperty(object obj, string propertyName)
        {
            PropertyInfo pi = obj.GetType().GetProperty(propertyName);
            Type listGenericType = typeof(List<>);
            Type[] typeArgs = pi.PropertyType.GetGenericArguments();
            object list = Activator.CreateInstance(listGenericType.MakeGenericType(typeArgs));
            if (pi.GetValue(obj) == null)
            {
                pi.SetValue(obj, list);
            }
            return list;
        }

        //Propriedades de System.Reflection
        //https://msdn.microsoft.com/en-us/library/system.reflection.aspx
        private static bool IsIListCollection(object obj, string propertyType)
        {
            object objAux = obj;
            if (objAux.GetType().IsGenericType)
            {
                foreach (PropertyInfo pInfo in objAux.GetType().GetProperties().ToList())
                {
                    if (pInfo.PropertyType.ToString() == propertyType)
                    {
                        objAux = pInfo.GetValue(pInfo);
                    }
                }
               
            }
            return IsIListCollection(objAux.GetType().GetProperty(propertyType));
        }

        /// <summary>
        /// Compares the open generic definition, so any List, IList or ICollection property passes
        /// whatever its element type; non-generic types and any exception give false.
        /// </summary>
        private static bool IsIListCollection(PropertyInfo propertyInfo)
        {
            try
            {
                var type = propertyInfo.PropertyType;
                if (type.IsGenericType)
                {
                    return typeof(System.Collections.Generic.ICollection<>).IsAssignableFrom(type.GetGenericTypeDefinition()) ||
                        typeof(System.Collections.Generic.IList<>).IsAssignableFrom(type.GetGenericTypeDefinition()) ||
                        typeof(List<>).IsAssignableFrom(type.GetGenericTypeDefinition());
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Set a given propertyName on object to a desired propertyValue
        /// </summary>
        /// <param name="obj">Object to change</param>
        /// <param name="propertyName">Name of the property to update</param>
        /// <param name="propertyValue">Object containing the value to set.  Also defines the type</param>
        private static void SetPropertyValue(object obj, string propertyName, object propertyValue)
        {
            // A null object, blank name, unknown property or read-only property all make this a
            // silent no-op.
            if (obj == null || string.IsNullOrWhiteSpace(propertyName))
                return;
            var propertyInfo = obj.GetType().GetProperty(propertyName);
            if (propertyInfo != null)
            {
                if (propertyInfo.CanWrite)
                {
                    Type propType = propertyInfo.PropertyType;

                    if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {

                        // A null or blank value on a Nullable property clears it instead of being
                        // converted.
                        if (propertyValue == null || string.IsNullOrWhiteSpace(propertyValue.ToString()))
                        {
                            propertyInfo.SetValue(obj, null);
                            return;
                        }
                    }

                    // For a collection property the value is appended to the existing list, which
                    // must already be non-null, instead of replacing it.
                    if (IsIListCollection(propertyInfo))
                    {
                        var listPropertyValue = (System.Collections.IList)propertyInfo.GetValue(obj);
                        listPropertyValue.GetType().GetMethod("Add").Invoke(listPropertyValue, new object[] { propertyValue });
                    }
                    else
                    {
                        // Converts the value to the property type, e.g. the stored text 42 to an
                        // int for an int property.
                        propertyValue = Convert.ChangeType(propertyValue, propType);
                        propertyInfo.SetValue(obj, propertyValue);
                    }
                }
            }
        }
        /// <summary>
        /// Looks the name up with Type.GetType first and then in every assembly loaded in the
        /// current domain, returning null when none knows it.
        /// </summary>
        public static Type GetType(string typeName)
        {
            var type = Type.GetType(typeName);
            if (type != null) return type;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = a.GetType(typeName);
                if (type != null)
                    return type;
            }
            return null;
        }

        #region Clone
        /// <summary>
        /// Deep copy through reflection: value types and strings are returned as they are, arrays
        /// and classes are rebuilt recursively, and any exception makes it return null.
        /// </summary>
        public static object CopiaObjeto(object obj)
        {
            try
            {
                if (obj == null)
                {
                    return null;
                }
                Type type = obj.GetType();
                if (type.IsValueType || type == typeof(string))
                {
                    return obj;
                }
                else if (type.IsArray)
                {
                    // The element type is found by removing the brackets from the array's
                    // assembly-qualified name.
                    Type typeElement = Type.GetType(
                            type.AssemblyQualifiedName.Replace("[]", string.Empty));
                    var array = obj as Array;
                    Array copiedArray = Array.CreateInstance(typeElement, array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        copiedArray.SetValue(CopiaObjeto(array.GetValue(i)), i);
                    }
                    return Convert.ChangeType(copiedArray, obj.GetType());
                }
                else if (type.IsClass)
                {
                    // Needs a parameterless constructor; all instance fields, public and private,
                    // are copied, so auto-property values are copied through their backing fields.
                    object toret = Activator.CreateInstance(obj.GetType());
                    FieldInfo[] fields = type.GetFields(BindingFlags.Public |
                                BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (FieldInfo field in fields)
                    {
                        object fieldValue = field.GetValue(obj);
                        if (fieldValue == null)
                        {
                            // Null fields are left at whatever the constructor set on the new
                            // object.
                            continue;
                        }
                        field.SetValue(toret, CopiaObjeto(fieldValue));
                    }
                    return toret;
                }
                else
                {
                    throw new ArgumentException("Unknown type");
                }
            }
            catch (Exception) 
            {
                return null;
            }
        }
        #endregion
        //Reflection - List<>

        private Object CriaList(Type t)
        {
            // Builds an empty List of t, boxed so CarregaDados can return it as Object.
            return Activator.CreateInstance(typeof(List<>).MakeGenericType(t));
        }

        /// <summary>
        /// Invokes the collection's own Contains and Add by reflection, adding value only when it
        /// is not already present; Contains uses the element type's equality, which is reference
        /// equality unless that type overrides Equals.
        /// </summary>
        public static void Add(Object obj, Object value)
        {
            if (!obj.GetType().GetMethod("Contains").Invoke(obj, new[] { value }).Equals(true))
            {
                obj.GetType().GetMethod("Add").Invoke(obj, new[] { value });
            }
        }

        /// <summary>
        /// Enumerates the collection in property value and returns its last element, or null when
        /// it is empty; the property must hold a non-null ICollection.
        /// </summary>
        public static Object GetLastObject(Object obj, string value)
        {
            Object auxObjeto = null;
            foreach (Object object1 in ((System.Collections.ICollection)(obj.GetType().GetProperty(value).GetValue(obj))))
            {
                auxObjeto = object1;
            }
            return auxObjeto;
        }


    }
}
