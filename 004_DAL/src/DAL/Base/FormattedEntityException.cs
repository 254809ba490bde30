/*
 * Turns an EntityException into an exception whose Message is the underlying database error text.
 * Npgsql errors are checked first, then SQL Server errors.
 */
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Text;
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects.DataClasses;
using Npgsql;
using System.Data.Entity.Infrastructure;

namespace DAL.Base
{
    public class FormattedEntityException
       : Exception
    {
        /// <summary>
        /// The inner message is passed to the base, so the fallbacks below return the
        /// EntityException's own text.
        /// </summary>
        public FormattedEntityException(
            EntityException innerException)
            : base(innerException.Message, innerException)
        {
        }

        public override string Message
        {
            get
            {
                try
                {
                    // Here InnerException is the EntityException itself, so this reads the
                    // exception directly beneath it.
                    var innerException = InnerException.InnerException
                         as NpgsqlException;

                    var sb = new StringBuilder();

                    if (innerException != null)
                    {
                        sb.AppendLine(innerException.Message);
                        if (innerException.InnerException != null) sb.AppendLine(innerException.InnerException.Message);
                        return sb.ToString();
                    }

                    // The SQL Server path expects an UpdateException wrapping a SqlException, and
                    // writes one line per SqlError.
                    var updException = InnerException.InnerException as UpdateException;

                    var SqlException = updException.InnerException as SqlException;

                    if (SqlException != null)
                    {
                        foreach (SqlError error in SqlException.Errors)
                        {
                            sb.AppendLine(error.Message);
                        }
                        return sb.ToString();
                    }

                    return base.Message;
                }
                catch (Exception)
                {
                    // If a level is missing or a cast fails, the EntityException's message is
                    // returned.
                    return base.Message;
                }
            }
        }
    }
}
