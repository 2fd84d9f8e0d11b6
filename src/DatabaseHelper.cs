/*
 * Installs and opens a read-only SQLite database that ships as an app asset. CreateDataBase probes
 * for an existing copy with CheckDataBase, and only when none opens does it call CopyDataBase to
 * stream the asset file into the app's databases folder. OpenDataBase then opens that copy
 * read-only into myDataBase, so CreateDataBase must run first on a fresh install. Close releases
 * both myDataBase and the helper's own connection.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Database.Sqlite;

namespace BralaRa
{
    public class DatabaseHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// Absolute path built from the package name, so it must match the installed package or
        /// every open and copy targets the wrong folder.
        /// </summary>
        private static String DB_PATH = "/data/data/com.miderix.bralaRa/databases/";
        private static String DB_NAME = "data.db";
        public static String ROW_NAME = "_id";

        private SQLiteDatabase myDataBase;
        public readonly Context myContext;

        /// <summary>
        /// Version 1 with empty OnCreate and OnUpgrade means the helper never builds or migrates a
        /// schema; all tables come from the copied asset.
        /// </summary>
        public DatabaseHelper(Context context)
            : base(context, DB_NAME, null, 1)
        {
            this.myContext = context;
        }

        public void CreateDataBase()
        {
            bool dbExist = CheckDataBase();
            if (!dbExist)
            {
                // Opening the helper's database forces it to create its database file and folder
                // before the copy writes over the file at DB_PATH + DB_NAME.
                var readableDatabase = this.ReadableDatabase;
                try
                {
                    CopyDataBase();
                }
                catch (IOException)
                {
                    throw new Exception("Error copying database");
                }
            }
        }

        /// <summary>
        /// Presence is tested by trying a read-only open: an SQLiteException leaves checkDB null
        /// and yields false; a successful open is closed at once and yields true.
        /// </summary>
        private bool CheckDataBase()
        {
            SQLiteDatabase checkDB = null;
            try
            {
                String myPath = DB_PATH + DB_NAME;
                checkDB = SQLiteDatabase.OpenDatabase(myPath, null,
                       DatabaseOpenFlags.OpenReadonly);
            }
            catch (SQLiteException)
            {
            }

            if (checkDB != null)
            {
                checkDB.Close();
            }

            if (checkDB == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public void CopyDataBase()
        {
            var myInput = myContext.Assets.Open(DB_NAME);
            var outFileName = DB_PATH + DB_NAME;
            // FileMode.Create truncates any existing file, so a partial earlier copy is replaced,
            // not appended to.
            var myOutput = new FileStream(outFileName, FileMode.Create, FileAccess.Write);
            var buffer = new byte[1024];
            int length;
            // Read returns 0 only at end of stream, so the loop copies up to 1024 bytes per pass
            // until the whole asset is written.
            while ((length = myInput.Read(buffer, 0, buffer.Length)) > 0)
            {
                myOutput.Write(buffer, 0, length);
            }
            myOutput.Flush();
            myOutput.Close();
            myInput.Close();
        }


        public void OpenDataBase()
        {
            var dbPath = DB_PATH + DB_NAME;
            myDataBase = SQLiteDatabase.OpenDatabase(dbPath, null,
                                      DatabaseOpenFlags.OpenReadonly);
        }
        public override void Close()
        {
            // Locks on the helper so concurrent Close calls don't interleave closing myDataBase
            // and the base connection.
            lock (this)
            {
                if (myDataBase != null)
                    myDataBase.Close();
                base.Close();
            }
        }

        public override void OnCreate(SQLiteDatabase db) { }

        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        { }
    }
}
