// Stand-in for the ADOX catalog of the Jet database engine, which these machines do not have.
// It reads and changes the schema of an .mdb file (a SQLite database here) through the
// System.Data.OleDb stand-in. A Yes/No (adBoolean) column is never Null, as in Jet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace ADOX
{
    internal enum DataTypeEnum { adSmallInt = 2, adInteger = 3, adBoolean = 11, adVarWChar = 202 }

    internal enum KeyTypeEnum { adKeyPrimary = 1 }

    internal enum ColumnAttributesEnum { adColFixed = 1, adColNullable = 2 }

    internal class Catalog
    {
        public object ActiveConnection { get; set; }

        public Tables Tables
        {
            get { return new Tables(this); }
        }

        // Makes a new empty database file and leaves the catalog connected to it.
        public void Create(string strConnectionString)
        {
            // Overwrites any existing file with an empty one, which SQLite then opens as a new
            // database. ADOX's Catalog.Create fails when the file already exists.
            File.WriteAllBytes(new OleDbConnection(strConnectionString).DataSource, new byte[0]);

            ADODB.Connection objConnection = new ADODB.Connection();
            objConnection.Open(strConnectionString);
            this.ActiveConnection = objConnection;
        }

        internal void Execute(string strSql)
        {
            new OleDbCommand(strSql, ((ADODB.Connection)this.ActiveConnection).m_oleConnection).ExecuteNonQuery();
        }

        internal List<string> ReadNames(string strSql, int iColumn)
        {
            List<string> listNames = new List<string>();
            OleDbDataReader reader = new OleDbCommand(strSql, ((ADODB.Connection)this.ActiveConnection).m_oleConnection).ExecuteReader();
            while (reader.Read() == true)
            {
                listNames.Add(reader[iColumn].ToString());
            }
            return listNames;
        }
    }

    internal class Tables : IEnumerable
    {
        private Catalog m_catalog;

        internal Tables(Catalog objCatalog)
        {
            m_catalog = objCatalog;
        }

        public Table this[string strName]
        {
            get
            {
                foreach (Table objTable in this)
                {
                    if (String.Compare(objTable.Name, strName, true) == 0)
                    {
                        return objTable;
                    }
                }
                throw new ArgumentException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
            }
        }

        public IEnumerator GetEnumerator()
        {
            List<Table> listTables = new List<Table>();
            // Lists user tables only, whereas ADOX's Tables also holds the database's system
            // tables.
            foreach (string strName in m_catalog.ReadNames("SELECT [name] FROM sqlite_master WHERE [type] = 'table' AND [name] NOT LIKE 'sqlite_%' ORDER BY [name]", 0))
            {
                listTables.Add(new Table { Name = strName, m_catalog = m_catalog });
            }
            return listTables.GetEnumerator();
        }

        public void Append(Table objTable)
        {
            List<string> listDefinitions = new List<string>();
            foreach (Column objColumn in objTable.Columns)
            {
                listDefinitions.Add("[" + objColumn.Name + "] " + objColumn.GetSqlType());
            }
            if (string.IsNullOrEmpty(objTable.Keys.m_strPrimaryKey) == false)
            {
                listDefinitions.Add("PRIMARY KEY ([" + objTable.Keys.m_strPrimaryKey + "])");
            }

            m_catalog.Execute("CREATE TABLE [" + objTable.Name + "] (" + string.Join(", ", listDefinitions) + ")");
            objTable.m_catalog = m_catalog;
        }
    }

    internal class Table
    {
        // Set once the table belongs to a catalog; until then Columns and Keys only collect.
        internal Catalog m_catalog;

        public string Name { get; set; }
        public Columns Columns { get; }
        public Keys Keys { get; } = new Keys();

        public Table()
        {
            this.Columns = new Columns(this);
        }
    }

    internal class Columns : IEnumerable
    {
        private Table m_table;
        private List<Column> m_listColumns = new List<Column>();

        internal Columns(Table objTable)
        {
            m_table = objTable;
        }

        public IEnumerator GetEnumerator()
        {
            if (m_table.m_catalog == null)
            {
                return m_listColumns.GetEnumerator();
            }

            List<Column> listColumns = new List<Column>();
            foreach (string strName in m_table.m_catalog.ReadNames("PRAGMA table_info([" + m_table.Name + "])", 1))
            {
                listColumns.Add(new Column { Name = strName });
            }
            return listColumns.GetEnumerator();
        }

        // A Column passed in keeps its own Type; a name makes a column of eType.
        public void Append(object objItem, DataTypeEnum eType, int iDefinedSize)
        {
            Column objColumn = objItem as Column;
            if (objColumn == null)
            {
                objColumn = new Column { Name = objItem.ToString(), Type = eType, m_iDefinedSize = iDefinedSize };
            }

            if (m_table.m_catalog == null)
            {
                m_listColumns.Add(objColumn);
            }
            else
            {
                m_table.m_catalog.Execute("ALTER TABLE [" + m_table.Name + "] ADD COLUMN [" + objColumn.Name + "] " + objColumn.GetSqlType());
                objColumn.m_table = m_table;
            }
        }
    }

    internal class Column
    {
        internal int m_iDefinedSize;
        internal Table m_table;

        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        /// <summary>
        /// Attributes is stored but never turns into SQL, so adColNullable changes nothing here. In
        /// ADOX it decides whether the column accepts Null.
        /// </summary>
        public ColumnAttributesEnum Attributes { get; set; }
        public Properties Properties { get; }

        public Column()
        {
            this.Properties = new Properties(this);
        }

        internal string GetSqlType()
        {
            switch (this.Type)
            {
                case DataTypeEnum.adSmallInt:
                    return "SMALLINT";
                case DataTypeEnum.adBoolean:
                    return "BIT NOT NULL DEFAULT 0";
                case DataTypeEnum.adVarWChar:
                    return "VARCHAR(" + m_iDefinedSize.ToString() + ")";
                default:
                    return "INT";
            }
        }

        // SQLite cannot change a column's default in place, so the column is made again with the
        // default and its values are copied over.
        internal void SetDefault(object objValue)
        {
            string strTable = "[" + m_table.Name + "]";
            string strOld = "[" + this.Name + "_OLD]";
            string strType = this.GetSqlType().Replace(" DEFAULT 0", "");
            // The code sets numbers and Yes/No values only.
            string strValue = Convert.ToInt32(objValue).ToString();

            m_table.m_catalog.Execute("ALTER TABLE " + strTable + " RENAME COLUMN [" + this.Name + "] TO " + strOld);
            m_table.m_catalog.Execute("ALTER TABLE " + strTable + " ADD COLUMN [" + this.Name + "] " + strType + " DEFAULT " + strValue);
            m_table.m_catalog.Execute("UPDATE " + strTable + " SET [" + this.Name + "] = " + strOld);
            m_table.m_catalog.Execute("ALTER TABLE " + strTable + " DROP COLUMN " + strOld);
        }
    }

    internal class Properties
    {
        private Column m_column;

        internal Properties(Column objColumn)
        {
            m_column = objColumn;
        }

        public Property this[string strName]
        {
            get { return new Property(m_column, strName); }
        }
    }

    internal class Property
    {
        private Column m_column;
        private string m_strName;

        internal Property(Column objColumn, string strName)
        {
            m_column = objColumn;
            m_strName = strName;
        }

        // Only "Default" of a column already in a table is written.
        public object Value
        {
            set
            {
                if ((String.Compare(m_strName, "Default", true) == 0) && (m_column.m_table != null))
                {
                    m_column.SetDefault(value);
                }
            }
        }
    }

    internal class Keys
    {
        internal string m_strPrimaryKey;

        /// <summary>
        /// Keeps only a primary key's column name. The key's own name, other key types and the
        /// related table and column are ignored, where ADOX appends each key.
        /// </summary>
        public void Append(object objItem, KeyTypeEnum eType, object objColumn, string strRelatedTable, string strRelatedColumn)
        {
            if (eType == KeyTypeEnum.adKeyPrimary)
            {
                m_strPrimaryKey = objColumn.ToString();
            }
        }
    }
}
