/*
 * Parses a fixed-width or delimited EDI text file into an object graph built by reflection, driven
 * by record and field layouts read from the database. carregaDados opens a transaction, creates
 * the root object of the given type, loads the layout and record definitions, then hands the file
 * to the recursive carregaDado, which matches each line to a record by its identifier and then
 * fills a new record object, descends into child records or returns to its caller. Lines are read
 * through getLine, which keeps the pending line in linhaCorrente until a record consumes it by
 * clearing that field. criaType cuts each field out of a line and converts it by its SQL type, and
 * setPropertyValue stores values or child objects on properties named 'Edi' + code + 'Registro' +
 * record code. Missing mandatory fields are gathered in strErroCarregaDados and reported together
 * after parsing, which rolls the transaction back.
 */
using DAL;
using DAL.Repositorio;
using Logger;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Util;

namespace BLL
{
    public class CarregaDados
    {
        /// <summary>
        /// Reader over nomeArquivo, opened in carregaDados and closed in its finally block; every
        /// read goes through getLine.
        /// </summary>
        private StreamReader arquivo;
        /// <summary>
        /// Line read but not yet consumed; null means the next getLine call reads a fresh line from
        /// the file.
        /// </summary>
        private String linhaCorrente = null;
        /// <summary>
        /// Counter shown as [Linha N] in error messages; carregaDado advances it once per pass of
        /// its outer loop.
        /// </summary>
        private int numeroLinha = 0;
        /// <summary>
        /// Record layouts for the EDI code, each with a sequencia that orders records; carregaDado
        /// finds parent and child records through it.
        /// </summary>
        private List<Model.EdiTipoRegistro> listaRegistro = null;
        private Type classe;
        private String nomeArquivo;
        /// <summary>
        /// Collects messages for mandatory fields left empty; stays null while none are found, and
        /// any content makes carregaDados fail after parsing.
        /// </summary>
        private StringBuilder strErroCarregaDados;


        /// <summary>
        /// Stores the root type to instantiate and the path of the file to read; nothing is opened
        /// until carregaDados runs.
        /// </summary>
        public CarregaDados(Type classe, String nomeArquivo) {
            this.classe = classe;
            this.nomeArquivo = nomeArquivo;
        }

        /// <summary>
        /// Loads the whole file into a new instance of classe inside one transaction and returns
        /// it. Any failure rolls the transaction back and surfaces as CarregaDadosException; on
        /// success the commit runs only after the file is closed.
        /// </summary>
        public object carregaDados(int grupo, int empresa, int filial, int unidade, int codigo)
        {
            object dadosCarregado = null;
            using (ITransacao tran = new Transacao().begin())
            {
               
                try
                {
                    String classeCodigo = "Edi" + codigo;

                    Logger.Logger.debug(this.ToString(), "Classe: " + classeCodigo, null);
                    // Root object of the requested type; top-level records become its properties.
                    dadosCarregado = Activator.CreateInstance(classe);

                    if (dadosCarregado == null)
                    {
                        throw new CarregaDadosException("EDI não implementado para importação Automatica");
                    }


                    DAL.Repositorio.EdiTipo edi = new DAL.Repositorio.EdiTipo(tran);

                    // The EDI type row gives the file structure (2 for delimited, otherwise
                    // positional) and the value delimiter used by every split.
                    Model.EdiTipo ediTipo = edi.get(grupo, empresa, codigo);
                    

                    //trata delimitador de importação de arquivo csv
                    if (ediTipo.delimitadorValores == "TAB")
                        ediTipo.delimitadorValores = "\t";

                    // Opened only after the configuration loads, so a failed lookup leaves arquivo
                    // null and the finally block skips Close.
                    arquivo = new StreamReader(this.nomeArquivo);

                    Logger.Logger.debug(this.ToString(), "Arquivo: " + this.nomeArquivo, null);

                    //buscar registros de configuração no sistema
                    DAL.Repositorio.EdiTipoRegistro registroRepositorio = new DAL.Repositorio.EdiTipoRegistro(tran);
                    // Must be filled before carregaDado, which queries listaRegistro on every
                    // line.
                    listaRegistro = registroRepositorio.registroEdi(grupo, empresa, codigo);

                    // Starts at the top level: when no configured record has an empty code,
                    // sequenciaAnt becomes 0 and every record with a positive sequence is a
                    // candidate.
                    carregaDado(ediTipo.estruturaDados, ediTipo.delimitadorValores, dadosCarregado, "");

                    // Mandatory-field problems do not stop parsing; they are raised here as one
                    // exception once the whole file has been read.
                    if (strErroCarregaDados != null)
                    {
                        throw new CarregaDadosException("Erro ao carregar os dados" + strErroCarregaDados.ToString());
                    }
                    
                }
                catch (Exception e)
                {
                    // Rollback happens before the exception leaves the using block, so the commit
                    // below is skipped on any error.
                    tran.rollback();
                    if (e is CarregaDadosException)
                    {
                        throw e;
                    }
                    else
                    {
                        // Other exceptions are wrapped, keeping the original as the inner
                        // exception.
                        throw new CarregaDadosException("Erro ao carregar os dados", e);
                    }
                }
                finally
                {
                    // Closes the reader whether parsing succeeded or not.
                    if (this.arquivo != null)
                    {
                        this.arquivo.Close();
                    }
                }

                tran.commit();
            }
            return dadosCarregado;
        }




