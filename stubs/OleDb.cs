// Stand-in for the Jet OLE DB provider behind System.Data.OleDb ("Microsoft.Jet.OLEDB.4.0"),
// which neither Mono nor these machines have. An .mdb file here is a SQLite database file under
// the same name, read and written through Mono.Data.Sqlite. Only the members that DrareNix calls
// are here, keeping Jet's ways that the code relies on: a missing file does not open, parameters
// bind by position whatever their names, and SELECT TOP n becomes ... LIMIT n.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbConnection
    {
        private string m_strDataSource = "";
        internal SqliteConnection m_sqlConnection;

        public OleDbConnection(string strConnectionString)
        {
            // "Provider=...;Data Source=X;..." with any spacing and case of the key.
            foreach (string strPart in strConnectionString.Split(';'))
            {
                int iEqual = strPart.IndexOf('=');
                if ((iEqual > 0) && (String.Compare(strPart.Substring(0, iEqual).Trim(), "Data Source", true) == 0))
                {
                    m_strDataSource = strPart.Substring(iEqual + 1).Trim();
                }
            }
        }

        public string DataSource
        {
            get { return m_strDataSource; }
        }

        public void Open()
        {
            // SQLite would create a missing file; Jet does not.
            if (File.Exists(m_strDataSource) == false)
            {
                throw new InvalidOperationException("Could not find file '" + m_strDataSource + "'.");
            }

            // A file that is not a database fails here, and the connection stays closed.
            SqliteConnection sqlConnection = new SqliteConnection("Data Source=" + m_strDataSource);
            sqlConnection.Open();
            m_sqlConnection = sqlConnection;
        }

        public void Close()
        {
            if (m_sqlConnection != null)
            {
                m_sqlConnection.Close();
                m_sqlConnection = null;
            }
        }
    }

    internal class OleDbParameterCollection
    {
        internal List<object> m_listValues = new List<object>();

        // The name is not used: values bind in the order they are added.
        public void AddWithValue(string strName, object objValue)
        {
            m_listValues.Add(objValue);
        }
    }

    internal class OleDbCommand : IDisposable
    {
        private string m_strSql;
        private OleDbConnection m_connection;

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string strSql, OleDbConnection connection)
        {
            m_strSql = strSql;
            m_connection = connection;
        }

        // The rows are read at once, so the file is free for writes while the reader is open.
        public OleDbDataReader ExecuteReader()
        {
            List<object[]> listRows = new List<object[]>();

            using (SqliteCommand sqlCommand = this.CreateSqliteCommand())
            using (SqliteDataReader reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read() == true)
                {
                    object[] objValues = new object[reader.FieldCount];
                    reader.GetValues(objValues);
                    listRows.Add(objValues);
                }
            }

            return new OleDbDataReader(listRows);
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand sqlCommand = this.CreateSqliteCommand())
            {
                return sqlCommand.ExecuteNonQuery();
            }
        }

        // Each execution already disposes its own SQLite command.
        public void Dispose()
        {
        }

        private SqliteCommand CreateSqliteCommand()
        {
            if (m_connection.m_sqlConnection == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }

            // SELECT TOP 1 a FROM b WHERE c; gives SELECT a FROM b WHERE c LIMIT 1
            string strSql = Regex.Replace(m_strSql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*?)\s*;?\s*$", "SELECT $2 LIMIT $1",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            strSql = Regex.Replace(strSql, @"@\w+", "?");

            SqliteCommand sqlCommand = new SqliteCommand(strSql, m_connection.m_sqlConnection);
            foreach (object objValue in this.Parameters.m_listValues)
            {
                sqlCommand.Parameters.Add(new SqliteParameter { Value = objValue });
            }

            return sqlCommand;
        }
    }

    internal class OleDbDataReader
    {
        private List<object[]> m_listRows;
        private int m_iRow = -1;

        internal OleDbDataReader(List<object[]> listRows)
        {
            m_listRows = listRows;
        }

        public bool HasRows
        {
            get { return m_listRows.Count > 0; }
        }

        public bool Read()
        {
            m_iRow++;
            return m_iRow < m_listRows.Count;
        }

        public object this[int iIndex]
        {
            get { return m_listRows[m_iRow][iIndex]; }
        }

        public void Close()
        {
            m_listRows.Clear();
        }
    }
}
