/*
 * Asynchronous generic store for local entities: insert, update, delete one entity or all of a
 * type, fetch one by predicate, or list every row. Each type needs a parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Database
{
    public interface IDatabaseService
    {
        Task<T> Insert<T>(T dataEntity) where T : new();

        Task<T> Update<T>(T dataEntity) where T : new();

        Task<bool> Delete<T>(T dataEntity) where T : new();
        Task DeleteAll<T>() where T : new();

        Task<T> Get<T>(Expression<Func<T, bool>> predicate) where T : new();
        Task<List<T>> GetAll<T>() where T : new();
    }
}
