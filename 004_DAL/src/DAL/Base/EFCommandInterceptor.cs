/*
 * Entity Framework command interceptor that sends each synchronous command's SQL to the logger
 * after it runs, with parameter values written into the text. The three Executed hooks all call
 * LogIfNonAsync. It drops commands on the ContextLogger container and async commands, then calls
 * Captura. Captura inlines the parameters and passes the text to Logger.Logger.sql with the
 * transaction's hash code. The Executing hooks are empty, so only commands that have run are
 * captured.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace DAL.Base
{
    public class EFCommandInterceptor : IDbCommandInterceptor
    {
        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            LogIfNonAsync(command, interceptionContext);
        }

        /// <summary>
        /// Nothing is done before execution; capture happens in the matching Executed hook.
        /// </summary>
        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {

        }

        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            LogIfNonAsync(command, interceptionContext);
        }

        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {

        }

        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            LogIfNonAsync(command, interceptionContext);
        }

        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {

        }

        // Skips commands executed on the logger's own context
        private void LogIfNonAsync<TResult>(DbCommand command, DbCommandInterceptionContext<TResult> interceptionContext)
        {
            try
            {
                if (interceptionContext.ObjectContexts.Where(x => x.DefaultContainerName == "ContextLogger").FirstOrDefault() != null)
                    return;
            }
            catch (System.Exception ex)
            {
                // If reading the object contexts throws, the command is skipped rather than logged
                // or allowed to fail.
                return;
            }

            // Async commands never reach Captura.
            if (!interceptionContext.IsAsync)
                Captura(command);
        }

        private void LogInfo(string command, string commandText)
        {
            Console.WriteLine("Intercepted on: {0} :- {1} ", command, commandText);
        }

        protected void Captura(DbCommand command)
        {
            var query = command.CommandText;
            try
            {
                // Parameters are walked from last to first. With names such as p1 and p10 in index
                // order, @p10 is then replaced before @p1 can match its prefix.
                for (var i = command.Parameters.Count ; i != 0 ; i--)
                {
                    var parameter = command.Parameters[i - 1];

                    // A null Value throws here; the catch below logs that error, and the query is
                    // still logged with the substitutions already made.
                    string value = parameter.Value.ToString();

                    // Values of these types are written as quoted literals; other types such as
                    // Int32 or Boolean are written bare.
                    if (parameter.DbType == System.Data.DbType.Date ||
                        parameter.DbType == System.Data.DbType.DateTime ||
                        parameter.DbType == System.Data.DbType.DateTime2 ||
                        parameter.DbType == System.Data.DbType.DateTimeOffset ||
                        parameter.DbType == System.Data.DbType.String ||
                        parameter.DbType == System.Data.DbType.AnsiString ||
                        parameter.DbType == System.Data.DbType.AnsiStringFixedLength ||
                        parameter.DbType == System.Data.DbType.Binary ||
                        parameter.DbType == System.Data.DbType.Decimal ||
                        parameter.DbType == System.Data.DbType.Double ||
                        parameter.DbType == System.Data.DbType.Time ||
                        parameter.DbType == System.Data.DbType.VarNumeric ||
            parameter.DbType == System.Data.DbType.Object ||
            parameter.DbType.Equals(null))
                    {
                        if (parameter.Value != null && parameter.Value != DBNull.Value)
                        {
                            if (parameter.DbType is System.Data.DbType.Decimal || parameter.DbType == System.Data.DbType.Double)
                            {
                                // Normalises the decimal separator, e.g. "12,5" becomes "12.5".
                                value = value.Replace(",", ".");
                            }

                            // E.g. @p0 holding abc becomes 'abc' in the logged text.
                            query = query.Replace("@" + parameter.ParameterName, "'" + value + "'");

                            continue;
                        }
                    }

                    // Unquoted types and DBNull land here; DBNull.Value formats as an empty
                    // string, so it is written as NULL.
                    query = query.Replace("@" + parameter.ParameterName, value != "" ? value : "NULL");

                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            var sql = query.ToString();
            // The hash code lets statements of one transaction be grouped; it is null when the
            // command has no transaction.
            Logger.Logger.sql(sql, command.Transaction?.GetHashCode().ToString());
            
        }
    }
}
