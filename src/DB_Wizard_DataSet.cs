/*
 * Builds an in-memory DataSet with a T_PROPERTIES table (REF, DESCR, POPUP), and a general adapter
 * that fills a DataTable from the table of the same name in a Jet .mdb file and writes changed
 * rows back over OLE DB. Fill selects exactly the DataTable's columns, in column order and sorted
 * by the key, and loads them as unchanged rows. Update sends one UPDATE per modified row, setting
 * only the edited columns and matching on the key's original value. Each call opens and closes its
 * own connection, so an adapter keeps no state beyond its constructor arguments.
 * T_PROPERTIESTableAdapter binds the adapter to DB_Wizard.mdb, keyed on REF, and names no edited
 * columns.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DrareNix
{
    /// <summary>
    /// DataSet of DB_Wizard.mdb: T_PROPERTIES, whose DESCR names each property in the windows.
    /// </summary>
    public class DB_Wizard_DataSet : DataSet
    {
        /// <summary>
        /// Fill builds its SELECT from these column names, so every column added here must also
        /// exist in the file's table.
        /// </summary>
        public DB_Wizard_DataSet()
        {
            DataTable dtProperties = this.Tables.Add("T_PROPERTIES");
            dtProperties.Columns.Add("REF", typeof(int));
            dtProperties.Columns.Add("DESCR", typeof(string));
            dtProperties.Columns.Add("POPUP", typeof(string));
        }

        public DataTable T_PROPERTIES
        {
            get { return this.Tables["T_PROPERTIES"]; }
        }
    }

    /// <summary>
    /// Reads one table of a wizard database into a DataTable of the same columns, and writes the
    /// columns a window lets the user edit back to the rows that were changed.
    /// </summary>
    public class JetTableAdapter
    {
        private string m_strFilePathAndName;
        private string m_strTableName;
        private string m_strKeyName;
        /// <summary>
        /// The columns Update writes. The key is passed separately and only used to match rows.
        /// </summary>
        private string[] m_strEditedNames;

        /// <summary>
        /// An unset bool is false, so by default Fill appends. These tables declare no primary key,
        /// so LoadDataRow cannot match existing rows, and a second Fill without clearing adds the
        /// rows again.
        /// </summary>
        public bool ClearBeforeFill { get; set; }

        protected JetTableAdapter(string strFilePathAndName, string strTableName, string strKeyName, params string[] strEditedNames)
        {
            m_strFilePathAndName = strFilePathAndName;
            m_strTableName = strTableName;
            m_strKeyName = strKeyName;
            m_strEditedNames = strEditedNames;
        }

        public int Fill(DataTable dataTable)
        {
            int iCount = 0;
            string[] strNames = new string[dataTable.Columns.Count];

            for (int i = 0; i < strNames.Length; i++)
            {
                // For T_PROPERTIES with key REF this gives "SELECT [REF], [DESCR], [POPUP] FROM
                // [T_PROPERTIES] ORDER BY [REF] ASC".
                strNames[i] = "[" + dataTable.Columns[i].ColumnName + "]";
            }

            if (this.ClearBeforeFill == true)
            {
                dataTable.Clear();
            }

            // The data source is a bare file name, so it is found relative to the current working
            // directory.
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + m_strFilePathAndName);
            try
            {
                conn.Open();

                OleDbCommand objCommand = new OleDbCommand("SELECT " + string.Join(", ", strNames) + " FROM [" + m_strTableName +
                    "] ORDER BY [" + m_strKeyName + "] ASC", conn);
                OleDbDataReader reader = objCommand.ExecuteReader();
                while (reader.Read() == true)
                {
                    object[] objValues = new object[strNames.Length];
                    for (int i = 0; i < strNames.Length; i++)
                    {
                        // Values are copied by ordinal, which works because the SELECT lists the
                        // columns in the DataTable's own order.
                        objValues[i] = reader[i];
                    }

                    // The row is loaded unchanged, so only later edits count as changes.
                    dataTable.LoadDataRow(objValues, true);
                    iCount++;
                }
                reader.Close();
            }
            finally
            {
                // The connection is closed even when the query or loading throws.
                conn.Close();
            }

            return iCount;
        }

        public int Update(DataTable dataTable)
        {
            int iCount = 0;
            string[] strSets = new string[m_strEditedNames.Length];

            for (int i = 0; i < strSets.Length; i++)
            {
                // For DO_ENABLE's adapter this builds "UPDATE [DO_ENABLE] SET [ENABLE] = @ENABLE,
                // [QTY] = @QTY WHERE [REF] = @REF;".
                strSets[i] = "[" + m_strEditedNames[i] + "] = @" + m_strEditedNames[i];
            }
            string strSql = "UPDATE [" + m_strTableName + "] SET " + string.Join(", ", strSets) +
                " WHERE [" + m_strKeyName + "] = @" + m_strKeyName + ";";

            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + m_strFilePathAndName);
            try
            {
                conn.Open();

                // Only rows modified since they were loaded or last accepted are selected. Added
                // and deleted rows never reach the file.
                foreach (DataRow row in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent))
                {
                    // A new command for each row keeps one row's parameters from piling onto the
                    // next.
                    OleDbCommand objCommand = new OleDbCommand(strSql, conn);
                    foreach (string strName in m_strEditedNames)
                    {
                        objCommand.Parameters.AddWithValue("@" + strName, row[strName]);
                    }
                    // OLE DB binds parameters by position, so the key must come last to match the
                    // WHERE placeholder. The original version of the key still finds the stored
                    // row if the key itself was edited.
                    objCommand.Parameters.AddWithValue("@" + m_strKeyName, row[m_strKeyName, DataRowVersion.Original]);
                    iCount += objCommand.ExecuteNonQuery();

                    // Accepting each row right after it is written means that if a later row
                    // throws, earlier rows are already saved and accepted, while the failing row
                    // and later rows stay modified.
                    row.AcceptChanges();
                }
            }
            finally
            {
                conn.Close();
            }

            return iCount;
        }
    }
}

namespace DrareNix.DB_Wizard_DataSetTableAdapters
{
    public class T_PROPERTIESTableAdapter : JetTableAdapter
    {
        public T_PROPERTIESTableAdapter()
            : base("DB_Wizard.mdb", "T_PROPERTIES", "REF")
        {
        }
    }
}
