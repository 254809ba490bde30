/*
 * Reads a text file line by line and turns it into an ArquivoEdi of table-bound records, following
 * a layout that CarregaDados loads within one transaction. Each line is matched to a record layout
 * by its identifier field, which is either a delimited column or a fixed-width slice. CriaCampo
 * then cuts and types each mapped field, and a value translation, converted by ConverteTipoSql,
 * can replace it. Records are chained as parents and children through pk and fk strings by break
 * order; a working list holds only the open chain, while the result keeps every record. The
 * reader, current line, line counter, error buffer and record lists live in the instance and are
 * not reset between calls.
 */
using DAL;
using DAL.Repositorio.Base;
using Logger;
using Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using Util;

namespace BLL.JalriVan
{
    using EdiTipo = Model.EdiTipo;
    using EdiTipoRegistro = Model.EdiTipoRegistro;
    /// <summary>
    /// Holds the parse state for one file. CarregaDados fills the lookup lists before CarregaDado
    /// runs, and every other method reads those lists, so the private methods depend on that call
    /// having happened first.
    /// </summary>
    public class CarregaDadosGenerica
    {

        #region Propriedades
        /// <summary>
        /// Reader for the input file. It comes from the second constructor or is opened from
        /// nomeArquivo inside CarregaDados, and CarregaDados closes it in either case, including a
        /// reader the caller supplied.
        /// </summary>
        private StreamReader arquivo;
        private string nomeArquivo;
        /// <summary>
        /// Line being processed. GetLine reads only when this is null or blank, so setting it to
        /// null is how callers mark the line as consumed.
        /// </summary>
        private string linhaCorrente;
        /// <summary>
        /// Counts every line read, blank ones included. It drives the header skip at value 1 and
        /// the line number shown in error messages.
        /// </summary>
        private int numeroLinha;
        /// <summary>
        /// Layout header holding the structure type, the delimiter and the header flag.
        /// </summary>
        private EdiTipo edi;
        /// <summary>
        /// Record layouts of the EDI type. Each layout needs a field flagged identificadorRegistro
        /// == 1, or GetIdentificadoRegistro fails on it.
        /// </summary>
        private List<EdiTipoRegistro> listaRegistro;
        /// <summary>
        /// Column mappings for this import. Each maps either a file field number or, when
        /// sequenciaCampo_id is null, a bracketed expression to a table column within a break
        /// order.
        /// </summary>
        private List<ImportacaoEdiCampoTabela> listaRegistroCampoTabela;
        /// <summary>
        /// Value translations from file text to stored text, fetched for the ids of the mappings
        /// above.
        /// </summary>
        private List<ImportacaoEdiCampoTabelaValor> listaRegistroCampoTabelaValor;
        /// <summary>
        /// Break definitions per layout: the table records a line of that layout opens, in ordem
        /// sequence.
        /// </summary>
        private List<ImportacaoEdiQuebra> listaRegistroQuebra;
        /// <summary>
        /// Stays null until CriaCampo finds a mandatory field empty or zero. Anything appended here
        /// makes CarregaDados fail only after the whole file was read, so one run reports every
        /// such line.
        /// </summary>
        StringBuilder strErroCarregaDados;
        /// <summary>
        /// Working set of open records. A record leaves it when a new record with the same break
        /// order closes it, and its descendants leave with it.
        /// </summary>
        private List<RegistroEDI> registros = new List<RegistroEDI>();
        /// <summary>
        /// Result. Every record created is added here and none is removed, unlike in the working
        /// set.
        /// </summary>
        private ArquivoEdi arquivoEDI = new ArquivoEdi();
        #endregion

        #region Construtores
        /// <summary>
        /// The file is opened by path later, inside CarregaDados.
        /// </summary>
        public CarregaDadosGenerica(string nomeArquivo)
        {
            this.nomeArquivo = nomeArquivo;
            arquivoEDI.nomeArquivo = nomeArquivo;
        }

        /// <summary>
        /// Uses a reader the caller already opened; CarregaDados closes it when done.
        /// </summary>
        public CarregaDadosGenerica(string nomeArquivo, StreamReader arquivo)
        {
            this.nomeArquivo = nomeArquivo;
            this.arquivo = arquivo;
            arquivoEDI.nomeArquivo = nomeArquivo;
        }
        #endregion

        #region Métodos

