// Stand-in for Android's SQLite classes (Android.Database, Android.Database.Sqlite) over
// Microsoft.Data.Sqlite: databases under the app's data folder, queries read through cursors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Microsoft.Data.Sqlite;

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToPosition(int position);
        string GetString(int columnIndex);
        void Close();
    }
}

namespace Android.Database.Sqlite
{
    public class SQLiteException : Exception
    {
        public SQLiteException(string message, Exception inner) : base(message, inner) { }
    }

    [Flags]
    public enum DatabaseOpenFlags { OpenReadwrite = 0, OpenReadonly = 1, CreateIfNecessary = 0x10000000 }

    public class SQLiteDatabase
    {
        public interface ICursorFactory { }

        readonly SqliteConnection connection;
        SQLiteDatabase(SqliteConnection connection) { this.connection = connection; }

        public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags)
        {
            var mode = flags.HasFlag(DatabaseOpenFlags.OpenReadonly) ? SqliteOpenMode.ReadOnly
                : flags.HasFlag(DatabaseOpenFlags.CreateIfNecessary) ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite;
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false }.ToString());
            try
            {
                connection.Open();
            }
            catch (SqliteException e)
            {
                connection.Dispose();
                throw new SQLiteException(e.Message, e);
            }
            return new SQLiteDatabase(connection);
        }

        SqliteCommand Command(string sql)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        /// <summary>Reads the columns of every row of the table, in the table's order.</summary>
        public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy)
        {
            // Any selection, groupBy, having or orderBy throws in this stub, whereas Android's
            // query adds them to the SQL as WHERE, GROUP BY, HAVING and ORDER BY clauses.
            if (selection != null || groupBy != null || having != null || orderBy != null)
                throw new NotSupportedException("only whole-table queries are supported");
            var rows = new List<string[]>();
            using (var reader = Command("SELECT " + string.Join(", ", columns.Select(Quote)) + " FROM " + Quote(table)).ExecuteReader())
                while (reader.Read())
                    rows.Add(Enumerable.Range(0, reader.FieldCount)
                        .Select(i => reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)).ToArray());
            return new Cursor(rows);
        }

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public void Close() => connection.Dispose();

        class Cursor : ICursor
        {
            readonly List<string[]> rows;
            int position = -1;
            public Cursor(List<string[]> rows) { this.rows = rows; }

            public bool MoveToPosition(int position)
            {
                this.position = Math.Clamp(position, -1, rows.Count);
                return position >= 0 && position < rows.Count;
            }

            public string GetString(int columnIndex) => rows[position][columnIndex];
            public void Close() => rows.Clear();
        }
    }

    public abstract class SQLiteOpenHelper
    {
        readonly string name;
        SQLiteDatabase database;

        /// <summary>
        /// The version is ignored in this stub, so OnUpgrade is never called, whereas Android calls
        /// it when the stored database version is lower than the one given.
        /// </summary>
        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            this.name = name;
        }

        /// <summary>Opens or creates databases/NAME under the app's data folder, creating the folder.</summary>
        public SQLiteDatabase ReadableDatabase
        {
            get
            {
                if (database != null) return database;
                var path = Path.Combine(Android.App.Host.DataDir, "databases", name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                bool created = !File.Exists(path);
                database = SQLiteDatabase.OpenDatabase(path, null, DatabaseOpenFlags.CreateIfNecessary);
                if (created) OnCreate(database);
                return database;
            }
        }

        public virtual void Close()
        {
            database?.Close();
            database = null;
        }

        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }
}
