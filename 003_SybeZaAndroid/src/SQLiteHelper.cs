/*
 * Wraps sqlite-net. Each call opens a connection to the given path, makes sure the AppNotification
 * and UserLogin tables exist, runs one insert, query or statement, and disposes the connection.
 */
using System.Collections.Generic;
using System.IO;
using SQLite;
using SybeZa.Android.Model.SQLiteTable;

namespace SybeZa.Android
{
    /// <summary>
    /// Reads and writes the app's SQLite file; each call opens it, creating the tables that are missing.
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// The file sits in the app's personal folder, so it persists across launches.
        /// </summary>
        public static string DbPath => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "SybeZa.db3");

        private SQLiteConnection Open(string path)
        {
            var db = new SQLiteConnection(path);
            // CreateTable only creates what is missing and keeps existing rows.
            db.CreateTable<AppNotification>();
            db.CreateTable<UserLogin>();
            return db;
        }

        public int Add(string path, object row)
        {
            using (var db = Open(path))
            {
                return db.Insert(row);
            }
        }

        /// <summary>
        /// The rows are read into a list before the using block closes the connection.
        /// </summary>
        public List<T> Query<T>(string path, string sql, params object[] args) where T : new()
        {
            using (var db = Open(path))
            {
                return db.Query<T>(sql, args);
            }
        }

        public int Execute(string path, string sql, params object[] args)
        {
            using (var db = Open(path))
            {
                return db.Execute(sql, args);
            }
        }
    }
}
