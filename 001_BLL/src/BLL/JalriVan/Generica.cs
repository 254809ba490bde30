/*
 * Writes a generic EDI import to the database and models the rows it is built from.
 * Generica.importa asks the ArquivoEdi for INSERT statements, runs each through
 * ImportacaoEdi.insertGenerico on one transaction, and commits. Any exception rolls back and
 * stores the exception message. RegistroEDI is one row bound for a table. It has a dotted
 * hierarchical key derived from its parent key, and CampoEDI values merged by addCampo under
 * replace, sum or subtract operations. Its geraInsert turns the row into SQL text with literals
 * formatted per field type. nextPK and nextFK supply keys for the next sibling and for child rows.
 */
using DAL;
using Logger;
using Model;
using Model.EdiImportacao;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BLL.JalriVan
{
    public class Generica
    {
        public RetornoProcessamentoArquivo importa(int grupo, int empresa, int? filial, int? unidade, string cnpjCpfCodigo, long idImportacaoEdi, int usuario, Model.Enums.EdiImportacao.TipoImportacao? tipoimportacao, FileInfo file, ArquivoEdi arquivoEdi)
        {
            Logger.Logger.debug(this.ToString(), "Início da gravação dos registros pela Importação Generica.", null);
            RetornoProcessamentoArquivo retorno = new RetornoProcessamentoArquivo();
            using (ITransacao trx = new Transacao().begin())
            {
                DAL.Repositorio.ImportacaoEdi repository = new DAL.Repositorio.ImportacaoEdi(trx);
                try
                {
                    // The statements are produced with the same trx, so any lookups made while
                    // building them see the same transaction as the inserts.
                    List<string> stmts = arquivoEdi.geraInsert(cnpjCpfCodigo, idImportacaoEdi, trx);

                    // Statements run in list order. A failure on any one rolls back all those
                    // already executed.
                    foreach (var stmt in stmts)
                    {
                        repository.insertGenerico(stmt);
                    }

                    if (retorno.situacaoArquivo == Model.Enums.SituacaoArquivo.Processando)
                        retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.Processado;

                    // The commit is not tied to the status check above; every run that reaches
                    // here commits.
                    trx.commit();
                }
                catch (Exception ex)
                {
                    trx.rollback();
                    Logger.Logger.error(this.ToString(), ex);
                    retorno.situacaoArquivo = Model.Enums.SituacaoArquivo.ProcessadoComErro;
                    // Replaces erroImportacao with the bare exception message.
                    retorno.erroImportacao = ex.Message.ToString();
                }
            }
            return retorno;
        }
    }

    public class RegistroEDI
    {
        public string pkRegistro { get; set; } // A primary Key do Registro EDI
        public string fkRegistro { get; set; } // A foreign Key do Registro EDI
        public int ordem { get; set; } // A ordem para geração do INSERT (para tabelas Pai e Filhos) mas em grupos diferentes
        public string nomeTabela { get; set; } // O nome da tabela que será utilizada no INSERT
        public List<CampoEDI> campos { get; set; } // A lista de campos com os valores e tipos


        public long? idtabelaanterior { get; set; }

        public RegistroEDI(string pkRegistro, string fkRegistro, string nomeTabela, int ordem)
        {
            this.campos = new List<CampoEDI>();
            this.fkRegistro = fkRegistro;
            // The key is the parent key plus a dot plus this row's key. For example, fk "001" and
            // pk "002" give "001.002". fk "" and pk "" give "001". fk "001" and pk "" give
            // "001.001".
            this.pkRegistro = (fkRegistro != "" ? fkRegistro + "." : "") + (pkRegistro != "" ? pkRegistro : "001");
            this.nomeTabela = nomeTabela;
            this.ordem = ordem;
        }

        /// <summary>
        /// campos stays null with this constructor, so addCampo and geraInsert need a row built
        /// with the other one.
        /// </summary>
        public RegistroEDI(long? idtabelaanterior)
        {
            this.idtabelaanterior = idtabelaanterior;
        }

        /// <summary>
        /// O próximo valor do PK no mesmo nível
        /// </summary>
        /// <returns></returns>
        public string nextPK()
        {
            string str = this.pkRegistro;
            string retorno = "";
            if (str.Contains("."))
            {
                // Only the last segment is incremented and returned, without the parent prefix.
                // For example, "001.002" gives "003". The caller passes it back with the fk to
                // build the full key. A non-numeric segment throws FormatException.
                int valor = int.Parse(str.Split('.').Last()) + 1;
                retorno = valor.ToString("D3");
            }
            else if (this.pkRegistro != "")
            {
                // D3 pads to at least three digits: "004" gives "005", and "999" gives "1000".
                retorno = (int.Parse(this.pkRegistro) + 1).ToString("D3");
            }
            else
            {
                retorno = "001";
            }
            return retorno;
        }

        /// <summary>
        /// O próximo Valor do FK para criar a Linha filho
        /// </summary>
        /// <returns></returns>
        public string nextFK()
        {
            // A top-level row "001" with an empty fk returns "001" for its children. A child
            // "001.002" with fk "001" returns "001", its own parent key.
            if (!string.IsNullOrEmpty(this.fkRegistro))
                return this.fkRegistro;
            else
                return this.pkRegistro;
        }

        /// <summary>
        /// Fields are matched by exact, case-sensitive name. The method never throws: it returns ""
        /// on success, or the exception message on failure. An operation other than the three
        /// handled adds nothing.
        /// </summary>
        public string addCampo(CampoEDI campo, Model.Enums.EdiImportacao.TipoOperacao tipoOperacao)
        {
            try
            {
                if (Model.Enums.EdiImportacao.TipoOperacao.SUBSTITUICAOVALOR == tipoOperacao)
                {
                    if (campos.Where(x => x.campo == campo.campo).Count() > 0)
                    {
                        // The old entry is removed and the new one appended, so a replaced field
                        // moves to the end of the column order.
                        campos.Remove(campos.Where(x => x.campo == campo.campo).FirstOrDefault());
                    }
                    campos.Add(campo);
                }
                else if (Model.Enums.EdiImportacao.TipoOperacao.SOMAVALOR == tipoOperacao)
                {
                    // For sum and subtract, a field that is neither Decimal nor Inteiro is dropped
                    // without any message.
                    if (campo.tipo == TipoCampo.Decimal || campo.tipo == TipoCampo.Inteiro)
                    {
                        if (campos.Where(x => x.campo == campo.campo).Count() > 0)
                        {
                            CampoEDI campoSoma = campos.Where(x => x.campo == campo.campo).FirstOrDefault();

                            // The existing CampoEDI is changed in place. For example, Decimal 10.5
                            // plus 2.25 stores 12.75. The unboxing casts need valor to hold a
                            // boxed decimal or long; anything else throws InvalidCastException,
                            // which comes back as the returned message.
                            if (campoSoma.tipo == TipoCampo.Decimal && campo.tipo == TipoCampo.Decimal)
                                campoSoma.valor = (decimal)campoSoma.valor + (decimal)campo.valor;
                            else if (campoSoma.tipo == TipoCampo.Inteiro && campo.tipo == TipoCampo.Inteiro)
                                campoSoma.valor = (long)campoSoma.valor + (long)campo.valor;
                            else
                                throw new Exception("Tipo " + campoSoma.tipo + "do Campo (" + campoSoma.campo + ") Diferente do Tipo " + campo.tipo + "do Campo(" + campo.campo + ") ");
                        }
                        else
                        {
                            campos.Add(campo);
                        }
                    }
                }
                else if (Model.Enums.EdiImportacao.TipoOperacao.SUBTRAIVALOR == tipoOperacao)
                {
                    if (campo.tipo == TipoCampo.Decimal || campo.tipo == TipoCampo.Inteiro)
                    {
                        if (campos.Where(x => x.campo == campo.campo).Count() > 0)
                        {
                            CampoEDI campoSubtrai = campos.Where(x => x.campo == campo.campo).FirstOrDefault();

                            // Works like the sum: Inteiro 10 minus 3 leaves 7 on the existing
                            // field. A new field with no match is added as is, not negated.
                            if (campoSubtrai.tipo == TipoCampo.Decimal && campo.tipo == TipoCampo.Decimal)
                                campoSubtrai.valor = (decimal)campoSubtrai.valor - (decimal)campo.valor;
                            else if (campoSubtrai.tipo == TipoCampo.Inteiro && campo.tipo == TipoCampo.Inteiro)
                                campoSubtrai.valor = (long)campoSubtrai.valor - (long)campo.valor;
                            else
                                throw new Exception("Tipo " + campoSubtrai.tipo + "do Campo (" + campoSubtrai.campo + ") Diferente do Tipo " + campo.tipo + "do Campo(" + campo.campo + ") ");
                        }
                        else
                        {
                            campos.Add(campo);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "";
        }

        /// <summary>
        /// Gera o comando INSERT
        /// </summary>
        /// <returns></returns>
        public string geraInsert(long? id, ITransacao trx, int gerartabelaarquivoediimportado)
        {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();

            string stmtcolumns = "";
            string stmtvalues = "";

            //Caso for um Registro Fixo como o caso da Notafiscalsimplestemporaria, deixar o campo id como PK
            if (nomeTabela.StartsWith("notafiscalsimples_", StringComparison.CurrentCultureIgnoreCase))
            {
                // For notafiscalsimples_ tables the id column is filled from here, and
                // gerartabelaarquivoediimportado is not consulted. The header table takes id as
                // its own key. The item table takes a fresh sequence as its key and id as its
                // parent reference.
                if (nomeTabela.Equals("notafiscalsimples_temporaria", StringComparison.CurrentCultureIgnoreCase))
                {
                    stmtcolumns += "id";
                    stmtvalues += id;
                }
                else if (nomeTabela.Equals("notafiscalsimples_item_temporaria", StringComparison.CurrentCultureIgnoreCase))
                {
                    long idAutomatico = new DAL.Repositorio.NotaFiscalSimplesItemTemporaria(trx).sequence();
                    stmtcolumns += "id, id_notafiscalsimples_temporaria";

                    stmtvalues += idAutomatico + "," + id;
                }
            }
            else if (gerartabelaarquivoediimportado == 1)
            {
                if (nomeTabela.Equals("arquivoedi_importado", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The id column is added only if the fields do not already supply one, so a
                    // column is not listed twice.
                    if (this.campos.Where(x => x.campo == "id").AsQueryable().Count() <= 0)
                    {
                        stmtcolumns += "id";
                        stmtvalues += id;
                    }
                }
                else if (nomeTabela.StartsWith("arquivoedi_", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (this.campos.Where(x => x.campo == "idarquivoedi_importado").AsQueryable().Count() <= 0)
                    {
                        stmtcolumns += "idarquivoedi_importado";
                        stmtvalues += id;
                    }
                }
            }

            foreach (CampoEDI campo in this.campos)
            {
                // A comma goes in only when something is already listed, so the first column has
                // no leading separator.
                if (!string.IsNullOrEmpty(stmtcolumns))
                {
                    stmtcolumns += ",";
                    stmtvalues += ",";
                }

                stmtcolumns += campo.campo.ToLower();

                // A null value, or one whose text is empty, becomes NULL whatever its type.
                if (string.IsNullOrEmpty(Convert.ToString(campo.valor)))
                {
                    stmtvalues += "NULL";
                }
                else
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("pt-BR");

                    switch (campo.tipo)
                    {
                        case TipoCampo.Alfanumerico:
                            // Single quotes are doubled, so D'AVILA becomes 'D''AVILA'.
                            stmtvalues += "'" + Convert.ToString(campo.valor).Replace("'", "''") + "'";
                            break;

                        case TipoCampo.Data:
                            stmtvalues += "'" + (((DateTime)campo.valor).ToString("yyyy-MM-dd", culture)) + "'";
                            break;

                        case TipoCampo.DataHora:
                            stmtvalues += "'" + (((DateTime)campo.valor).ToString("yyyy-MM-dd HH:mm:ss", culture)) + "'";
                            break;

                        case TipoCampo.Decimal:
                            // en-US gives a dot as the decimal separator: 1234.5 becomes
                            // '1234.5'::NUMERIC, using the PostgreSQL cast syntax.
                            stmtvalues += "'" + (((decimal)campo.valor).ToString(new System.Globalization.CultureInfo("en-US"))) + "'::NUMERIC";
                            break;

                        case TipoCampo.Hora:
                            stmtvalues += "'" + Convert.ToString(campo.valor).Replace("'", "''") + "'";
                            break;

                        case TipoCampo.Inteiro:
                            // Inteiro values are appended as their plain text, without quotes.
                            stmtvalues += campo.valor;
                            break;

                    }
                }
            }

            // Produces, for example, INSERT INTO arquivoedi_x(idarquivoedi_importado,campo1)
            // VALUES (42,'A'), with column names lowercased and the table name inserted verbatim.
            columns.AppendFormat("INSERT INTO " + this.nomeTabela + "({0}) ", stmtcolumns);
            values.AppendFormat(" VALUES ({0})", stmtvalues);

            return (columns.ToString() + values.ToString());
        }
    }



}
