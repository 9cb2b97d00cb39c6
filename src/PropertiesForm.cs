/*
 * Shows the rows of the DO_ENABLE table in a grid, where each row pairs a property reference with
 * an enable level and a quantity, and saves edits back through the table adapter manager.
 * Construction builds two in-memory lookup tables: a fixed list of enable levels that feeds the
 * ENABLE combo column, and a REF-to-popup-text table read directly from DB_Wizard.mdb over OLE DB.
 * The Load event then fills T_PROPERTIES, which supplies the OPTION column's display text, and
 * then DO_ENABLE itself. While cells are formatted, a handler looks up each OPTION cell's value in
 * the popup table to set its tooltip. Errors from the popup read and the tooltip lookups are shown
 * in message boxes rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

// PropertiesForm Class
namespace DrareNix
{
    // Form class that displays the site properties with their enable status and quantity.
    //..........................................................................................................................
    public partial class PropertiesForm : Form
    {
        // Variables
        // - Form variables
        private DB_Wizard_SITE_DataSet dB_Wizard_SITE_DataSet;
        /// <summary>
        /// Binds the grid to the DO_ENABLE table of the site data set; the save button ends edits
        /// on it before UpdateAll.
        /// </summary>
        private System.Windows.Forms.BindingSource dO_ENABLEBindingSource;
        private DrareNix.DB_Wizard_SITE_DataSetTableAdapters.DO_ENABLETableAdapter dO_ENABLETableAdapter;
        private DrareNix.DB_Wizard_SITE_DataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.BindingNavigator dO_ENABLEBindingNavigator;
        private System.Windows.Forms.ToolStripButton dO_ENABLEBindingNavigatorSaveItem;
        private System.Windows.Forms.DataGridView dO_ENABLEDataGridView;
        /// <summary>
        /// Fixed lookup of enable levels with IDs 0 to 2, used as the ENABLE column's data source
        /// for the form's lifetime.
        /// </summary>
        private DataTable dtEnableStatus;
        // - DB data storage
        private DB_Wizard_DataSet dB_Wizard_DataSet;
        /// <summary>
        /// Feeds the OPTION combo column, so a REF stored in DO_ENABLE is shown as the matching
        /// T_PROPERTIES DESCR.
        /// </summary>
        private System.Windows.Forms.BindingSource tPROPERTIESBindingSource;
        private DrareNix.DB_Wizard_DataSetTableAdapters.T_PROPERTIESTableAdapter t_PROPERTIESTableAdapter;
        // - [Column] DataGridView controls
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxOPTION;
        /// <summary>
        /// Stores an ID from dtEnableStatus in the ENABLE field while showing that row's STATUS
        /// text.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxENABLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxQTY;
        // - Custom variables
        // --- DataTable class objects
        private DataTable dtToolTips;

        // Constructor
        //..........................................................................................................................
        public PropertiesForm()
        {
            // Required for Windows Form Designer support
            //..................................................
            this.InitializeComponent();
            //..................................................

            // Event handlers
            //..................................................
            this.dO_ENABLEDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(OnCellFormatting);
            //..................................................

            // Initialize main variables
            //..................................................
            this.InitializeCustom();
            //..................................................
        }

        // Methods
        //..........................................................................................................................
        private void InitializeCustom()
        {
            // Datatable to be the DataSource for the [ENABLE] combobox column ;)
            //..................................................
            this.dtEnableStatus = new DataTable();
            this.dtEnableStatus.BeginInit();
            this.dtEnableStatus.TableName = "T_ENABLE_STATUS";
            this.dtEnableStatus.Columns.Add("ID", typeof(int));
            this.dtEnableStatus.Columns.Add("STATUS", typeof(string));
            // The grid stores these integers in the ENABLE field and shows the text, so a stored 1
            // appears as Read Only.
            this.dtEnableStatus.Rows.Add(new object[] { 0, "Hide" });
            this.dtEnableStatus.Rows.Add(new object[] { 1, "Read Only" });
            this.dtEnableStatus.Rows.Add(new object[] { 2, "Editable" });
            //.....................................
            // Column - ENABLE
            //.....................................
            this.dataGridViewComboBoxENABLE.DataSource = this.dtEnableStatus;
            // DisplayMember and ValueMember must name columns of dtEnableStatus exactly, or the
            // combo cannot map stored IDs to text.
            this.dataGridViewComboBoxENABLE.DisplayMember = "STATUS";
            this.dataGridViewComboBoxENABLE.ValueMember = "ID";
            this.dtEnableStatus.EndInit();
            //..................................................

            // Datatable to be the DataSource for the TOOLTIP values ;)
            //..................................................
            this.dtToolTips = null;
            string strError = "";
            // Reads REF/POPUP pairs into dtToolTips; on failure the message is shown and the form
            // still opens with whatever rows were read.
            if (GenerateDataTables("DB_Wizard.mdb", out strError) == false)
                System.Windows.Forms.MessageBox.Show(strError);
            // GenerateDataTables calls BeginInit on the table it creates, so this call closes that
            // initialisation.
            this.dtToolTips.EndInit();
           
            //..................................................
        }

        // Events
        // .......................................................................
        // Main properties save event
        private void dO_ENABLEBindingNavigatorSaveItem_Click(System.Object sender, System.EventArgs e)
        {
            // Validate commits the grid's pending cell edit and EndEdit pushes it into the current
            // DataRow; without both, the last edited value would not reach UpdateAll, which writes
            // inserts, then updates, then deletes, as set in the designer.
            this.Validate();
            this.dO_ENABLEBindingSource.EndEdit();
            this.tableAdapterManager.UpdateAll(this.dB_Wizard_SITE_DataSet);
        }

        // Form load event
        private void PropertiesForm_Load(object sender, EventArgs e)
        {
            // T_PROPERTIES is filled before DO_ENABLE so the OPTION column's list holds the REF
            // values before grid rows bind to them. ClearBeforeFill empties each table first, so a
            // repeated fill does not duplicate rows.
            this.t_PROPERTIESTableAdapter.Fill(this.dB_Wizard_DataSet.T_PROPERTIES);
            this.dO_ENABLETableAdapter.Fill(this.dB_Wizard_SITE_DataSet.DO_ENABLE);
        }

        // Cell Formatting Event - sets the tooltip of the [OPTION] column cells
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string strError = "";

            try
            {
                // ::[REF] column formatting.......
                if (e.ColumnIndex == this.dO_ENABLEDataGridView.Columns["dataGridViewComboBoxOPTION"].Index)
                {
                    // Reached only for the OPTION column; the tooltip comes from the REF stored in
                    // the cell, so a value of 7 picks the dtToolTips row whose REF is 7.
                    DataGridViewCell cell = this.dO_ENABLEDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // An empty value gets no tooltip; a value that cannot convert to Int32 throws
                    // and its message is reported below.
                    if (string.IsNullOrEmpty(cell.Value.ToString()) == false)
                        cell.ToolTipText = GetToolTip(Convert.ToInt32(cell.Value), out strError);
                }
            }
            catch (Exception exc)
            {
                strError = exc.Message;
            }

            // Messages from GetToolTip and from caught exceptions are shown alike.
            if (string.IsNullOrEmpty(strError) == false)
                MessageBox.Show(strError);
        }

        // Populate DataTables
        private bool GenerateDataTables(string strDBWizardFilePathAndName, out string strError)
        {
            bool bSuccess = true;
            strError = "";

            // The data source is the file name passed in, which InitializeCustom gives as
            // DB_Wizard.mdb.
            string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDBWizardFilePathAndName;
            OleDbConnection myConnection = new OleDbConnection(strConnectionString);
            // Declared outside the try so the finally block can close it once it has been opened.
            OleDbDataReader myReader = null;

            try
            {

                // T_TOOLTIPS : [REF]/[POPUP]
                this.dtToolTips = new DataTable();
                // The table is created before the connection opens, so dtToolTips exists even when
                // opening or reading fails.
                this.dtToolTips.BeginInit();
                this.dtToolTips.TableName = "T_TOOLTIPS";
                this.dtToolTips.Columns.Add("REF", typeof(int));
                this.dtToolTips.Columns.Add("POPUP", typeof(string));

                // Connect, then populate the datasets...
                //.....................................
                myConnection.Open();
                // Query 1
                //..............
                string strCommand = "SELECT [REF], [POPUP] FROM [T_PROPERTIES] ORDER BY [REF] ASC;";
                var myOleDbCommand = new OleDbCommand(strCommand, myConnection);
                myReader = myOleDbCommand.ExecuteReader();
                if ((myReader != null) && (myReader.HasRows == true))
                {
                    while (myReader.Read())
                    {
                        int iRef = 0;
                        string strPopUp = "";

                        // A DBNull field gives an empty string here, leaving the default 0 or
                        // empty text in place.
                        if (string.IsNullOrEmpty(myReader[0].ToString()) == false)
                            iRef = Convert.ToInt32(myReader[0]);
                        if (string.IsNullOrEmpty(myReader[1].ToString()) == false)
                            strPopUp = Convert.ToString(myReader[1]);

                        // Only rows with a positive REF and non-empty popup text are kept; for
                        // example, REF 3 with an empty POPUP is dropped, so that REF gets no
                        // tooltip.
                        if ((iRef > 0) && (string.IsNullOrEmpty(strPopUp) == false))
                            this.dtToolTips.Rows.Add(new object[] { iRef, strPopUp });
                    } // while
                } // if
            }
            catch (Exception exc)
            {
                // The error text is returned rather than thrown; rows added before the failure
                // stay in dtToolTips.
                strError = exc.Message;
                bSuccess = false;
            }
            finally
            {
                // Close DbReader connection
                if (myReader != null) myReader.Close();
                //.....................................

                // Close DB connection
                if (myConnection != null) myConnection.Close();
                //.....................................
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns the POPUP text of the first dtToolTips row whose REF equals iRef, or an empty
        /// string when there is none; strError is set only when the table is null or the lookup
        /// throws.
        /// </summary>
        private string GetToolTip(int iRef, out string strError)
        {
            string strToolTip = "";
            strError = "";

            try
            {
                // Null only when GenerateDataTables never created the table.
                if (this.dtToolTips != null)
                {
                    // Query
                    DataRow[] drToolTips = this.dtToolTips.Select("REF='" + iRef.ToString() + "'");
                    // Is there actual data in the datatable?
                    if ((drToolTips != null) && (drToolTips.Count() > 0) && (string.IsNullOrEmpty(drToolTips[0]["POPUP"].ToString()) == false))
                        strToolTip = drToolTips[0]["POPUP"].ToString();
                }
                else
                    strError = "The internal TOOLTIP datable was not created, on account of a faulty or corrupted DB_Wizard.mdb!  Please contact Solnovan for assistance.";
            }
            catch (Exception exc)
            {
                // On an exception the tooltip is reset to empty, so the caller never gets partial
                // text.
                strError = exc.Message;
                strToolTip = "";
            }

            return strToolTip;
        }
    }
}
