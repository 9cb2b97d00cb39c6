/*
 * Defines the site's DataSet with DO_ENABLE and DO_LISTS tables, adapters that bind each table to
 * DB_Wizard_SITE.mdb, and a manager that saves them. The DO_ENABLE adapter writes ENABLE and QTY
 * by REF. The DO_LISTS adapter writes only REPLACE and REFRESH by ID, so edits to any other
 * DO_LISTS column stay in memory. UpdateAll saves DO_ENABLE before DO_LISTS and skips any adapter
 * left null.
 */
using System.Data;

namespace DrareNix
{
    /// <summary>
    /// DataSet of DB_Wizard_SITE.mdb: the site's choices in DO_ENABLE and DO_LISTS, with the
    /// columns that CreateAccessTable gives them.
    /// </summary>
    public class DB_Wizard_SITE_DataSet : DataSet
    {
        public DB_Wizard_SITE_DataSet()
        {
            DataTable dtEnable = this.Tables.Add("DO_ENABLE");
            dtEnable.Columns.Add("REF", typeof(int));
            dtEnable.Columns.Add("ENABLE", typeof(int));
            dtEnable.Columns.Add("QTY", typeof(int));

            DataTable dtLists = this.Tables.Add("DO_LISTS");
            dtLists.Columns.Add("ID", typeof(int));
            dtLists.Columns.Add("LIST_NAME", typeof(string));
            dtLists.Columns.Add("LIST_GROUP_NAME", typeof(string));
            dtLists.Columns.Add("LIST_GROUP_NAME_NAME", typeof(string));
            dtLists.Columns.Add("LIST_ID", typeof(int));
            dtLists.Columns.Add("DEFAULT_ID", typeof(int));
            // REPLACE and REFRESH are the only DO_LISTS columns the adapter writes back. They are
            // bool here, while VISABLE, which is shown but not saved, is int.
            dtLists.Columns.Add("REPLACE", typeof(bool));
            dtLists.Columns.Add("REFRESH", typeof(bool));
            dtLists.Columns.Add("VISABLE", typeof(int));
        }

        public DataTable DO_ENABLE
        {
            get { return this.Tables["DO_ENABLE"]; }
        }

        public DataTable DO_LISTS
        {
            get { return this.Tables["DO_LISTS"]; }
        }
    }
}

namespace DrareNix.DB_Wizard_SITE_DataSetTableAdapters
{
    /// <summary>
    /// Keyed on REF; ENABLE and QTY are the edited columns.
    /// </summary>
    public class DO_ENABLETableAdapter : JetTableAdapter
    {
        public DO_ENABLETableAdapter()
            : base("DB_Wizard_SITE.mdb", "DO_ENABLE", "REF", "ENABLE", "QTY")
        {
        }
    }

    /// <summary>
    /// Keyed on ID. Of the nine DO_LISTS columns, only REPLACE and REFRESH are written.
    /// </summary>
    public class DO_LISTSTableAdapter : JetTableAdapter
    {
        public DO_LISTSTableAdapter()
            : base("DB_Wizard_SITE.mdb", "DO_LISTS", "ID", "REPLACE", "REFRESH")
        {
        }
    }

    /// <summary>
    /// Saves the site's DataSet through the adapters that are set; a window sets only its own.
    /// </summary>
    public class TableAdapterManager
    {
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0,
            UpdateInsertDelete = 1
        }

        public bool BackupDataSetBeforeUpdate { get; set; }
        public UpdateOrderOption UpdateOrder { get; set; }
        public DO_ENABLETableAdapter DO_ENABLETableAdapter { get; set; }
        public DO_LISTSTableAdapter DO_LISTSTableAdapter { get; set; }

        /// <summary>
        /// Returns the sum of rows affected; one changed row in each table gives 2. If the
        /// DO_ENABLE save throws, DO_LISTS is not saved.
        /// </summary>
        public int UpdateAll(DB_Wizard_SITE_DataSet dataSet)
        {
            int iCount = 0;

            // A null adapter leaves that table's changes in memory, still marked modified.
            if (this.DO_ENABLETableAdapter != null)
            {
                iCount += this.DO_ENABLETableAdapter.Update(dataSet.DO_ENABLE);
            }

            if (this.DO_LISTSTableAdapter != null)
            {
                iCount += this.DO_LISTSTableAdapter.Update(dataSet.DO_LISTS);
            }

            return iCount;
        }
    }
}
