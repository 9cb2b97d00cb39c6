/*
 * Shows the DO_LISTS rows in an editable grid and saves changes back through the typed table
 * adapters. The constructor builds the form, attaches the grid handlers, then reads T_PROPERTIES
 * from DB_Wizard.mdb over OleDb into dtProperties. That table feeds both the VISABLE combo column
 * and the tooltips that OnCellFormatting fetches through GetToolTip. Load fills the typed
 * datasets. Clicking the LIST_GROUP header sorts by a hidden column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DrareNix
{
    public partial class ListsForm : Form
    {
        public ListsForm()
        {
            InitializeComponent();
            // These handlers can only be attached after InitializeComponent, because the grid is
            // created there.
            dO_LISTSDataGridView.CellFormatting += OnCellFormatting;
            dO_LISTSDataGridView.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            InitializeCustom();
        }
        /// <summary>
        /// If the table read fails, the error is shown but the combo column is still rebound to
        /// whatever dtProperties holds.
        /// </summary>
        private void InitializeCustom()
        {
            dtProperties = null;
            string strError = "";

            if(!GenerateDataTables(@"DB_Wizard.mdb",out strError))
            {
                MessageBox.Show(strError);
            }
            // Replaces the designer binding to tPROPERTIESBindingSource, so combo items come from
            // the filtered table built by GenerateDataTables.
            dataGridViewComboBoxVISABLE.DataSource = dtProperties;
            dataGridViewComboBoxVISABLE.DisplayMember = "DESCR";
            dataGridViewComboBoxVISABLE.ValueMember = "REF";

            // Pairs with the BeginInit call in GenerateDataTables.
            dtProperties.EndInit();
        }

        private void dO_LISTSBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            // Validate commits the cell being edited and EndEdit pushes it into the DataRow.
            // UpdateAll then writes inserts, updates and deletes in the order set on
            // tableAdapterManager.
            this.Validate();
            this.dO_LISTSBindingSource.EndEdit();
            this.tableAdapterManager.UpdateAll(this.dB_Wizard_SITE_DataSet);

        }

        private void ListsForm_Load(object sender, EventArgs e)
        {
            // Both adapters have ClearBeforeFill set, so a second Load replaces the rows instead
            // of appending them.
            this.t_PROPERTIESTableAdapter.Fill(this.dB_Wizard_DataSet.T_PROPERTIES);
            this.dO_LISTSTableAdapter.Fill(this.dB_Wizard_SITE_DataSet.DO_LISTS);

        }

        /// <summary>
        /// SITE and DEFAULT have no DataPropertyName, so their text is derived here from hidden id
        /// columns. For example, LIST_ID 7 gives "Yes" and 0 gives "No". Any value Convert.ToInt32
        /// cannot read ends in the catch and is shown in a message box.
        /// </summary>
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string strError = "";

            try
            {
                if(e.ColumnIndex == dO_LISTSDataGridView.Columns["SITE"].Index)
                {
                    // Tells the grid the value is final, so it does no further formatting of its
                    // own.
                    e.FormattingApplied = true;
                    DataGridViewRow row = dO_LISTSDataGridView.Rows[e.RowIndex];
                    e.Value = (Convert.ToInt32(row.Cells["dataGridViewTextBoxLIST_ID"].Value) > 0 ? "Yes" : "No");
                }
                else if (e.ColumnIndex == dO_LISTSDataGridView.Columns["DEFAULT"].Index)
                {
                    e.FormattingApplied = true;
                    DataGridViewRow row = dO_LISTSDataGridView.Rows[e.RowIndex];
                    e.Value = (Convert.ToInt32(row.Cells["dataGridViewTextBoxDEFAULT_ID"].Value) > 0 ? "Yes" : "No");
                }
                else if(e.ColumnIndex == dO_LISTSDataGridView.Columns[@"dataGridViewComboBoxVISABLE"].Index)
                {
                    DataGridViewCell cell = dO_LISTSDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // Only cells holding a value get a tooltip. A null Value throws in ToString
                    // and is reported by the catch.
                    if (!string.IsNullOrEmpty(cell.Value.ToString()))
                    {
                        cell.ToolTipText = GetToolTip(Convert.ToInt32(cell.Value), out strError);
                    }
                }
            }
            catch(Exception ex)
            {
                strError = ex.Message;
            }

            if(!string.IsNullOrEmpty(strError))
            {
                MessageBox.Show(strError);
            }
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The visible LIST_GROUP column has Programmatic sort mode, so the grid never sorts it
            // on its own. A click on that header instead sorts by the hidden LIST_GROUP_NAME_NAME
            // column. The hidden column's glyph holds the current direction: None or Descending
            // turns to Ascending, and Ascending turns to Descending.
            DataGridView theDataGridView = sender as DataGridView;
            DataGridViewColumn newColumn = theDataGridView.Columns[e.ColumnIndex];
            DataGridViewColumn columnToSort = theDataGridView.Columns["dataGridViewTextBoxLIST_GROUP_NAME_NAME"];
            if (newColumn.Name == @"dataGridViewTextBoxLIST_GROUP_NAME")
            {
                ListSortDirection direction;
                if (columnToSort.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.None ||
                    columnToSort.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
                {
                    direction = ListSortDirection.Ascending;
                }
                else
                {
                    direction = ListSortDirection.Descending;
                }
                columnToSort.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                theDataGridView.Sort(columnToSort, direction);
                columnToSort.HeaderCell.SortGlyphDirection = (direction == ListSortDirection.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending);

            }
        }

        private void dO_LISTSBindingNavigatorSaveItem_Click_1(object sender, EventArgs e)
        {
            this.Validate();
            this.dO_LISTSBindingSource.EndEdit();
            this.tableAdapterManager.UpdateAll(this.dB_Wizard_SITE_DataSet);

        }

        /// <summary>
        /// Opens the file with the Jet 4.0 provider and copies T_PROPERTIES into a new three-column
        /// table. It returns false and fills strError on any exception. The reader and connection
        /// are closed in finally on both paths.
        /// </summary>
        private bool GenerateDataTables(string strDBWizardFilePathAndName,out string strError)
        {
            bool bRet = true;
            strError = "";

            string strDBWizardConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDBWizardFilePathAndName;
            OleDbConnection dbwizardConnection = new OleDbConnection(strDBWizardConnectionString);
            OleDbDataReader reader = null;

            try
            {
                dtProperties = new DataTable();
                dtProperties.BeginInit();
                dtProperties.TableName = "T_PROPERTIES";
                dtProperties.Columns.Add("REF", typeof(Int32));
                dtProperties.Columns.Add("DESCR", typeof(string));
                dtProperties.Columns.Add("POPUP", typeof(string));
               
                dbwizardConnection.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT [REF], [DESCR], [POPUP] FROM [T_PROPERTIES] ORDER BY [REF] ASC;",dbwizardConnection);
                reader = cmd.ExecuteReader();

                if(reader != null && reader.HasRows)
                {

                    // A blank row with REF 0 is added first, so a VISABLE value of 0 shows as an
                    // empty choice. It is added only when the query returned rows, so an empty
                    // source table leaves dtProperties empty.
                    dtProperties.Rows.Add(new object[] {
                            0,
                            "",
                            "" });

                    while (reader.Read())
                    {
                        int iREF = 0;
                        string strDESCR = "";
                        string strPOPUP = "";

                        // A DBNull field gives an empty string from ToString, so missing values
                        // keep their defaults.
                        if(!string.IsNullOrEmpty(reader[0].ToString()))
                        {
                            iREF = Convert.ToInt32(reader[0]);
                        }
                        if (!string.IsNullOrEmpty(reader[1].ToString()))
                        {
                            strDESCR = Convert.ToString(reader[1]);
                        }
                        if (!string.IsNullOrEmpty(reader[2].ToString()))
                        {
                            strPOPUP = Convert.ToString(reader[2]);
                        }
                        // A row is kept only if all three fields are filled. For example, REF 3
                        // with an empty POPUP is dropped, and so are REF 0 and negative REFs.
                        if(iREF > 0 && !string.IsNullOrEmpty(strDESCR) && !string.IsNullOrEmpty(strPOPUP))
                        {
                            dtProperties.Rows.Add(new object[] {
                            iREF,
                            strDESCR,
                            strPOPUP });
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                strError = ex.Message;
                bRet = false;
            }
            finally
            {
                if (reader != null) reader.Close();
                if (dbwizardConnection != null) dbwizardConnection.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Returns the POPUP of the first row whose REF matches, or "" when there is no match. Any
        /// exception also gives "", with its message in strError.
        /// </summary>
        private string GetToolTip(Int32 iRef,out string strError)
        {
            string strRet = "";
            strError = "";

            try
            {
                if (null != dtProperties)
                {
                    DataRow[] drs = dtProperties.Select("REF='" + iRef.ToString() + "'");

                    if (null != drs && drs.Count() > 0 && !string.IsNullOrEmpty(drs[0]["POPUP"].ToString()))
                    {
                        strRet = drs[0]["POPUP"].ToString();
                    }
                }
                else
                {
                    // Reached only when dtProperties is null.
                    strError = "The internal TOOLTIP datable was not created, on account of a faulty or corrupted DB_Wizard.mdb!  Please contact Solnovan for assistance.";
                }
            }
            catch(Exception ex)
            {
                strError = ex.Message;
                strRet = "";
            }
            return strRet;

        }
    }
}