        /// <summary>
        /// Recursive loader for the records under one parent. codigoRegistro is the parent's record
        /// code ("" at the top) and children go into properties of pai. Returns the identifier of a
        /// line it cannot place at this level so the caller can try it, or null when the file ends.
        /// </summary>
        private String carregaDado(int? estruturaCampo, String delimitador, Object pai, String codigoRegistro)
        {
            if (codigoRegistro == null)
                return null;

            int sequenciaAnt = 0;

            // getLine only peeks, so the loop keeps running while a pending or next line exists.
            while (getLine() != null)
            {


                numeroLinha++;


                //buscar sequence que o registro pai esta configurado            
                var resultPai = listaRegistro.Where(x => x.codigoRegistro == codigoRegistro).FirstOrDefault();
                // Candidates are the records configured after the parent's sequence; e.g. a parent
                // at sequence 2 makes records 3, 4 and onward candidates.
                sequenciaAnt = resultPai != null ? (int)resultPai.sequencia : 0;

                //buscar registros sequecia que guarda demais registros
                var resultSequencia = listaRegistro.Where(x => x.sequencia > sequenciaAnt).ToList();
                
                //se não possuir sequence, carrega o primeiro
                if (resultSequencia.Count() == 0)
                {
                    // When nothing follows the parent's sequence, the search wraps to the records
                    // with the lowest sequence.
                    resultSequencia = listaRegistro.Where(x => x.sequencia == listaRegistro.Min(y => y.sequencia)).ToList();
                }

                //montar objeto com os dados
                foreach (var registro in resultSequencia.OrderBy(x => x.sequencia))
                {
                    // Property name looked up on pai, e.g. codigo_id 5 and record code "000" give
                    // "Edi5Registro000".
                    String classeCodigo = "Edi" + registro.codigo_id + "Registro" + registro.codigoRegistro;
                    Object registroObjeto = null;
                    Object dados = null;
                    String str1 = null;


                    //buscar identificador na linha
                    Model.EdiTipoRegistroCampo pEdiTipoRegistroCampo = registro.ediTipoRegistroCampo_sequencia.Where(x => x.sequencia_id == registro.sequencia && x.identificadorRegistro == 1).FirstOrDefault();
                    // Reads the identifier of the pending line using this record's identifier
                    // field, by position or by delimited field number.
                    str1 = identificadorRegistro(estruturaCampo, delimitador, pEdiTipoRegistroCampo.posicaoInicial, pEdiTipoRegistroCampo.posicaoFinal, getLine(), pEdiTipoRegistroCampo.numeroCampo);

                    // The identifier checks below apply only to positional files (estruturaCampo
                    // 1).
                    if (estruturaCampo == 1)
                    {
                        //validar se a linha possui o mesmo identificador que a linha atual (verificar se a configuração está igual a versão das exportações)

                        if (linhaCorrente != null && registro.sequencia == sequenciaAnt)
                        {
                            // A pending line whose candidate has the parent's own sequence can
                            // only follow the wrap to the lowest sequence, and is treated as a
                            // layout mismatch.
                            throw new CarregaDadosException("Arquivo fora do padrão do layout");
                        }

                        if (str1 != registro.codigoRegistro)
                        {
                            // When the unmatched candidate is the record with the highest
                            // sequence, the line belongs to an outer level, so its identifier is
                            // handed back to the caller.
                            if (listaRegistro.Where(x => x.sequencia == listaRegistro.Max(y => y.sequencia)).FirstOrDefault().codigoRegistro == registro.codigoRegistro)
                            {
                                return str1;
                            }
                            // Otherwise the next candidate record is tried against the same line.
                            continue;
                        }

                    }

                    //metodo para gerar dados do registro
                    while (true)
                    {
                        // The filter keeps every field whose sequencia_id equals this record's
                        // sequence, in field order.
                        foreach (Model.EdiTipoRegistroCampo registroCampo in registro.ediTipoRegistroCampo_sequencia
                                                                       .Where(x => x.sequencia_id == registro.sequencia && x.identificadorRegistro == 1
                                                                                || x.sequencia_id == registro.sequencia)
                                                                       .OrderBy(x => x.sequencia)
                                                                       .ThenBy(x => x.identificadorRegistro))
                        {

                            //chama metodo para verificar qual é o classe criar com os demais dados
                            if (str1 == registro.codigoRegistro)
                            {

                                //verifica se a classe do sistema possui o Objeto de acordo com o código da classe, assim pode criar a classe
                                if (pai.GetType().GetProperty(classeCodigo) != null)
                                {


                                    // Collection properties receive one new element per line;
                                    // other properties receive a single object.
                                    if (isIListCollection(pai, classeCodigo))
                                    {
                                        // Creates the list only while the property is null, so
                                        // later lines add to the same list.
                                        assignListProperty(pai, classeCodigo);

                                        // One element is shared by all fields of the line and
                                        // replaced only when a new line of the same record starts.
                                        if (registroObjeto == null)
                                        {
                                            registroObjeto = Activator.CreateInstance(pai.GetType().GetProperty(classeCodigo).PropertyType.GetGenericArguments()[0]);
                                        }
                                        // Each call fills one field of registroObjeto from the
                                        // pending line and returns that same object.
                                        dados = criaType(registroCampo, (int)estruturaCampo, delimitador, numeroLinha, getLine(), registroObjeto, registroCampo.coluna);
                                    }
                                    else
                                    {
                                        if (registroObjeto == null)
                                        {
                                            registroObjeto = Activator.CreateInstance(pai.GetType().GetProperty(classeCodigo).PropertyType);
                                        }
                                        dados = criaType(registroCampo, (int)estruturaCampo, delimitador, numeroLinha, getLine(), registroObjeto, registroCampo.coluna);
                                    }

                                }
                                else
                                {
                                    return str1;
                                }
                            }
                            
                        }


                        // dados stays null when no field was read, leaving the line pending.
                        if (dados != null)
                        {
                            // Adds the object to a list property or assigns it; clearing
                            // linhaCorrente then consumes the line so getLine reads the next one.
                            setPropertyValue(pai, classeCodigo, dados);
                            linhaCorrente = null; //limpar caso iria para o próximo registro, dentro do mesmo nível
                        }

                        // End of file ends this record's loop.
                        if (getLine() == null)
                        {
                            break;
                        }

                        // The next line's identifier is read with this record's identifier
                        // positions.
                        String str2 = identificadorRegistro(estruturaCampo, delimitador, pEdiTipoRegistroCampo.posicaoInicial, pEdiTipoRegistroCampo.posicaoFinal, getLine(), pEdiTipoRegistroCampo.numeroCampo);

                        // A repeat of the same record starts a new element of the list property.
                        if (str2 == registro.codigoRegistro)
                        {
                            //cria o proximo registro tipo atual
                            registroObjeto = Activator.CreateInstance(pai.GetType().GetProperty(classeCodigo).PropertyType.GetGenericArguments()[0]);
                        }
                        else if (str2 != registro.codigoRegistro)
                        {
                            if (listaRegistro.Where(x => x.sequencia == listaRegistro.Max(y => y.sequencia)).FirstOrDefault().codigoRegistro == registro.codigoRegistro)
                            {
                                // A different identifier after the highest-sequence record is
                                // returned upward.
                                return str2;
                            }

                            // Otherwise the following lines are loaded as children of the object
                            // just filled; if the recursion stops on another line of this record,
                            // a fresh element is created and the loop continues, else this record
                            // is done.
                            if (carregaDado(estruturaCampo,  delimitador,  dados, str1) == registro.codigoRegistro)
                            {
                                //cria o proximo registro tipo atual
                                registroObjeto = Activator.CreateInstance(pai.GetType().GetProperty(classeCodigo).PropertyType.GetGenericArguments()[0]);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Reached when the file is exhausted.
            return null;
        }

        /// <summary>
        /// Peek-style read: returns the pending line and reads the next file line only after the
        /// previous one was consumed. Each line read is also written to the console; returns null
        /// at end of file.
        /// </summary>
        private String getLine()
        {
            if (linhaCorrente == null)
            {
                linhaCorrente = arquivo.ReadLine();
                Console.WriteLine(linhaCorrente);
            }
            return linhaCorrente;
        }

        /// <summary>
        /// Extracts a line's record identifier. For estruturaCampo 2 it splits on every character
        /// of the delimiter and takes 1-based field number sequencia; otherwise it takes positions
        /// posicaoInicial to posicaoFinal, 1-based and inclusive, e.g. 1 and 3 give Substring(0,
        /// 3). A null line yields null; bad positions raise CarregaDadosException.
        /// </summary>
        private static String identificadorRegistro(int? estruturaCampo, String delimitador, int? posicaoInicial, int? posicaoFinal, string linha, int sequencia
            )
        {
            String codigoRegistro = null;
            if (linha != null)
            {

                try
                {
                    if (estruturaCampo == 2)
                    {
                        String[] result = linha.Split(delimitador.ToCharArray());
                        codigoRegistro = result.ToList().ElementAt(sequencia - 1);
                    }
                    else
                    {
                        codigoRegistro = linha.Substring(((int)posicaoInicial - 1), ((int)posicaoFinal - ((int)posicaoInicial - 1)));
                    }

                }
                catch (Exception e)
                {
                    throw new CarregaDadosException("Erro ao carregar os dados", e);
                }
                
            }

            return codigoRegistro;
        }

        /// <summary>
        /// Cuts one field out of linha, converts it according to tipoCampoSql and stores it on
        /// property nomeRegistro of dataType, which is also the return value. Empty values leave
        /// the property untouched.
        /// </summary>
        private Object criaType(Model.EdiTipoRegistroCampo registroCampo, int estruturaCampo, String delimitador, int numeroLinha, String linha, Object dataType, String nomeRegistro)
        {
            String campoValor = "";


            //verifica se estrutura é delimitador para buscar o campo
            if (estruturaCampo == 2)
            {

                String[] result = linha.Split(delimitador.ToCharArray());
                // Delimited: the field is the 1-based numeroCampo entry; a line with fewer fields
                // makes ElementAt throw, and carregaDados wraps that error.
                campoValor = result.ToList().ElementAt(registroCampo.numeroCampo - 1);
                
            }
            else
            {

                // Width from 1-based inclusive positions: 10 to 14 gives 5 characters starting at
                // index 9.
                int difInicialFinal = (int)registroCampo.posicaoFinal - ((int)registroCampo.posicaoInicial - 1);

                // A field running past the line end is cut short, e.g. positions 10 to 14 on a
                // 12-character line read 3 characters.
                if (((int)registroCampo.posicaoInicial - 1) + difInicialFinal > linha.Length)
                {
                    difInicialFinal = linha.Length - ((int)registroCampo.posicaoInicial - 1);

                }
                // A negative width means the field starts beyond the line's end.
                if (difInicialFinal < 0)
                {
                    throw new CarregaDadosException(
                                    new StringBuilder().AppendFormat("[Linha {0}] Conteúdo inválido. Codigo do Registro: {1}, Nome do Campo: {2}, Numero de posições do arquivo estão incorretas", numeroLinha, registroCampo.sequencia_id, registroCampo.descricao).ToString()
                        );
                }

                try
                {
                    campoValor = linha.Substring(((int)registroCampo.posicaoInicial - 1), difInicialFinal);
                }
                catch (Exception e)
                {
                    throw new CarregaDadosException("Erro ao carregar os dados", e);
                }
                
            }

            // Tabs are removed from every value before conversion.
            campoValor = campoValor.Replace("\t","");



            // Type 3 stores the trimmed text.
            if (registroCampo.tipoCampoSql == 3)
            {
                //String
                try
                {
                    if (campoValor.Length > 0)
                    {
                        setPropertyValue(dataType, nomeRegistro, campoValor.Trim());
                    }
                }
                catch (Exception e)
                {
                    StringBuilder stringOut = new StringBuilder();
                    stringOut.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "3 - Alfanumérico", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                    throw new CarregaDadosException("Erro ao carregar os dados: " + stringOut.ToString(), e);
                }

            }
            else if (registroCampo.tipoCampoSql == 1)
            {
                //INTEIRO()
                
                if(campoValor.Length > 0 && isNumeric(campoValor)){

                    try
                    {
                        // isNumeric accepts forms Convert.ToInt32 rejects, such as "1.5" or
                        // "1,000", so those reach the catch below; non-numeric text is skipped
                        // without error.
                        int valor = Convert.ToInt32(campoValor);
                        setPropertyValue(dataType, nomeRegistro, valor);
                    }
                    catch (Exception e)
                    {
                        StringBuilder stringOut = new StringBuilder();
                        stringOut.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "1 - Inteiro", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                        throw new CarregaDadosException("Erro ao carregar os dados: " + stringOut.ToString(), e);
                    }
                }
                

            }
            else if (registroCampo.tipoCampoSql == 6 || registroCampo.tipoCampoSql == 4 || registroCampo.tipoCampoSql == 5)
            {
                //DATA HORA
                if (campoValor.Trim().Length > 0 && (isNumeric(campoValor.Replace("/", "").Replace(":", "").Replace(" ", "").Replace("-", "")) ||
                                                        (registroCampo.mascara != null && registroCampo.mascara.Contains("MON"))))
                {
                    // Dates and times are parsed only when the value is all digits once '/', ':',
                    // ' ' and '-' are removed, or when the mask contains MON.
                    try
                    {
                       //transforma mascara escrita em
                            //d = 10 janeiro
                            //D = ter, 2 janeiro
                            //dd = 10 janeiro
                            //DD = terça-feira, 2 janeiro
                            //mm = 01
                            //M = fev.
                            //MM = Fevereiro
                            //MON = JAN
                            //y = 89 ou 10
                            //Y = 1989 ou 2010
                            //h = 12
                            //H= 00
                            //s = 05
                            //24 = 378
                            //mi = 01 minuto
                            //mm = 00
                        String masc = registroCampo.mascara.ToLower().Replace("D", "d").Replace("mm", "MM").Replace("mi", "mm").Replace("Y", "y").Replace("h","H").Replace("S","s").Replace("24","");
                        // The mask is lowered and translated to a .NET format before exact
                        // parsing: "DD/MM/YYYY" becomes "dd/MM/yyyy" and "HH24:MI:SS" becomes
                        // "HH:mm:ss".
                        DateTime tempDateTime = Convert.ToDateTime(DateTime.ParseExact(campoValor, masc, CultureInfo.InvariantCulture));
                        setPropertyValue(dataType, nomeRegistro, tempDateTime);
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            DAL.Repositorio.EdiTipoRegistroCampo edi = new DAL.Repositorio.EdiTipoRegistroCampo();
                            // When exact parsing fails, the repository's ConverteData gets the raw
                            // value and mask; only if that also fails is the field reported as
                            // invalid.
                            DateTime dtWithSplit = Convert.ToDateTime(edi.ConverteData(campoValor, registroCampo.mascara, registroCampo.tipoCampoSql));
                            setPropertyValue(dataType, nomeRegistro, dtWithSplit);

                        }
                        catch (Exception eTwo)
                        {
                            StringBuilder stringOutData = new StringBuilder();
                            if (registroCampo.tipoCampoSql == 6)
                            {
                                stringOutData.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "6 - Data / Hora", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                            }
                            if (registroCampo.tipoCampoSql == 4)
                            {
                                stringOutData.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "4 - Data", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                            }
                            if (registroCampo.tipoCampoSql == 5)
                            {
                                stringOutData.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "5 - Hora", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                            }

                            throw new CarregaDadosException("Erro ao carregar os dados: " + stringOutData.ToString(), eTwo);
                        }
                    }

                }
                else if (campoValor.Trim().Length > 0)
                {
                    // Non-empty text that is neither numeric nor covered by a MON mask is rejected
                    // at once.
                    StringBuilder stringOutData = new StringBuilder();
                    if (registroCampo.tipoCampoSql == 6)
                    {
                        stringOutData.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "6 - Data / Hora", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                    }
                    if (registroCampo.tipoCampoSql == 4)
                    {
                        stringOutData.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "4 - Data", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                    }
                    if (registroCampo.tipoCampoSql == 5)
                    {
                        stringOutData.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "5 - Hora", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                    }

                    throw new CarregaDadosException("Erro ao carregar os dados: " + stringOutData.ToString());

                }



            }
            else if (registroCampo.tipoCampoSql == 2)
            {
                if (campoValor.Length > 0)
                {

                    if(campoValor.Contains(".") || campoValor.Contains(","))
                    {
                        // Separators are dropped and the scale comes from pRecisaoDecimal instead,
                        // e.g. "1.234,56" becomes "123456".
                        campoValor = campoValor.Replace(".", "").Replace(",", "");
                    }

                    // Letters and other non-numeric text fail here.
                    if (!isNumeric(campoValor))
                    {
                        StringBuilder stringOut = new StringBuilder();
                        stringOut.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                        throw new CarregaDadosException("Erro ao carregar os dados: " + stringOut.ToString());
                    }

                    try
                    {
                        // A 1 followed by pRecisaoDecimal zeros: precision 2 gives 100, so
                        // "123456" becomes 1234.56; precision 0 gives 1.
                        String precisao = "1" + String.Join("", Enumerable.Repeat("0", (int)registroCampo.pRecisaoDecimal));
                        decimal valor = (Convert.ToDecimal(campoValor) / Convert.ToDecimal(precisao));
                        setPropertyValue(dataType, nomeRegistro, valor);
                    }
                    catch (Exception e)
                    {
                        StringBuilder stringOut = new StringBuilder();
                        stringOut.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                        throw new CarregaDadosException("Erro ao carregar os dados: " + stringOut.ToString(), e);
                    }
                }
            }

            //verifica se existe algum inconsistência no arquivo, isso significa que esta configurado um campo como não permite nulo e não foi informado no arquivo.

            if (registroCampo.obrigatorio == 1)
            {
                // Checks the raw value after tab removal, so a field of spaces counts as filled;
                // the message is appended rather than thrown so all missing fields are reported
                // together.
                if (campoValor == "" || campoValor == null )
                {
                    if (strErroCarregaDados == null)
                    {
                        strErroCarregaDados = new StringBuilder();
                    }
                    strErroCarregaDados.AppendFormat("[Linha {0}] Conteúdo do campo é obrigatório e foi informado incorretamente no arquivo, verificar o arquivo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, nomeArquivo, registroCampo.sequencia_id, registroCampo.descricao, campoValor);
                }
            }

            return dataType;
        }

        /// <summary>
        /// Uses double parsing with NumberStyles.Any and the invariant culture, so signs, a decimal
        /// point, thousands commas, exponents and surrounding spaces all pass.
        /// </summary>
        private static bool isNumeric(object expression)
        {
            double retNum;

            bool isNum = Double.TryParse(Convert.ToString(expression), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }


        /// <summary>
        /// Builds a List&lt;T&gt; from the property's generic argument and assigns it only when the
        /// property is null; the returned list is the new one even when an existing list was kept.
        /// </summary>
        private static object assignListProperty(object obj, String propertyName)
        {
            PropertyInfo propertyInfo = obj.GetType().GetProperty(propertyName);
            Type constructed = typeof(List<>).MakeGenericType(propertyInfo.PropertyType.GetGenericArguments());
            object o = Activator.CreateInstance(constructed);
            if (propertyInfo.GetValue(obj) == null)
            {
                propertyInfo.SetValue(obj, o);
            }
            return o;
        }

        /// <summary>
        /// For a non-generic obj this asks whether obj's property named propertyType is a
        /// collection property.
        /// </summary>
        private static bool isIListCollection(object obj, String propertyType)
        {
            object o = obj;
            if (o.GetType().IsGenericType)
            {
                foreach (PropertyInfo info in o.GetType().GetProperties().ToList())
                {

                    if (info.PropertyType.ToString() == propertyType)
                    {
                        o = info.GetValue(info);

                    }

                }


            }

            return isIListCollection(o.GetType().GetProperty(propertyType));
        }

        /// <summary>
        /// Checks the property's generic type definition against ICollection&lt;&gt;, IList&lt;&gt;
        /// and List&lt;&gt;; a null propertyInfo lands in the catch and gives false, so a missing
        /// property counts as not a collection.
        /// </summary>
        private static bool isIListCollection(PropertyInfo propertyInfo)
        {
            try
            {
                Type type = propertyInfo.PropertyType;

                if (type.IsGenericType)
                {
                    return typeof(ICollection<>).IsAssignableFrom(type.GetGenericTypeDefinition())
                           || typeof(IList<>).IsAssignableFrom(type.GetGenericTypeDefinition())
                           || typeof(List<>).IsAssignableFrom(type.GetGenericTypeDefinition());
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private static bool isEmpty(object obj, String propertyName)
        {
            PropertyInfo propInfo = obj.GetType().GetProperty(propertyName);
            return isEmpty(obj, propInfo);
        }

        /// <summary>
        /// Returns false for a null value; otherwise true when the property type is generic and the
        /// value is not its generic definition, or when the value's text is blank.
        /// </summary>
        private static bool isEmpty(object obj, PropertyInfo propertyInfo)
        {
            object value = propertyInfo.GetValue(obj);
            Type type = propertyInfo.PropertyType;
            if (value != null)
            {
                if (type.IsGenericType && !value.Equals(type.GetGenericTypeDefinition()))
                {
                    return true;
                }
                if (string.IsNullOrWhiteSpace(value.ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing when obj is null, the name blank, or the property missing or read-only.
        /// Nullable&lt;T&gt; properties take null for blank input and otherwise convert to T, e.g.
        /// an int into a long? property becomes a long. Collection properties get the value added
        /// to their existing list, which assignListProperty must already have created; others are
        /// converted with Convert.ChangeType and assigned.
        /// </summary>
        static void setPropertyValue(Object obj, String propertyName, Object propertyValue)
        {
            if (obj != null && !string.IsNullOrWhiteSpace(propertyName))
            {
                PropertyInfo propertyInfo = obj.GetType().GetProperty(propertyName);
                if (propertyInfo != null && propertyInfo.CanWrite)
                {
                    Type type = propertyInfo.PropertyType;
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        if (propertyValue == null || string.IsNullOrWhiteSpace(propertyValue.ToString()))
                        {
                            propertyInfo.SetValue(obj, null);
                            return;
                        }
                        else
                        {
                            type = type.GetGenericArguments()[0];
                        }
                    }

                    if (isIListCollection(propertyInfo))
                    {
                        IList list = (IList)propertyInfo.GetValue(obj);
                        list.GetType().GetMethod("Add").Invoke(list, new object[] {propertyValue});

                    }
                    else
                    {
                        propertyValue = Convert.ChangeType(propertyValue, type);
                        propertyInfo.SetValue(obj, propertyValue);
                    }
                   
                }
            }
        }

    }
}
