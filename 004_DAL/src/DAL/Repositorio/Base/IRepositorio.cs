/*
 * Internal generic repository contract covering lookup by key values, queryable reads and filters,
 * updates of a whole entity or named columns, and deletes by entity or predicate.
 */
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Repositorio.Base
{
    internal interface IRepositorio<TEntity> where TEntity : class
    {
        TEntity get(params object[] key);

        IQueryable<TEntity> getAll();

        IQueryable<TEntity> getWhere(Expression<System.Func<TEntity, bool>> predicate);


        IQueryable<TEntity> getOrderBy(Expression<System.Func<TEntity, bool>> expression);
        

        void update(TEntity model);

        void update(TEntity obj, params string[] pColumns);

        void delete(TEntity model);

        void delete(Expression<System.Func<TEntity, bool>> predicate);


    }
}
