/*
 * Repository over AssessmentContext for any entity class. Add, Update and Remove only stage
 * changes in the context's change tracker. Nothing here calls SaveChanges, so the changes persist
 * only when the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;

namespace CaltaZo.Mobile.Services.Database
{
    [ExcludeFromCodeCoverage]
    public class GenericRepository<T> : IGenericRepository<T> where T : class
    {
        protected readonly AssessmentContext _context;

        public GenericRepository(AssessmentContext context)
        {
            _context = context;
        }

        public void Add(T entity) => _context.Set<T>().Add(entity);

        public void Update(T entities) => _context.Set<T>().Update(entities);

        public void AddRange(IEnumerable<T> entities) => _context.Set<T>().AddRange(entities);

        /// <summary>
        /// This returns a deferred query that runs each time the result is enumerated, while GetAll
        /// materialises a list at once.
        /// </summary>
        public IEnumerable<T> Find(Expression<Func<T, bool>> expression) => _context.Set<T>().Where(expression);

        public IEnumerable<T> GetAll() => _context.Set<T>().ToList();

        /// <summary>
        /// Looks up by primary key, checking tracked entities before the database. Returns null
        /// when nothing is found.
        /// </summary>
        public T GetById(int id) => _context.Set<T>().Find(id);

        public void Remove(T entity) => _context.Set<T>().Remove(entity);

        public void RemoveRange(IEnumerable<T> entities) => _context.Set<T>().RemoveRange(entities);
    }
}
