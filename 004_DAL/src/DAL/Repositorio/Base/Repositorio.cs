/*
 * Generic data-access base over an Entity Framework DbContext taken from an ITransacao, shared by
 * the repositories in this document. Each operation works on trx.getContext() and then calls
 * autoCommit, so every read or change is followed by the transaction's saveChange. Database
 * functions run through executaFuncao, which turns a Funcao's name and parameter array into a
 * parameterised select for Npgsql. Raw SQL can also be run as typed rows, as a statement with no
 * result, or as dictionaries of column values. Dispose releases the transaction and its context.
 */
using DAL.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Npgsql;
using System.Data.Common;

namespace DAL.Repositorio.Base
{
    public abstract class Repositorio<TEntity> : IDisposable, IRepositorio<TEntity> where TEntity : class
    {
        /// <summary>
        /// Repositories built with the same ITransacao read and write through the same context.
        /// </summary>
        public ITransacao trx;

        /// <summary>
        /// Pass one transaction to several repositories so they share a context; the parameterless
        /// constructor below creates a new Transacao for each repository.
        /// </summary>
        public Repositorio(ITransacao transacao)
        {
            this.trx = transacao;
        }

        public Repositorio()
        {
            this.trx = new Transacao();
        }

        /// <summary>
        /// Find checks the entities the context already tracks before querying. The key values must
        /// be given in the order of the entity's key properties, and the method returns null when
        /// nothing matches.
        /// </summary>
        public TEntity get(params object[] key)
        {
            TEntity ret = null;

            ret = trx.getContext().Set<TEntity>().Find(key);
            autoCommit();            

            return ret;
        }

        /// <summary>
        /// Returns a deferred query: nothing is read until it is enumerated, so the context must
        /// still be alive at that point.
        /// </summary>
        public IQueryable<TEntity> getAll()
        {
            IQueryable<TEntity> ret = null;

            ret = trx.getContext().Set<TEntity>().AsQueryable();
            autoCommit();            

            return ret;
        }

        /// <summary>
        /// The query is deferred, so these catch blocks see only errors raised while building it.
        /// Database errors surface later, when the caller enumerates the result.
        /// </summary>
        public IQueryable<TEntity> getWhere(Expression<Func<TEntity, bool>> predicate)
        {

            try
            {
                IQueryable<TEntity> ret = null;

                ret = trx.getContext().Set<TEntity>().Where(predicate).AsQueryable();
                autoCommit();                

                return ret;
            }
            catch (DbUpdateException ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string teste= new FormattedDbUpdateException(ex).Message.ToString();
                throw ex;
            }
            catch (Exception up)
            {
                Logger.Logger.error(this.ToString(), up);
                throw (up);
            }
        }

        /// <summary>
        /// Overwrites the entity's values with those currently in the database and returns the same
        /// instance.
        /// </summary>
        public TEntity reload(TEntity predicate)
        {

            try
            {
                trx.getContext().Entry(predicate).Reload();
                autoCommit();                

                return predicate;
            }
            catch (DbUpdateException ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string teste = new FormattedDbUpdateException(ex).Message.ToString();
                throw ex;
            }
            catch (Exception up)
            {
                Logger.Logger.error(this.ToString(), up);
                throw (up);
            }
        }

        /// <summary>
        /// DefaultIfEmpty(0) makes an empty table give 0 instead of failing on Max over no rows.
        /// For example, values 3, 7 and 5 give 7.
        /// </summary>
        public int getMax(Expression<Func<TEntity, int>> predicate)
        {
            int ret = 0;

            ret = trx.getContext().Set<TEntity>().Select(predicate).DefaultIfEmpty(0).Max();
            autoCommit();

            return ret;
        }

        /// <summary>
        /// Orders by the boolean result of the predicate, ascending.
        /// </summary>
        public IQueryable<TEntity> getOrderBy(Expression<Func<TEntity, bool>> predicate)
        {
            IQueryable<TEntity> ret = null;
            ret = trx.getContext().Set<TEntity>().OrderBy(predicate).AsQueryable();
            autoCommit();

            return ret;
        }

