using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using StringConverter.Models;

namespace StringConverter.Services
{
    /// <summary>
    /// The History rows, kept in a SQLite file in the app's local data folder.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// Opened once, on first use, with the History table created if it is not there yet.
        /// </summary>
        private static readonly Lazy<Task<SQLiteAsyncConnection>> Connection = new Lazy<Task<SQLiteAsyncConnection>>(async () =>
        {
            // Create, since the folder may not exist yet, and without it the path comes back empty.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var connection = new SQLiteAsyncConnection(Path.Combine(folder, "StringConverter.db3"));
            await connection.CreateTableAsync<History>();
            return connection;
        });

        /// <summary>
        /// Inserts the entry, or replaces the row that has its Id.
        /// </summary>
        public static async Task SaveAsync(History history)
        {
            await (await Connection.Value).InsertOrReplaceAsync(history);
        }

        public static async Task<List<History>> GetAllAsync()
        {
            return await (await Connection.Value).Table<History>().ToListAsync();
        }
    }
}