        public ArquivoEdi CarregaDados(int grupo, int empresa, int? filial, int? unidade, int codigo, long idImportacao)
        {
            // Configuration reads and parsing share this transaction, so a failure anywhere in the
            // try undoes both.
            using (ITransacao transacao = new Transacao().begin())
            {
                try
                {
                    // Layout header for grupo, empresa and codigo.
                    edi = new global::DAL.Repositorio.EdiTipo(transacao)
                        .get(grupo, empresa, codigo);

                    // The layout stores a tab delimiter as the word TAB. It is replaced by the
                    // real character because the delimiter is later used as a set of split
                    // characters.
                    if (edi.delimitadorValores == "TAB")
                    {
                        edi.delimitadorValores = "\t";
                    }

                    Logger.Logger.debug(ToString(), "Arquivo que será importado: " + nomeArquivo, null);

                    // A reader given to the constructor takes precedence over opening the file by
                    // name.
                    if (this.arquivo == null)
                    {
                        this.arquivo = new StreamReader(nomeArquivo);
                    }

                    DAL.Repositorio.EdiTipoRegistro ediTipoRegistro = new DAL.Repositorio.EdiTipoRegistro(transacao);
                    DAL.Repositorio.ImportacaoEdiCampoTabela importacaoEdiCampoTabela = new DAL.Repositorio.ImportacaoEdiCampoTabela(transacao);
                    DAL.Repositorio.ImportacaoEdiCampoTabelaValor importacaoEdiCampoTabelaValor = new DAL.Repositorio.ImportacaoEdiCampoTabelaValor(transacao);
                    DAL.Repositorio.ImportacaoEdiQuebra importacaoEdiQuebra = new DAL.Repositorio.ImportacaoEdiQuebra(transacao);

                    Logger.Logger.debug(ToString(), "Buscando dados dos registros, campos e quebras.", null);

                    // Layouts with their fields, read through the same transaction.
                    listaRegistro = ediTipoRegistro.registroEdi(grupo, empresa, codigo);

                    // Mappings depend on the import id, while layouts depend only on the EDI code.
                    listaRegistroCampoTabela = importacaoEdiCampoTabela.camposTabelaRegistro(grupo, empresa, codigo, idImportacao);

                    // Translations are fetched only for the mapping ids just loaded, so an empty
                    // mapping list yields none.
                    listaRegistroCampoTabelaValor = importacaoEdiCampoTabelaValor.camposTabelaRegistroList(grupo, empresa,
                       listaRegistroCampoTabela.Select(x => x.id).ToList());

                    listaRegistroQuebra = importacaoEdiQuebra.camposRegistroQuebra(grupo, empresa, codigo, idImportacao);

                    // Without any column mapping nothing could be placed in a table, so the import
                    // is refused before any line is read.
                    if (listaRegistroCampoTabela.Count != 0)
                    {
                        this.CarregaDado(edi.estruturaDados, edi.delimitadorValores, edi.removercabecalho);
                    }
                    else
                    {
                        throw new CarregaDadosException("Erro ao carregar os dados na importação genérica. Estrutura não configurada.");
                    }

                    // Collected non-fatal errors become one failure here, inside the try, so the
                    // transaction is rolled back as well.
                    if (strErroCarregaDados != null)
                    {
                        throw new CarregaDadosException("Erro ao carregar os dados na importação genérica." + strErroCarregaDados.ToString());
                    }

                }
                catch (Exception ex)
                {
                    transacao.rollback();
                    // An error already of the import's own type passes through unchanged. Any
                    // other error is wrapped with a generic message and keeps the cause as its
                    // inner exception.
                    if (ex is CarregaDadosException)
                    {
                        throw ex;
                    }
                    else
                    {
                        throw new CarregaDadosException("Erro ao carregar os dados na importação genérica.", ex);
                    }

                }
                finally
                {

                    // Runs on success and on failure alike, so a reader supplied by the caller is
                    // closed too.
                    this.arquivo.Close();
                }
                // Reached only when no exception escaped the try, so a commit never follows a
                // rollback.
                transacao.commit();
            }



            // Records gathered by CarregaDado, returned only after the commit.
            return this.arquivoEDI;
        }

        //Lê a linha corrente, caso ela seja vazia, lê a próxima linha
        private string GetLine()
        {
            // Repeated calls return the same line until a caller clears linhaCorrente. A blank or
            // whitespace-only line is returned once and replaced by the next line on the following
            // call, which is how blank lines drop out of processing. At end of file ReadLine
            // yields null, and that null ends the loop in CarregaDado.
            if (String.IsNullOrWhiteSpace(linhaCorrente))
            {
                linhaCorrente = arquivo.ReadLine();

                if (!String.IsNullOrWhiteSpace(linhaCorrente))
                {
                    // NUL characters are stripped so they cannot shift fixed positions or split
                    // columns.
                    linhaCorrente = linhaCorrente.Replace("\0", String.Empty);
                }
                // Rises on every read, including blank lines and the final null read.
                numeroLinha++;
                Console.WriteLine(this.linhaCorrente);
            }


            return linhaCorrente;
        }

