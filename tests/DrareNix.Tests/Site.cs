using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using Xunit;

// Forms and the working directory are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrareNix.Tests
{
    /// <summary>
    /// A working directory holding DB_Wizard.mdb and a site's three databases, made from the
    /// shipped SQL text. The site's files carry MainForm's default path strings as their names,
    /// so MainForm finds them without its dialogs.
    /// </summary>
    internal class Site : IDisposable
    {
        public const string DATABASE = "c:\\Softwin3\\Config\\Database.mdb";
        public const string EDITOR = "c:\\Softwin3\\Config\\Editor.mdb";
        public const string DEFAULT_EDITOR = "c:\\Softwin3\\Config\\Default\\Editor.mdb";
        public const string WIZARD = "DB_Wizard.mdb";
        public const string WIZARD_SITE = "DB_Wizard_SITE.mdb";

        private string m_strOldDirectory;
        private string m_strFolder;

        public Site()
        {
            string strData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

            m_strOldDirectory = Environment.CurrentDirectory;
            m_strFolder = Path.Combine(Path.GetTempPath(), "DrareNix.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_strFolder);
            Environment.CurrentDirectory = m_strFolder;

            Execute(WIZARD, File.ReadAllText(Path.Combine(strData, "DB_Wizard.sql")));
            Execute(DATABASE, File.ReadAllText(Path.Combine(strData, "Config", "Database.sql")));
            Execute(EDITOR, File.ReadAllText(Path.Combine(strData, "Config", "Editor.sql")));
            Execute(DEFAULT_EDITOR, File.ReadAllText(Path.Combine(strData, "Config", "Default", "Editor.sql")));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_strOldDirectory;
            Directory.Delete(m_strFolder, true);
        }

        public static void Execute(string strFile, string strSql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + strFile))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // Every row of the query, its values joined by '|', as sqlite3 prints them.
        public static List<string> Rows(string strFile, string strSql)
        {
            List<string> listRows = new List<string>();
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + strFile))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read() == true)
                    {
                        object[] objValues = new object[reader.FieldCount];
                        reader.GetValues(objValues);
                        listRows.Add(string.Join("|", objValues));
                    }
                }
            }
            return listRows;
        }

        // Calls a private method; out arguments come back in objArgs.
        public static object Call(object obj, string strMethod, params object[] objArgs)
        {
            return obj.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(obj, objArgs);
        }

        public static T Field<T>(object obj, string strField)
        {
            return (T)obj.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }
    }
}