        /// <summary>
        /// Returns the instance Add attached, now tracked as Added, and hands it to autoCommit
        /// right away.
        /// </summary>
        public TEntity insert(TEntity obj)
        {
            TEntity ret = null;
            ret = trx.getContext().Set<TEntity>().Add(obj);
            autoCommit();
            salvaAlteracao("insert", obj);
            return ret;
        }

        /// <summary>
        /// Marks as modified only the properties whose current value differs from the original,
        /// checking from both sides so changes to or from null count. For example, original 5 and
        /// current 5 stay unmarked, while original null and current 5 is marked. If any step
        /// throws, the exception is logged at debug level and updateAll writes the whole entity
        /// instead.
        /// </summary>
        public void update(TEntity obj)
        {
            try
            {
                var analysis = trx.getContext().Entry(obj);
                foreach (var propertyName in analysis.OriginalValues.PropertyNames)
                {
                    var original = analysis.OriginalValues.GetValue<object>(propertyName);
                    var current = analysis.CurrentValues.GetValue<object>(propertyName);
                    if (original != null && !original.Equals(current))
                    {
                        analysis.Property(propertyName).IsModified = true;
                    }
                    else if (current != null && !current.Equals(original))
                    {
                        analysis.Property(propertyName).IsModified = true;
                    }
                }

                autoCommit();
                salvaAlteracao("update", obj);
            }
            catch (Exception ex)
            {
                Logger.Logger.debug(this.ToString(), ex);
                this.updateAll(obj);
            }
        }

        /// <summary>
        /// Setting the state to Modified attaches a detached entity and marks every property, so
        /// all columns are written.
        /// </summary>
        public void updateAll(TEntity obj)
        {
            trx.getContext().Entry(obj).State = EntityState.Modified;
            autoCommit();
            salvaAlteracao("update", obj);
        }

        /// <summary>
        /// Writes only the named columns. Each name must match an entity property, or Property
        /// throws.
        /// </summary>
        public void update(TEntity obj, params string[] columns)
        {
            foreach (string column in columns)
            {
                trx.getContext().Entry(obj).Property(column).IsModified = true;
            }

            autoCommit();
            salvaAlteracao("update", obj);
        }

        public void delete(TEntity obj)
        {
            trx.getContext().Set<TEntity>().Remove(obj);
            autoCommit();
            salvaAlteracao("delete", obj);
        }

        /// <summary>
        /// Loads every matching row into memory and removes each one through delete, which saves
        /// after every row. When no row matches, nothing is removed.
        /// </summary>
        public void delete(Expression<Func<TEntity, bool>> predicate)
        {
            trx.getContext().Set<TEntity>().Where(predicate).ToList().ForEach(del => delete(del));
            autoCommit();

        }

        private void salvaAlteracao(string metodo, TEntity obj)
        {
        }

        public List<T> executaFuncao<T>(Funcao funcao)
        {
            return this.executaFuncaoRetorno<T>(funcao);
        }

        public List<T> executaFuncaoRetorno<T>(Funcao funcao)
        {

            int nroParam = 0;

            NpgsqlParameter[] parametrosArr = new NpgsqlParameter[funcao.parametros.Count()];
            string stParam = string.Empty;
            string parmetros = string.Empty;

            foreach (var p in funcao.parametros)
            {
                stParam = "@p" + nroParam;

                if (parmetros != string.Empty)
                {
                    parmetros = parmetros + ", ";
                }

                NpgsqlParameter par = null;

                par = new NpgsqlParameter("p" + nroParam, (p == null) ? DBNull.Value : p);
                parametrosArr.SetValue(par, nroParam);
                parmetros = parmetros + stParam;
                nroParam++;
            }

            var sb = new StringBuilder();
            if (funcao.tipoParametro == tipoParametro.Type)
            {
                sb.AppendFormat("select * from {0} (({1})) ", funcao.nome, parmetros);
            }
            else
            {
                sb.AppendFormat("select * from {0} ({1}) ", funcao.nome, parmetros);
            }

            if(funcao.campoRetorno != null)
            {
                sb.AppendFormat(" AS {0}", funcao.campoRetorno);
            }           

            List<T> retorno;
            // The whole result is read with ToList before autoCommit runs.
            retorno = this.trx.getContext().Database.SqlQuery<T>(sb.ToString(), parametrosArr).ToList();
            autoCommit();

            return retorno;
        }
                

