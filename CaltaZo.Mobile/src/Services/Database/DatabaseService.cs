/*
 * Generic create, read, update and delete over sqlite-net. Each call opens a new async connection
 * to a file in local application data and ensures the table for T exists before it runs. No
 * connection or other state is kept between calls.
 */
using CaltaZo.Mobile.Services.Database.Exceptions;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.Database
{
    public class DatabaseService : IDatabaseService
    {
        public DatabaseService()
        {

        }

        private SQLiteAsyncConnection GetAsyncConnection()
        {
            // The file name comes from AppSettings.SqLiteConnectionName. The true argument makes
            // sqlite-net store DateTime values as ticks.
            return new SQLiteAsyncConnection(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppSettings.SqLiteConnectionName), true);
        }

        public async Task<T> Insert<T>(T dataEntity) where T : new()
        {
            SQLiteAsyncConnection db = GetAsyncConnection();
            // Creating the table on every call lets the first use of a type work without a
            // separate setup step.
            await db.CreateTableAsync<T>();
            // InsertAsync returns the affected row count. Any count other than 1 raises
            // DatabaseInsertException.
            if (await db.InsertAsync(dataEntity) == 1)
            {
                return dataEntity;
            }
            throw new DatabaseInsertException("Could not save the T object");
        }

        public async Task<T> Update<T>(T dataEntity) where T : new()
        {
            SQLiteAsyncConnection db = GetAsyncConnection();
            await db.CreateTableAsync<T>();
            // The update matches on the primary key, so a missing key or a missing row affects 0
            // rows and throws.
            if (await db.UpdateAsync(dataEntity) == 1)
            {
                return dataEntity;
            }

            throw new DatabaseUpdateException($"Could not update the T object, does it have a primary key");
        }

        public async Task<bool> Delete<T>(T dataEntity) where T : new()
        {
            SQLiteAsyncConnection db = GetAsyncConnection();
            await db.CreateTableAsync<T>();
            // Unlike Insert and Update, a delete that affects no row returns false instead of
            // throwing.
            return await db.DeleteAsync(dataEntity) == 1;
        }

        public async Task DeleteAll<T>() where T : new()
        {
            SQLiteAsyncConnection db = GetAsyncConnection();
            await db.CreateTableAsync<T>();
            await db.DeleteAllAsync<T>();
        }

        public async Task<T> Get<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            SQLiteAsyncConnection db = GetAsyncConnection();
            await db.CreateTableAsync<T>();

            // Returns default, which is null for classes, when no row matches the predicate.
            return await db.Table<T>().FirstOrDefaultAsync(predicate);
        }


        public async Task<List<T>> GetAll<T>() where T : new()
        {
            SQLiteAsyncConnection db = GetAsyncConnection();
            await db.CreateTableAsync<T>();

            return await db.Table<T>().ToListAsync();
        }
    }
}
