/*
 * Wraps an Entity Framework validation exception so that its Message lists every failing entity
 * and property. The constructor passes a null message, so the base Message is the framework's
 * default.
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
    public class FormattedDbEntityValidationException
        : Exception
    {
        public FormattedDbEntityValidationException(
            DbEntityValidationException innerException)
            : base(null, innerException)
        {
        }

        public override string Message
        {
            get
            {
                var innerException = InnerException
                    as DbEntityValidationException;
                // For each entity entry, one header line names its full type and state. One
                // indented line follows per error, with the property name, its current value and
                // the message.
                if (innerException != null)
                {
                    var sb = new StringBuilder();

                    sb.AppendLine();
                    sb.AppendLine();
                    // E.g. "- Entity of type "X" in state "Added" has the following validation
                    // errors:" followed by "-- Property: ..." lines.
                    foreach (var eve in innerException.EntityValidationErrors)
                    {
                        sb.AppendLine(string.Format(
                            "- Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                            eve.Entry.Entity.GetType().FullName, eve.Entry.State));
                        foreach (var ve in eve.ValidationErrors)
                        {
                            // The value shown is read from the entry's current values by property
                            // name, so it is what was about to be saved.
                            sb.AppendLine(string.Format("-- Property: \"{0}\", Value: \"{1}\", Error: \"{2}\"",
                                ve.PropertyName,
                                eve.Entry.CurrentValues.GetValue<object>(ve.PropertyName),
                                ve.ErrorMessage));
                        }
                    }
                    sb.AppendLine();

                    return sb.ToString();
                }

                var updException = (UpdateException)InnerException.InnerException;

                foreach (var error in ((SqlException)updException.InnerException).Errors)
                {
                    var _error = (SqlError)error;

                    var sb = new StringBuilder();

                    sb.AppendLine();
                    sb.AppendLine();

                    sb.AppendLine();
                    return sb.ToString();
                }

                return base.Message;
            }
        }
    }
}
