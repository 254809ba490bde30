/*
 * Adds an entity to the given Transacao and, every batchSize calls, saves, disposes it and hands
 * the caller a fresh one through the ref parameter.
 */
using DAL.Base;
using Logger;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using Npgsql;
namespace DAL.Base
{
    public static class DataContextExtensions
    {
        public static T BulkInsert<T>(ref Transacao trx,
            T entity,
            int count,
            int batchSize) where T : class
        {
            T result = trx.getContext().Set<T>().Add(entity);
            // With batchSize 100, saves at count 100, 200 and also 0; batchSize 0 throws
            // DivideByZeroException.
            if (count % batchSize == 0)
            {
                trx.saveChange();
                trx.Dispose();
                // Entities added after the last full batch stay unsaved until the caller saves.
                trx = new Transacao();
                trx.getContext().Configuration.AutoDetectChangesEnabled = false;
            }

            return result;
        }
    }
}