        //Pega o identificado do registro para efetuar a importação de todos os campos
        private string GetIdentificadoRegistro()
        {

            // Returns the code of the first layout, in sequencia order, whose identifier field
            // matches the current line. When none matches, the raw line itself comes back, which
            // normally equals no layout code; at end of file the result is null. Every error
            // inside becomes a CarregaDadosException that carries only the original message.
            if (GetLine() != null)
            {
                try
                {
                    string valorCampo = null;
                    foreach (EdiTipoRegistro registro in listaRegistro.OrderBy(x => x.sequencia))
                    {
                        // First throws when a layout has no field flagged as identifier, and the
                        // catch below turns that into the import error.
                        EdiTipoRegistroCampo campo = registro.ediTipoRegistroCampo_sequencia.Where(c => c.identificadorRegistro == 1).First();



                        //estruturaDados igual a 2 = Delimitador
                        if (this.edi.estruturaDados == 2)
                        {
                            // With a single layout every non-blank line belongs to it, so its
                            // identifier column is not compared at all.
                            if (this.listaRegistro.Count == 1)
                            {
                                //se só existe um registro no layout, só posso retornar o registro
                                return registro.codigoRegistro;
                            }

                            // The delimiter string is split into single characters, so a
                            // multi-character delimiter splits on each of its characters.
                            // numeroCampo is 1-based, hence the minus one, and a line with fewer
                            // columns makes ElementAt throw.
                            if (registro.codigoRegistro == GetLine().Split(this.edi.delimitadorValores.ToCharArray(), StringSplitOptions.None).ToList().ElementAt(campo.numeroCampo - 1))
                            {
                                return registro.codigoRegistro;
                            }
                        }
                        //Posição
                        else
                        {
                            // Positions are 1-based and inclusive: posicaoInicial 3 and
                            // posicaoFinal 5 give a length of 3 starting at index 2.
                            var tamanhoString = campo.posicaoFinal.Value - (campo.posicaoInicial.Value - 1);
                            //Verifica se a posição existe dentro do arquivo e ajusta o tamanho do campo para finalizar na última posição do arquivo.
                            if ((campo.posicaoInicial.Value - 1 + tamanhoString) > this.GetLine().Length)
                            {
                                // A line shorter than the slice is cut at its end: positions 3 to
                                // 5 on a 4-character line give length 4 - 2 = 2.
                                tamanhoString = this.GetLine().Length - (campo.posicaoInicial.Value - 1);
                            }

                            // A negative length means the field starts past the end of the line.
                            // For example, positions 6 to 8 on a 4-character line give 4 - 5 = -1.
                            if (tamanhoString < 0)
                                throw new CarregaDadosException(new StringBuilder().AppendFormat("[Linha {0}] Conteúdo inválido. Codigo do Registro: {1}, Nome do Campo: {2}, Numero de posições do arquivo estão incorretas", this.numeroLinha, campo.sequencia_id, campo.descricao).ToString());

                            valorCampo = this.GetLine().Substring(campo.posicaoInicial.Value - 1, tamanhoString);
                            if (registro.codigoRegistro == valorCampo)
                            {
                                return registro.codigoRegistro;
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    throw new Util.CarregaDadosException(ex.Message.ToString());
                }
            }

            return this.linhaCorrente;
        }

        //Carrega os dados e realiza a criação do objeto para geração do arquivo
        private string CarregaDado(int? estruturaCampo, string delimitador, int? removercabecalho)
        {
            // Main loop: for each line it finds the matching layout, opens the break records that
            // layout defines, then builds each mapped field and places it. pk and fk carry keys
            // between steps: after a record is created, fk holds its pk so the next break becomes
            // its child, and pk is cleared. The parameters come from the layout header. The method
            // always returns null, and its output goes to arquivoEDI.
            Logger.Logger.debug(ToString(), "Iniciando carga de dados da importação genérica.", null);

            string pk = "";
            string fk = "";
            // Makes the bracketed mappings of a layout, the ones not read from a file column, run
            // once per matched line on its first field; it is reset when the line ends.
            bool existeUmCampoDeIdentificacoDeRegistrosSemQuebras = false;

            try
            {

                while (GetLine() != null)
                {
                    // numeroLinha counts blank lines too, so this drops the first physical line
                    // read; that is the header only when the file does not start with a blank
                    // line.
                    if (numeroLinha == 1 && removercabecalho == 1)
                    {
                        linhaCorrente = null;
                        continue;
                    }

                    // A line matching no layout is dropped. The filter below calls GetLine again,
                    // so the next line is read at once and tested in this same pass.
                    if (listaRegistro.Where(ExisteRegistroDaLinha).Select(x => x).Count() == 0)
                    {
                        linhaCorrente = null;
                    }

                    // The filter is lazy and the body clears linhaCorrente at its end, so layouts
                    // after a matched one are tested against the following line. One pass of the
                    // while loop can therefore consume several consecutive lines, matched in list
                    // order. Each predicate call recomputes the identifier.
                    foreach (EdiTipoRegistro registro in listaRegistro.Where(RegistroDaLinha))
                    {
                        // Each break of this layout opens one record, in ordem order; a break
                        // belongs to the layout whose sequencia equals its ediTipoRegistro_id.
                        foreach (ImportacaoEdiQuebra registroQuebra in listaRegistroQuebra.Where(x => x.ediTipoRegistro_id == registro.sequencia).OrderBy(x => x.ordem).ThenBy(x => x.ediTipoRegistro_id))
                        {
                            // A record with this break order is still open, so it is closed first
                            // and the new record becomes its sibling instead of its child.
                            if (registros.Where(x => x.ordem == registroQuebra.ordem).Count() > 0)
                            {
                                //criando PK e FK para o último registro da quebra gerando outros registros buscando os campos somente pela ordem da quebra que é o que vou utilziar como referencia
                                RegistroEDI regVErificaQuebra = registros.Where(x => x.ordem == registroQuebra.ordem).LastOrDefault();
                                // Candidates are records whose fk is at least as long as the
                                // closing record's pk, and that length check keeps the Substring
                                // below within bounds.
                                List<RegistroEDI> regPreenchimentoQuebra =
                                registros.Where(x => x.fkRegistro.Length >= regVErificaQuebra.pkRegistro.Length).ToList();
                                foreach (RegistroEDI registroEDI in regPreenchimentoQuebra)
                                {
                                    // Fills fields built from a [?tab table.column] expression
                                    // that still have no value. Value, type and order are copied
                                    // from the column named colunaOrigem in the first open record
                                    // whose break order equals the field's.
                                    foreach (CampoEDI proxCampo in registroEDI.campos.Where(x => x.colunaOrigem != "" && x.colunaOrigem != null && x.valor == null))
                                    {
                                        //pegando o registro para buscar o campo da referencia que será a ordem mesmo
                                        RegistroEDI regOrigem = registros.Where(x => x.ordem == proxCampo.ordem).FirstOrDefault();

                                        if (regOrigem != null)
                                        {
                                            CampoEDI campo = regOrigem.campos.Where(x => x.campo == proxCampo.colunaOrigem).FirstOrDefault();
                                            if (campo != null)
                                            {
                                                proxCampo.tipo = campo.tipo;
                                                proxCampo.valor = campo.valor;
                                                proxCampo.ordem = campo.ordem;
                                            }
                                        }
                                    }
                                }
                                foreach (RegistroEDI registroEDI in regPreenchimentoQuebra)
                                {
                                    // Descendants are the records whose fk begins with the closing
                                    // record's pk, and they leave the working set together with
                                    // it.
                                    if (registroEDI.fkRegistro.Substring(0, regVErificaQuebra.pkRegistro.Length) == regVErificaQuebra.pkRegistro)
                                    { registros.Remove(registroEDI); }
                                }
                                registros.Remove(regVErificaQuebra);
                                // The next record keeps the closed record's parent fk and takes
                                // whatever key nextPK returns for the closed record.
                                pk = regVErificaQuebra.nextPK();
                                fk = regVErificaQuebra.fkRegistro;
                            }

                            // pk is empty unless a record was just closed. fk is either the pk of
                            // the previous break record of this line or the parent key set above.
                            RegistroEDI em = new RegistroEDI(pk, fk, registroQuebra.tabelaNome, registroQuebra.ordem);

                            // Chains the breaks, so the next break of this line becomes a child of
                            // this record.
                            fk = em.pkRegistro;
                            pk = "";
                            registros.Add(em);
                            // Also kept in the result, where it stays after the working set drops
                            // it.
                            arquivoEDI.registros.Add(em);
                        }

                        // CriaCampo uses this count to detect a line that has fewer columns than
                        // the layout.
                        int numeroDeCamposRegistroQuebra = registro.ediTipoRegistroCampo_sequencia.Count();

                        // 1-based number of the identifier field, or 0 when the layout has none.
                        int numeroDoCampoComBaseNoIdentificadorDaLinha = registro.ediTipoRegistroCampo_sequencia.Where(c => c.identificadorRegistro == 1).Select(r => r.numeroCampo).ToList().FirstOrDefault();

                        // Visits this layout's fields in sequencia order; the sequencia_id filter
                        // keeps only the fields belonging to it.
                        foreach (EdiTipoRegistroCampo registroCampo in registro.ediTipoRegistroCampo_sequencia.Where(x => x.sequencia_id == registro.sequencia).OrderBy(x => x.sequencia).ThenBy(c => c.identificadorRegistro))
                        {

                            // Each mapping of this field puts its value into one column of a break
                            // record.
                            foreach (ImportacaoEdiCampoTabela registroCampoTabela in listaRegistroCampoTabela.Where(x => x.ediTipoRegistro == registroCampo.sequencia_id && x.sequenciaCampo_id == registroCampo.numeroCampo && (x.campoNome != "" || x.campoNome != null) && (x.tabelaNome != "" || x.tabelaNome != null)).OrderBy(x => x.ediTipoRegistro))
                            {
                                // The target is the first open record with the mapping's break
                                // order; without one, the value is built but stored nowhere.
                                RegistroEDI regTemVar = registros.Where(x => x.ordem == registroCampoTabela.ordemQuebra).FirstOrDefault();

                                CampoEDI campo = CriaCampo(registroCampo, registroCampoTabela.campoNome, estruturaCampo.Value, delimitador, numeroLinha, this.GetLine(), numeroDeCamposRegistroQuebra, numeroDoCampoComBaseNoIdentificadorDaLinha);
                                // The field takes the mapping's break order, and the cast throws
                                // when ordemQuebra is null.
                                campo.ordem = (int)registroCampoTabela.ordemQuebra;

                                // A translation applies when its file text equals the field value,
                                // ignoring case, and a null field value matches no entry. When
                                // several entries match, the last one processed wins.
                                foreach (ImportacaoEdiCampoTabelaValor registroCampoTabelaValor in listaRegistroCampoTabelaValor.Where(x => x.idimportacaoedicampotabela == registroCampoTabela.id && x.valorarquivo.ToLower() == campo.valor?.ToString().ToLower() && (x.valorarquivo != "" || x.valorarquivo != null) && (x.valorgravar != "" || x.valorgravar != null)))
                                {
                                    if (registroCampoTabelaValor.valorgravar != null && registroCampoTabelaValor.valorgravar != "")
                                    {
                                        try
                                        {
                                            ConverteTipoSql(registroCampoTabelaValor, registroCampo);
                                            // The stored text is converted to the field's type by
                                            // ConverteTipoSql. A failed conversion stops the
                                            // import, with the cause in the message.
                                            campo.valor = ConverteTipoSql(registroCampoTabelaValor, registroCampo);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new CarregaDadosException("Erro ao efetuar depara de valor do arquivo para valor da tabela: " + ex);
                                        }
                                    }
                                }

                                if (regTemVar != null)
                                {
                                    // With utilizarquebraespecifica set to 1, a column that
                                    // already holds a value starts a new record of the same table
                                    // instead of being overwritten.
                                    if (registroCampoTabela.utilizarquebraespecifica == 1)
                                    {
                                        // The result is null both when the column is absent and
                                        // when it has no value yet.
                                        if (regTemVar.campos.Where(x => x.campo == registroCampoTabela.campoNome).Select(x => x.valor).ToList().FirstOrDefault() == null)
                                        {                                            
                                            regTemVar.addCampo(campo, registroCampoTabela.tipoOperacao);
                                        }
                                        else
                                        {

                                            // regTemVar itself has this break order, so this check
                                            // always finds a record to close, using the same steps
                                            // as for the layout's breaks above.
                                            if (registros.Where(x => x.ordem == registroCampoTabela.ordemQuebra).Count() > 0)
                                            {
                                                //criando PK e FK para o último registro da quebra gerando outros registros buscando os campos somente pela ordem da quebra que é o que vou utilziar como referencia
                                                RegistroEDI regVErificaQuebra = registros.Where(x => x.ordem == registroCampoTabela.ordemQuebra).LastOrDefault();
                                                List<RegistroEDI> regPreenchimentoQuebra =
                                                    registros.Where(x => x.fkRegistro.Length >= regVErificaQuebra.pkRegistro.Length).ToList();
                                                foreach (RegistroEDI registroEDI in regPreenchimentoQuebra)
                                                {
                                                    foreach (CampoEDI proxCampo in registroEDI.campos.Where(x => x.colunaOrigem != "" && x.colunaOrigem != null && x.valor == null))
                                                    {
                                                        //pegando o registro para buscar o campo da referencia que será a ordem mesmo
                                                        RegistroEDI regOrigem = registros.Where(x => x.ordem == proxCampo.ordem).FirstOrDefault();

                                                        if (regOrigem != null)
                                                        {
                                                            CampoEDI campProx = regOrigem.campos.Where(x => x.campo == proxCampo.colunaOrigem).FirstOrDefault();
                                                            if (campProx != null)
                                                            {
                                                                proxCampo.tipo = campProx.tipo;
                                                                proxCampo.valor = campProx.valor;
                                                                proxCampo.ordem = campProx.ordem;
                                                            }
                                                        }
                                                    }
                                                }
                                                foreach (RegistroEDI registroEDI in regPreenchimentoQuebra)
                                                {
                                                    if (registroEDI.fkRegistro.Substring(0, regVErificaQuebra.pkRegistro.Length) == regVErificaQuebra.pkRegistro)
                                                    { registros.Remove(registroEDI); }
                                                }
                                                registros.Remove(regVErificaQuebra);
                                                pk = regVErificaQuebra.nextPK();
                                                fk = regVErificaQuebra.fkRegistro;
                                            }

                                            // New record with the target's table and break order,
                                            // keyed as a sibling of the record just closed.
                                            RegistroEDI registro2 = new RegistroEDI(pk, fk, regTemVar.nomeTabela, regTemVar.ordem);

                                            fk = registro2.pkRegistro;
                                            pk = "";
                                            registros.Add(registro2);
                                            arquivoEDI.registros.Add(registro2);

                                            CampoEDI campoQuebra = null;

                                            // Recreates the bracketed columns of this break order
                                            // for the new record. [?var pk] and [?var fk] take its
                                            // own keys, [?fix text] gives a constant, and [?tab
                                            // table.column] stays empty until a later close fills
                                            // it.
                                            foreach (ImportacaoEdiCampoTabela reg in listaRegistroCampoTabela.Where(x => x.ordemQuebra == registroCampoTabela.ordemQuebra && x.sequenciaCampo_id == null && x.valor.StartsWith("[") == true && x.valor.EndsWith("]") == true && (x.campoNome != "" || x.campoNome != null) && (x.tabelaNome != "" || x.tabelaNome != null)).OrderBy(x => x.ediTipoRegistro))
                                            {
                                                if (reg.valor.ToLower() == "[?var pk]")
                                                {
                                                    campoQuebra = new CampoEDI { campo = reg.campoNome, tipo = TipoCampo.Alfanumerico, valor = registro2.pkRegistro, ordem = (int)reg.ordemQuebra };
                                                }
                                                else if (reg.valor.ToLower().StartsWith("[?fix "))
                                                {
                                                    // The whole expression is lowercased before the
                                                    // prefix is removed, so [?fix ABC] stores abc.
                                                    campoQuebra = new CampoEDI { campo = reg.campoNome, tipo = TipoCampo.Alfanumerico, valor = reg.valor.ToLower().Replace("[?fix ", "").Replace("]", ""), ordem = (int)reg.ordemQuebra };
                                                }
                                                else if (reg.valor.ToLower() == "[?var fk]")
                                                {
                                                    campoQuebra = new CampoEDI { campo = reg.campoNome, tipo = TipoCampo.Alfanumerico, valor = registro2.fkRegistro, ordem = (int)reg.ordemQuebra };
                                                }
                                                else if (reg.valor.ToLower().StartsWith("[?tab"))
                                                {
                                                    campoQuebra = new CampoEDI
                                                    {
                                                        tabelaOrigem = reg.valor.ToLower().Replace("[?tab", "").Replace("]", "").Split('.')[0],
                                                        colunaOrigem = reg.valor.ToLower().Replace("[?tab", "").Replace("]", "").Split('.')[1],
                                                        ordem = (int)reg.ordemQuebra
                                                    };
                                                }

                                                if (registro2 != null)
                                                {
                                                    registro2.addCampo(campoQuebra, reg.tipoOperacao);
                                                }

                                            }

                                            // Carries over the target's other columns, except the
                                            // keys and the column that caused the split; that
                                            // column is added last with its new value.
                                            foreach (CampoEDI campoRegTinhaVar in regTemVar.campos.Where(x => x.campo != "pk" && x.campo != "fk" && x.campo != campo.campo))
                                            {
                                                registro2.addCampo(campoRegTinhaVar, registroCampoTabela.tipoOperacao);
                                            }

                                            registro2.addCampo(campo, registroCampoTabela.tipoOperacao);
                                        }

                                    }
                                    else
                                    {
                                        // Without the specific-break flag, the field goes straight
                                        // into the target record with the mapping's operation
                                        // type.
                                        regTemVar.addCampo(campo, registroCampoTabela.tipoOperacao);
                                    }

                                }
                            }

                            // Applies the layout's bracketed mappings once per line, on the first
                            // field visited, each into the first open record with its break order.
                            if (!existeUmCampoDeIdentificacoDeRegistrosSemQuebras)
                            {
                                foreach (ImportacaoEdiCampoTabela registroCampoTabela in listaRegistroCampoTabela.Where(x => x.ediTipoRegistro == registroCampo.sequencia_id && x.sequenciaCampo_id == null && x.valor.StartsWith("[") == true && x.valor.EndsWith("]") == true && (x.campoNome != "" || x.campoNome != null) && (x.tabelaNome != "" || x.tabelaNome != null)).OrderBy(x => x.ediTipoRegistro))
                                {
                                    RegistroEDI registro2 = registros.Where(x => x.ordem == registroCampoTabela.ordemQuebra).FirstOrDefault();

                                    CampoEDI campo = null;

                                    if (registroCampoTabela.valor.ToLower() == "[?var pk]")
                                    {
                                        // Reads the key of the record found above.
                                        campo = new CampoEDI { campo = registroCampoTabela.campoNome, tipo = TipoCampo.Alfanumerico, valor = registro2.pkRegistro, ordem = (int)registroCampoTabela.ordemQuebra };
                                    }
                                    else if (registroCampoTabela.valor.ToLower().StartsWith("[?fix "))
                                    {
                                        campo = new CampoEDI { campo = registroCampoTabela.campoNome, tipo = TipoCampo.Alfanumerico, valor = registroCampoTabela.valor.ToLower().Replace("[?fix ", "").Replace("]", ""), ordem = (int)registroCampoTabela.ordemQuebra };
                                    }
                                    else if (registroCampoTabela.valor.ToLower() == "[?var fk]")
                                    {
                                        campo = new CampoEDI { campo = registroCampoTabela.campoNome, tipo = TipoCampo.Alfanumerico, valor = registro2.fkRegistro, ordem = (int)registroCampoTabela.ordemQuebra };
                                    }
                                    else if (registroCampoTabela.valor.ToLower().StartsWith("[?tab"))
                                    {
                                        campo = new CampoEDI
                                        {
                                            tabelaOrigem = registroCampoTabela.valor.ToLower().Replace("[?tab", "").Replace("]", "").Split('.')[0],
                                            colunaOrigem = registroCampoTabela.valor.ToLower().Replace("[?tab", "").Replace("]", "").Split('.')[1],
                                            ordem = (int)registroCampoTabela.ordemQuebra
                                        };
                                    }

                                    if (registro2 != null)
                                    {
                                        registro2.addCampo(campo, registroCampoTabela.tipoOperacao);
                                    }
                                }
                                // Set even when no bracketed mapping exists, so the query runs
                                // only once per line.
                                existeUmCampoDeIdentificacoDeRegistrosSemQuebras = true;
                            }

                        }
                        // Marks the line consumed so the next GetLine reads a new one.
                        linhaCorrente = null;
                        // Cleared so the next matched line runs its bracketed mappings again.
                        existeUmCampoDeIdentificacoDeRegistrosSemQuebras = false;
                    }


                }
            }
            catch (Exception ex)
            {
                // Every error is wrapped once more here, including a CarregaDadosException from
                // CriaCampo; CarregaDados then passes it on unchanged.
                throw new CarregaDadosException("Erro ao carregar os dados", ex);
            }

            Logger.Logger.debug(ToString(), "Fim da carga de dados", null);

            return null;
        }

        //Cria o objeto campoEdi preenchendo conforme regras e configuração realizada
        private CampoEDI CriaCampo(EdiTipoRegistroCampo registroCampo, string nomeCampoTabela, int estruturaCampo, string delimitador, int numeroLinha, string linha, int quantidadecamposlayout, int numerocampoidentificador)
        {
            // Cuts one layout field out of the line and converts it by tipoCampoSql into
            // CampoEDI.valor, which stays null for an empty value. Type and format problems throw
            // at once. Mandatory fields that are empty, or decimals that are zero, are only
            // recorded in strErroCarregaDados.
            string valor = "";

            var campo = new CampoEDI();
            campo.campo = nomeCampoTabela;
            campo.tipo = (TipoCampo)registroCampo.tipoCampoSql;

            //GetValorCampo
            if (estruturaCampo == 2)
            {
                //Delimitador
                if ((linha.Split(delimitador.ToCharArray(), StringSplitOptions.None).Count() < quantidadecamposlayout) &&
                    numerocampoidentificador < registroCampo.numeroCampo)
                {
                    // When the line has fewer columns than the layout has fields and this field
                    // comes after the identifier, the column is taken one position to the left.
                    // Example: with a 5-field layout, identifier field 1 and a 4-column line,
                    // field 3 reads index 1, the line's second column.
                    valor = linha.Split(delimitador.ToCharArray(), StringSplitOptions.None).ToList().ElementAt(registroCampo.numeroCampo - 2);
                }
                else
                {
                    // numeroCampo is 1-based, and a column past the end of the line makes
                    // ElementAt throw.
                    valor = linha.Split(delimitador.ToCharArray(), StringSplitOptions.None).ToList().ElementAt(registroCampo.numeroCampo - 1);
                }
            }
            else
            {
                // Uses 1-based inclusive positions, clamped to the line end the same way
                // GetIdentificadoRegistro clamps them.
                var tamanhoString = registroCampo.posicaoFinal.Value - (registroCampo.posicaoInicial.Value - 1);

                //Verifica se a posição existe dentro do arquivo e ajusta o tamanho do campo para finalizar na última posição do arquivo.
                if ((registroCampo.posicaoInicial.Value - 1 + tamanhoString) > linha.Length)
                {
                    tamanhoString = linha.Length - (registroCampo.posicaoInicial.Value - 1);
                }

                if (tamanhoString < 0)
                    throw new CarregaDadosException(new StringBuilder().AppendFormat("[Linha {0}] Conteúdo inválido. Codigo do Registro: {1}, Nome do Campo: {2}, Numero de posições do arquivo estão incorretas", this.numeroLinha, registroCampo.sequencia_id, registroCampo.descricao).ToString());

                //Posição
                try
                {
                    valor = linha.Substring(registroCampo.posicaoInicial.Value - 1, tamanhoString);
                }
                catch (Exception ex)
                {
                    throw new CarregaDadosException("Erro ao carregar os dados", ex);
                }
            }

            //Trim
            valor = valor.Replace("\t", "").Trim();

            //Alfa
            if (registroCampo.tipoCampoSql == (int)TipoCampo.Alfanumerico)
            {

                try
                {
                    // An empty alphanumeric value leaves valor null rather than an empty string.
                    if (valor.Length > 0)
                    {
                        campo.valor = valor;
                    }

                }
                catch (Exception ex)
                {
                    StringBuilder erro = new StringBuilder();
                    erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "3 - Alfanumérico", registroCampo.sequencia_id, registroCampo.descricao, valor);
                    throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString(), ex);
                }
            }

            //Inteiro
            else if (registroCampo.tipoCampoSql == (int)TipoCampo.Inteiro)
            {
                try
                {
                    // IsNumeric accepts more than Convert.ToInt32 does. Text such as 1.5 or 1e3
                    // passes the check but fails conversion, as does anything beyond the Int32
                    // range, and those cases end in the error below. Non-numeric text becomes null
                    // rather than an error.
                    if (valor.Length > 0 && IsNumeric(valor))
                    {
                        campo.valor = Convert.ToInt32(valor);
                    }
                    else
                    {
                        campo.valor = null;
                    }
                }
                catch (Exception ex)
                {
                    StringBuilder erro = new StringBuilder();
                    erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "1 - Inteiro", registroCampo.sequencia_id, registroCampo.descricao, valor);
                    throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString(), ex);
                }
            }

