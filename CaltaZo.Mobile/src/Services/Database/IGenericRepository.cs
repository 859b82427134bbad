/*
 * Synchronous repository over one entity class: lookup by integer id, listing, filtering by
 * expression, and adding, removing or updating single entities or batches.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CaltaZo.Mobile.Services.Database
{
    public interface IGenericRepository<T> where T : class
    {
        T GetById(int id);

        IEnumerable<T> GetAll();

        IEnumerable<T> Find(Expression<Func<T, bool>> expression);

        void Add(T entity);

        void AddRange(IEnumerable<T> entities);

        void Remove(T entity);

        void RemoveRange(IEnumerable<T> entities);

        void Update(T entities);
    }
}
