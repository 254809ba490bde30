/*
 * Reads and maintains Model.EdiAutomaticoLog rows on the generic Repositorio base. Two raw SQL
 * queries join each log row to its ediautomatico parent on grupo, empresa and sequencia and keep
 * only parents of tipo 1 or 2, ordered by grupo, empresa, sequencia and dtinclusao.
 * buscarProgramacao selects rows by situacaoarquivo 2 alone. buscarProgramacaoPendente selects
 * rows with situacaoarquivo 1 that still have an email or FTP step at state 2 and a non-empty
 * destination for it. Insert, update and delete follow the key-checked, log-and-return pattern.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    using System.Text;

    public class EdiAutomaticoLog : Repositorio<Model.EdiAutomaticoLog>, IDisposable
    {

        public EdiAutomaticoLog()
            : base()
        {
        }

        public EdiAutomaticoLog(ITransacao trx) : base(trx)
        {
        }


        public List<Model.EdiAutomaticoLog> buscarProgramacao()
        {
            var sql = new StringBuilder();

            // Selects every log column and then exposes sequencia a second time under the column
            // name sequencia_id.
            sql.Append(" SELECT ediautomatico_log.*, ediautomatico_log.sequencia AS sequencia_id ");
            sql.Append(" FROM ediautomatico_log ");
            // Joins on all three columns, so a log row without a parent of matching grupo, empresa
            // and sequencia is dropped.
            sql.Append(" INNER JOIN ediautomatico ON ediautomatico.grupo = ediautomatico_log.grupo ");
            sql.Append(" AND ediautomatico.empresa = ediautomatico_log.empresa ");
            sql.Append(" AND ediautomatico.sequencia = ediautomatico_log.sequencia ");
            sql.Append(" WHERE ediautomatico_log.situacaoarquivo = 2 ");
            // The tipo filter applies to the parent row. Results are ordered by dtinclusao inside
            // each grupo, empresa and sequencia.
            sql.Append(" AND ediautomatico.tipo IN (1,2) ORDER BY grupo,empresa,sequencia,dtinclusao ");

            // The SQL is fixed text with no parameters, and executaSQL maps each result row to
            // Model.EdiAutomaticoLog.
            return this.executaSQL<Model.EdiAutomaticoLog>(sql.ToString());

        }


        public List<Model.EdiAutomaticoLog> buscarProgramacaoPendente()
        {
            var sql = new StringBuilder();

            sql.Append(" SELECT ediautomatico_log.*, ediautomatico_log.sequencia AS sequencia_id ");
            sql.Append(" FROM ediautomatico_log ");
            sql.Append(" INNER JOIN ediautomatico ON ediautomatico.grupo = ediautomatico_log.grupo ");
            sql.Append(" AND ediautomatico.empresa = ediautomatico_log.empresa ");
            sql.Append(" AND ediautomatico.sequencia = ediautomatico_log.sequencia ");
            // The outer parentheses keep situacaoarquivo = 1 bound to the whole email-or-FTP
            // condition before the tipo filter is added with AND.
            sql.Append(" WHERE (ediautomatico_log.situacaoarquivo = 1 ");
            // COALESCE turns a null address into an empty string, so a pending step counts only
            // when its destination is set. For example, situacaoemail 2 with a null
            // emaildestinatario does not match, unless the FTP branch does.
            sql.Append(" AND ((ediautomatico_log.situacaoemail = 2 AND COALESCE(ediautomatico.emaildestinatario,'') <> '' ) OR (ediautomatico_log.situacaoftp = 2 AND COALESCE(ediautomatico.servidorftpdestinatario,'') <> '' ))) ");
            sql.Append(" AND ediautomatico.tipo IN (1,2) ORDER BY grupo,empresa,sequencia,dtinclusao ");

            return this.executaSQL<Model.EdiAutomaticoLog>(sql.ToString());

        }

        public Model.EdiAutomaticoLog inserir( Model.EdiAutomaticoLog ediAutomaticoLog)
        {
            // An existing key returns the stored row, and insert runs only on a null lookup. If
            // insert throws, null is returned after logging.
            Model.EdiAutomaticoLog ediAutomaticoLogPesq = this.get(ediAutomaticoLog.key());

            if (ediAutomaticoLogPesq == null)
            {
                try
                {
                    ediAutomaticoLogPesq = this.insert(ediAutomaticoLog);

                    return ediAutomaticoLogPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return ediAutomaticoLogPesq;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "EdiAutomaticoLog :" + ediAutomaticoLog.keyToString() + " Já existe");
                return ediAutomaticoLogPesq;

            }
            
        }

        public bool alterar( Model.EdiAutomaticoLog ediAutomaticoLog)
        {
            // Update requires a row found by key. A missing key or an update that throws gives
            // false.
            if (this.get(ediAutomaticoLog.key()) != null)
            {
                try
                {
                    this.update(ediAutomaticoLog);

                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    return false;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "EdiAutomaticoLog :" + ediAutomaticoLog.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.EdiAutomaticoLog ediAutomaticoLog)
        {
            try
            {
                // Delete is attempted directly, and its exceptions are logged and returned as
                // false.
                this.delete(ediAutomaticoLog);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

            }
            return false;
        }
    }
}