            //Data/Hora/Data-Hora
            else if (registroCampo.tipoCampoSql == (int)TipoCampo.Data || registroCampo.tipoCampoSql == (int)TipoCampo.Hora || registroCampo.tipoCampoSql == (int)TipoCampo.DataHora)
            {
                // Only digits mixed with / : space and - qualify, unless the mask contains MON.
                if (valor.Length > 0 && (IsNumeric(valor.Replace("/", "").Replace(":", "").Replace(" ", "").Replace("-", "")) || (registroCampo.mascara != null && registroCampo.mascara.Contains("MON"))))
                {
                    try
                    {
                        // Turns an upper-case mask into a .NET format. DD/MM/YYYY HH24:MI:SS is
                        // lowercased, then mm becomes MM before mi becomes mm so minutes stay
                        // lower case; h becomes H and 24 is dropped, giving dd/MM/yyyy HH:mm:ss. A
                        // null mask throws here and leads to the fallback.
                        String mascara = registroCampo.mascara.ToLower().Replace("D", "d").Replace("mm", "MM").Replace("mi", "mm").Replace("Y", "y").
                            Replace("h", "H").Replace("S", "s").Replace("24", "");

                        DateTime data = Convert.ToDateTime(DateTime.ParseExact(valor, mascara, CultureInfo.InvariantCulture));

                        campo.valor = data;
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // Fallback parser from the data layer, given the original mask and the
                            // type; if it fails too, the error below names the type.
                            var data = Convert.ToDateTime(new DAL.Repositorio.EdiTipoRegistroCampo().ConverteData(valor, registroCampo.mascara, registroCampo.tipoCampoSql));
                            campo.valor = data;
                        }
                        catch (Exception ex)
                        {

                            StringBuilder erro = new StringBuilder();
                            if (registroCampo.tipoCampoSql == 4)
                            {
                                erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "4 - Data", registroCampo.sequencia_id, registroCampo.descricao, valor);
                            }

                            if (registroCampo.tipoCampoSql == 5)
                            {
                                erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "5 - Hora", registroCampo.sequencia_id, registroCampo.descricao, valor);
                            }

                            if (registroCampo.tipoCampoSql == 6)
                            {
                                erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "6 - Data / Hora", registroCampo.sequencia_id, registroCampo.descricao, valor);
                            }
                            throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString(), ex);
                        }

                    }

                }
                else if (valor.Length > 0)
                {
                    // Non-empty text that is neither numeric nor under a MON mask is rejected; an
                    // empty value leaves valor null.
                    StringBuilder erro = new StringBuilder();
                    if (registroCampo.tipoCampoSql == 4)
                    {
                        erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "4 - Data", registroCampo.sequencia_id, registroCampo.descricao, valor);
                    }

                    if (registroCampo.tipoCampoSql == 5)
                    {
                        erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "5 - Hora", registroCampo.sequencia_id, registroCampo.descricao, valor);
                    }

                    if (registroCampo.tipoCampoSql == 6)
                    {
                        erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "6 - Data / Hora", registroCampo.sequencia_id, registroCampo.descricao, valor);
                    }

                    throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString());
                }
            }

            else if (registroCampo.tipoCampoSql == (int)TipoCampo.Decimal)
            {
                if (valor.Length > 0)
                {
                    // With formatarDecimal set to 1, a comma is read as the decimal point. For
                    // example, 12,345 with precision 2 parses to 12.345 and rounds to 12.34,
                    // because Decimal.Round rounds half to even. Text with both separators, such
                    // as 1.234,56, fails to parse.
                    if (registroCampo.formatarDecimal == 1)
                    {
                        try
                        {

                            valor = valor.Replace(",", ".");
                            campo.valor = Decimal.Round(Decimal.Parse(valor, System.Globalization.CultureInfo.InvariantCulture), registroCampo.pRecisaoDecimal.Value);
                        }
                        catch (Exception ex)
                        {
                            StringBuilder erro = new StringBuilder();
                            erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, valor);
                            throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString(), ex);
                        }
                    }

                    else
                    {
                        if (valor.Contains(".")|| valor.Contains(","))
                        {
                            // Otherwise the digits are read as a whole number with implied
                            // decimals: separators are removed and the result is divided by 10 to
                            // the power of the precision. 1.234,56 with precision 2 gives 123456 /
                            // 100 = 1234.56, and 12345 with precision 3 gives 12.345.
                            valor = valor.Replace(".", "").Replace(",", "");
                        }

                        if (!IsNumeric(valor))
                        {
                            StringBuilder erro = new StringBuilder();
                            erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, valor);
                            throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString());
                        }

                        try
                        {
                            // Builds 10 to the power of the precision as text: precision 2 gives
                            // 100, precision 0 gives 1.
                            String p = "1" + String.Join("", Enumerable.Repeat("0", registroCampo.pRecisaoDecimal.Value));
                            campo.valor = Convert.ToDecimal(valor) / Convert.ToDecimal(p);
                        }
                        catch (Exception ex)
                        {
                            StringBuilder erro = new StringBuilder();
                            erro.AppendFormat("[Linha {0}] Conteúdo inválido para campo do tipo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, "2 - Decimal", registroCampo.sequencia_id, registroCampo.descricao, valor);
                            throw new CarregaDadosException("Erro ao carregar os dados: " + erro.ToString(), ex);
                        }
                    }



                    // A mandatory decimal equal to zero is recorded, not thrown, so parsing
                    // continues.
                    if (campo.valor is decimal && registroCampo.obrigatorio == 1 && ((decimal)campo.valor) == 0)
                    {
                        if (strErroCarregaDados == null)
                        { strErroCarregaDados = new StringBuilder(); }

                        strErroCarregaDados.AppendFormat("[Linha {0}] Conteúdo do campo é obrigatório e foi informado incorretamente no arquivo, verificar o arquivo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, nomeArquivo, registroCampo.sequencia_id, registroCampo.descricao, valor);

                    }

                }
            }

            if (registroCampo.obrigatorio == 1)
            {
                // Checks the trimmed raw text, so a mandatory field of any type that was empty in
                // the file is recorded, and the field is still returned.
                if (valor == "" || valor == null)
                {
                    if (strErroCarregaDados == null)
                    { strErroCarregaDados = new StringBuilder(); }

                    strErroCarregaDados.AppendFormat("[Linha {0}] Conteúdo do campo é obrigatório e foi informado incorretamente no arquivo, verificar o arquivo {1}. Codigo do Registro: {2}, Nome do Campo: {3}, Valor: {4}", numeroLinha, nomeArquivo, registroCampo.sequencia_id, registroCampo.descricao, valor);
                }
            }

            return campo;
        }

        //Verifica se valor é  campo numerico ou não
        private static bool IsNumeric(object expression)
        {
            double retNum;
            // NumberStyles.Any with invariant format accepts signs, thousands commas, a decimal
            // point, exponents, parentheses and surrounding spaces, so 1,000 and (5) count as
            // numeric. A null input becomes an empty string and gives false.
            bool isNum = Double.TryParse(Convert.ToString(expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }

        //Converte para o tipo correto no sql
        private object ConverteTipoSql(ImportacaoEdiCampoTabelaValor registroCampoTabelaValor, EdiTipoRegistroCampo registroCampo)
        {

            // Converts the stored text of a value translation to the field's type; unknown types
            // and empty text give null. Unlike CriaCampo, an integer or decimal that IsNumeric
            // rejects gives null instead of an error.
            object campo = null;

            //Inteiro
            if (registroCampo.tipoCampoSql == (int)TipoCampo.Inteiro)
            {

                if (registroCampoTabelaValor.valorgravar.Length > 0 && IsNumeric(registroCampoTabelaValor.valorgravar))
                {
                    campo = Convert.ToInt32(registroCampoTabelaValor.valorgravar);
                }
                else
                {
                    campo = null;
                }

            }
            //Decimal
            else if (registroCampo.tipoCampoSql == (int)TipoCampo.Decimal)
            {
                if (registroCampoTabelaValor.valorgravar.Length > 0)
                {
                    if ((registroCampoTabelaValor.valorgravar.Contains(".") || registroCampoTabelaValor.valorgravar.Contains(",")))
                    {
                        // The stripped text is written back into the translation entry itself, so
                        // later lines see it already stripped; stripping it again changes nothing.
                        registroCampoTabelaValor.valorgravar = registroCampoTabelaValor.valorgravar.Replace(".", "").Replace(",", "");
                    }

                    if (!IsNumeric(registroCampoTabelaValor.valorgravar))
                    {
                        campo = null;
                    }
                    else
                    {
                        // Always read as implied decimals, whatever formatarDecimal says: 150 with
                        // precision 2 gives 1.50.
                        String p = "1" + String.Join("", Enumerable.Repeat("0", registroCampo.pRecisaoDecimal.Value));
                        campo = Convert.ToDecimal(registroCampoTabelaValor.valorgravar) / Convert.ToDecimal(p);
                    }
                }
            }
            //Alfa
            else if (registroCampo.tipoCampoSql == (int)TipoCampo.Alfanumerico)
            {
                if (registroCampoTabelaValor.valorgravar.Length > 0)
                {
                    // Only surrounding spaces are removed; the case of the stored text is kept.
                    campo = registroCampoTabelaValor.valorgravar.Trim();
                }
            }

            //Data/Hora/Data-Hora
            else if (registroCampo.tipoCampoSql == (int)TipoCampo.Data || registroCampo.tipoCampoSql == (int)TipoCampo.Hora || registroCampo.tipoCampoSql == (int)TipoCampo.DataHora)
            {
                // Here a MON mask admits the value even when it is empty, and a failing fallback
                // parser is not caught in this method, so CarregaDado reports it.
                if ((registroCampoTabelaValor.valorgravar.Length > 0 && IsNumeric(registroCampoTabelaValor.valorgravar.Replace("/", "").Replace(":", "").Replace(" ", "").Replace("-", ""))) || (registroCampo.mascara != null && registroCampo.mascara.Contains("MON")))
                {
                    try
                    {

                        // Same mask conversion as in CriaCampo: DD/MM/YYYY HH24:MI:SS becomes
                        // dd/MM/yyyy HH:mm:ss.
                        String mascara = registroCampo.mascara.ToLower().Replace("D", "d").Replace("mm", "MM").Replace("mi", "mm").Replace("Y", "y").
                            Replace("h", "H").Replace("S", "s").Replace("24", "");

                        campo = Convert.ToDateTime(DateTime.ParseExact(registroCampoTabelaValor.valorgravar, mascara, CultureInfo.InvariantCulture));
                    }
                    catch (Exception)
                    {
                        campo = Convert.ToDateTime(new DAL.Repositorio.EdiTipoRegistroCampo().ConverteData(registroCampoTabelaValor.valorgravar,
                                    registroCampo.mascara, registroCampo.tipoCampoSql));
                    }

                }
            }
            return campo;
        }

        #endregion

        #region Métodos Predicados

        private bool ExisteRegistroDaLinha(EdiTipoRegistro x)
        {
            // Compares a layout's code with the identifier of the current line, which is
            // recomputed on every call.
            return x.codigoRegistro == GetIdentificadoRegistro();
        }

        #endregion

        private bool RegistroDaLinha(EdiTipoRegistro x)
        {
            // Same test as ExisteRegistroDaLinha, used as the filter for layouts whose breaks and
            // fields are applied. Each evaluation may read a new line when the current one was
            // cleared.
            return x.codigoRegistro == GetIdentificadoRegistro();
        }
    }
}