        public List<T> executaSQL<T>(string str)
        {
            return this.executaSQL<T>(str, null);
        }

        /// <summary>
        /// A null parameter array selects the SqlQuery overload without parameters; otherwise the
        /// array is passed along as the query's parameters.
        /// </summary>
        public List<T> executaSQL<T>(string str, object[] parametro)
        {

            List<T> retorno;

            if (parametro != null)
            {
                retorno = this.trx.getContext().Database.SqlQuery<T>(str, parametro).ToList();
            }
            else
            {
                retorno = this.trx.getContext().Database.SqlQuery<T>(str).ToList();
            }

            autoCommit();

            return retorno;
        }

        public void executaSemRetornoSQL(string str)
        {
            executaSemRetornoSQL(str, null);
        }

        /// <summary>
        /// Uses the same null rule as executaSQL, for statements whose rows are not needed.
        /// </summary>
        public void executaSemRetornoSQL(string str, object[] parametro)
        {
            if (parametro != null)
            {
                this.trx.getContext().Database.ExecuteSqlCommand(str, parametro);
            }
            else
            {
                this.trx.getContext().Database.ExecuteSqlCommand(str);
            }

            autoCommit();
        }

        /// <summary>
        /// This is an iterator, so the command is created, the connection opened and the query run
        /// only when the caller starts enumerating. The reader and command are disposed when
        /// enumeration ends. parametros must not be null; pass an empty dictionary when there are
        /// none. Each row becomes a new ExpandoObject keyed by column name, and two columns with
        /// the same name make Add throw.
        /// </summary>
        public IEnumerable<IDictionary<string, object>> dynamicListFromSql(string query, Dictionary<string, object> parametros)
        {
            using (DbCommand cmd = trx.getContext().Database.Connection.CreateCommand())
            {
                cmd.CommandText = query;

                if (cmd.Connection.State != System.Data.ConnectionState.Open)
                    cmd.Connection.Open();
                foreach (KeyValuePair<string, object> param in parametros)
                {
                    DbParameter dbParameter = cmd.CreateParameter();
                    dbParameter.ParameterName = param.Key;
                    dbParameter.Value = param.Value;
                    cmd.Parameters.Add(dbParameter);
                }

                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        IDictionary<string, Object> ret = new ExpandoObject() as IDictionary<string, Object>;

                        for (int fieldCount = 0; fieldCount < dataReader.FieldCount; fieldCount++)
                        {
                            ret.Add(dataReader.GetName(fieldCount), dataReader[fieldCount]);
                        }

                        yield return ret;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the query and returns its column names in order without reading any row, opening
        /// the connection first if needed.
        /// </summary>
        public List<string> dynamicListColumnFromSql(string query)
        {
            List<string> listColumn = new List<string>();

            using (DbCommand cmd = trx.getContext().Database.Connection.CreateCommand())
            {
                cmd.CommandText = query;

                if (cmd.Connection.State != System.Data.ConnectionState.Open)
                    cmd.Connection.Open();
               

                using (var dataReader = cmd.ExecuteReader())
                {
                    IDictionary<string, Object> ret = new ExpandoObject() as IDictionary<string, Object>;

                    for (int fieldCount = 0; fieldCount < dataReader.FieldCount; fieldCount++)
                    {
                        listColumn.Add(dataReader.GetName(fieldCount));
                       
                    }
                    return listColumn;
                  
                }
            }
        }

        /// <summary>
        /// Called after every operation. Saving is skipped when the transaction has no context.
        /// </summary>
        private void autoCommit()
        {
            if (trx.getContext() != null)
            {
                trx.saveChange();
            }
        }

        /// <summary>
        /// Disposes the transaction first and then its context; both checks allow a null trx.
        /// </summary>
        public void Dispose()
        {

            if (trx != null)
            {
                trx.Dispose();
            }

            if (trx != null && trx.getContext() != null)
            {
                trx.getContext().Dispose();
            }

        }
    }
}
