/*
 * Checks at startup that the site's Database.mdb and Editor.mdb and the default Editor.mdb exist,
 * asking for missing ones, then builds the DO_ENABLE and DO_LISTS tables of DB_Wizard_SITE.mdb
 * from DB_Wizard.mdb and both editors. Menu handlers open the properties and lists child windows
 * or run the wizard, which writes DO_ENABLE values into the site's Editor.mdb and Database.mdb and
 * applies DO_LISTS choices to its LIST table. Helpers report failure through a bool or empty
 * result plus an out message. The three path fields are shared state, set by the path check before
 * any database work reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ADODB;
using ADOX;
using System.Runtime.InteropServices;

namespace DrareNix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Path of the default Editor.mdb. It is derived from the folder of whichever site file the
        /// user picks in VerifyConfigDatabasesLocation, so it can change even when the file at this
        /// path exists.
        /// </summary>
        private string m_strFPathNameDefaultEditor = "c:\\Softwin3\\Config\\Default\\Editor.mdb";
        /// <summary>
        /// Path of the site's Editor.mdb. Choosing a site Database.mdb elsewhere moves it to that
        /// file's folder before its own existence check runs.
        /// </summary>
        private string m_strFPathNameSiteEditor = "c:\\Softwin3\\Config\\Editor.mdb";
        /// <summary>
        /// Path of the site's Database.mdb. The other two picks never rewrite it; only the user's
        /// own pick of Database.mdb replaces it.
        /// </summary>
        private string m_strFPathNameSiteDatabase = "c:\\Softwin3\\Config\\Database.mdb";

        public MainForm()
        {
            InitializeComponent();

            // Must run before InitializeDatabases, which reads all three paths. If the user
            // cancels any of its file dialogs, the process ends here with exit code 1 and the form
            // is never shown.
            VerifyConfigDatabasesLocation();

            // Creates or fills the wizard tables and adds editor columns. On a failure it shows
            // the last error and ends the process with exit code 1, again before the form appears.
            this.InitializeDatabases();
        }

        /// <summary>
        /// The Properties window needs T_PROPERTIES in DB_Wizard.mdb and DO_ENABLE in
        /// DB_Wizard_SITE.mdb. A missing DO_ENABLE is created here, and the window is shown only
        /// when both tables are in place. A missing T_PROPERTIES shows its message and opens
        /// nothing.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strDbWizardFilePathAndName = "DB_Wizard.mdb";
            string strTableName = "T_PROPERTIES";
            string strError = "";

            if (this.IsAccessTableExists(strDbWizardFilePathAndName, strTableName, out strError) == true)
            {
                string strDbWizardSiteFilePathAndName = "DB_Wizard_SITE.mdb";
                string strSiteTableName = "DO_ENABLE";

                // Trace for a missing DO_ENABLE: the check returns false and sets strError to a
                // 'does not exist' message. CreateAccessTable then resets strError to empty on
                // entry and sets it again only on failure. So after a successful create, the check
                // at the end finds an empty string and no message box appears.
                if (this.IsAccessTableExists(strDbWizardSiteFilePathAndName, strSiteTableName, out strError) == false)
                {
                    if (this.CreateAccessTable(strDbWizardSiteFilePathAndName, strSiteTableName, out strError) == true)
                    {
                        this.DisplayPropertiesWindow();
                    }
                }
                else
                {
                    this.DisplayPropertiesWindow();
                }
            }

            // Every helper clears its out string on entry, so a message here always comes from the
            // last step that ran and failed.
            if (string.IsNullOrEmpty(strError) == false)
            {
                MessageBox.Show(strError);
            }
        }

        /// <summary>
        /// Unlike the Properties handler, this one does not check DB_Wizard.mdb first. DO_LISTS is
        /// built and filled only when it is missing. When it exists, the window opens on its
        /// current contents. Because the form appears only after InitializeDatabases succeeded,
        /// UpdateDoLists has already run once at startup.
        /// </summary>
        private void listsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strDbWizardFilePathAndName = "DB_Wizard.mdb";
            string strDbWizardSiteFilePathAndName = "DB_Wizard_SITE.mdb";
            string strEditorSFilePathAndName = "";
            string strEditorDFilePathAndName = "";
            string strSiteTableName = "DO_LISTS";
            string strError = "";

            if (this.IsAccessTableExists(strDbWizardSiteFilePathAndName, strSiteTableName, out strError) == false)
            {
                if (this.CreateAccessTable(strDbWizardSiteFilePathAndName, strSiteTableName, out strError) == true)
                {
                    // The editor paths come from the fields, which may hold locations the user
                    // picked at startup rather than the defaults.
                    strEditorSFilePathAndName = this.GetEditorSFilePathAndName();
                    strEditorDFilePathAndName = this.GetEditorDFilePathAndName();

                    // A fresh DO_LISTS is empty, so the delete step finds nothing and this call
                    // only inserts: one row per list ID found in either Editor.mdb, with REPLACE
                    // and REFRESH false.
                    if (this.UpdateDoLists(strDbWizardFilePathAndName, strDbWizardSiteFilePathAndName,
                        strEditorSFilePathAndName, strEditorDFilePathAndName,
                        out strError) == true)
                    {
                        this.DisplayListWindow();
                    }
                    else
                    {
                        MessageBox.Show(strError);
                    }
                }
                else
                {
                    MessageBox.Show(strError);
                }
            }
            else
            {
                this.DisplayListWindow();
            }
        }

        /// <summary>
        /// Runs both wizard steps in order, each independent of the other's result, so a failure in
        /// the first still lets the site list update run. Each failure shows its own message, then
        /// one summary box reports which steps succeeded.
        /// </summary>
        private void executeWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strDbWizardFilePathAndName = "DB_Wizard.mdb";
            string strDbWizardSiteFilePathAndName = "DB_Wizard_SITE.mdb";
            string strError = "";

            string strEditorDFilePathAndName = this.GetEditorDFilePathAndName();
            string strDatabaseSFilePathAndName = this.GetDatabaseSFilePathAndName();
            string strEditorSFilePathAndName = this.GetEditorSFilePathAndName();

            // Uses DO_ENABLE from DB_Wizard_SITE.mdb and the T_DISPLAY and T_QUANTITY mappings in
            // DB_Wizard.mdb to write into the site's Editor.mdb and Database.mdb.
            bool bGood1 = this.UpdateSiteDisplayAndQuantity(strDbWizardFilePathAndName, strDbWizardSiteFilePathAndName,
                strDatabaseSFilePathAndName, strEditorSFilePathAndName,
                out strError);
            if (bGood1 == false)
            {
                MessageBox.Show(strError);
            }

            // strError is reused and UpdateSiteList overwrites it. The first step's message has
            // already been shown above, so nothing is lost.
            bool bGood2 = this.UpdateSiteList(strDbWizardSiteFilePathAndName,
                strEditorDFilePathAndName, strEditorSFilePathAndName,
                out strError);
            if (bGood2 == false)
            {
                MessageBox.Show(strError);
            }

            string strMessage = "";
            // The two flags give four outcomes. For example, bGood1 true and bGood2 false selects
            // the message saying only the display and quantity update worked.
            if ((bGood1 == true) && (bGood2 == true))
            {
                strMessage = "All the operations executed successfully!";
            }
            else if ((bGood1 == true) && (bGood2 == false))
            {
                strMessage = "Display and Record Quantity updated succesfully, but the update of the Site List failed!!!";
            }
            else if ((bGood1 == false) && (bGood2 == true))
            {
                strMessage = "Site List updated successfully, but the update of the Display and Record Quantity failed!!!";
            }
            else
            {
                strMessage = "All operations failed to execute!!!";
            }
            
            MessageBox.Show(strMessage);
        }

        /// <summary>
        /// Opens the file through ADODB with the Jet OLE DB provider and walks the ADOX catalog's
        /// Tables collection for an exact name match. Returns false with a message for a missing
        /// file, a missing table, or any open or catalog error. The file check comes first, so a
        /// missing file is reported without opening a connection.
        /// </summary>
        private bool IsAccessTableExists(string strAccessDbFilePathAndName, string strAccessTableName, out string strError)
        {
            bool bRet = false;
            strError = "";

            if (File.Exists(strAccessDbFilePathAndName) == true)
            {
                ADODB.Connection objConnection = new ADODB.Connection();
                ADOX.Catalog objCatalog = new ADOX.Catalog();

                try
                {
                    objConnection.Open("Provider = Microsoft.Jet.OLEDB.4.0; Data Source = " + strAccessDbFilePathAndName + ";");

                    objCatalog.ActiveConnection = objConnection;

                    foreach (ADOX.Table objTable in objCatalog.Tables)
                    {
                        // String.Compare with no options is case-sensitive, so 'do_enable' would
                        // not match a table named DO_ENABLE.
                        if (String.Compare(objTable.Name, strAccessTableName) == 0)
                        {
                            bRet = true;
                            break;
                        }
                    }

                    // Reached only when the file opened and no table matched; errors from opening
                    // set their own message in the catch.
                    if (bRet == false)
                    {
                        strError = "The table '" + strAccessTableName + "' that this wizard requires does not exist! Please Contact Solnovan for assistance.";
                    }
                }
                catch (Exception ex)
                {
                    // A file that is locked or is not a Jet database lands here, and the
                    // provider's message is returned instead of the table message.
                    strError = ex.Message;
                    bRet = false;
                }
                finally
                {
                    // A connection that did not open is not closed: ADO refuses that.
                    if ((objConnection != null) && (objConnection.State == (int)ADODB.ObjectStateEnum.adStateOpen))
                    {
                        objConnection.Close();
                    }
                }

                objConnection = null;
                objCatalog = null;
            }
            else
            {
                // InitializeDatabases treats this case like a missing table. When
                // DB_Wizard_SITE.mdb is absent, it goes on to CreateAccessTable, which creates the
                // file.
                strError = "The MS Access file database '" + strAccessDbFilePathAndName + "' that this wizard requires DOES NOT EXIST! Please contact Solnovan for assistance.";
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Adds one of two known tables to an Access file, creating the file first when it does not
        /// exist. The connection is either opened here or taken from the catalog after
        /// Catalog.Create, so the finally block closes it in both cases. Callers check with
        /// IsAccessTableExists first; this method does not look for an existing table of the same
        /// name.
        /// </summary>
        private bool CreateAccessTable(string strAccessDbFilePathAndName, string strAccessTableName, out string strError)
        {
            bool bRet = false;
            strError = "";

            ADOX.Catalog objCatalog = new ADOX.Catalog();
            ADODB.Connection objConnection = null;

            try
            {
                //true: In case the database does not exist create it.
                if (File.Exists(strAccessDbFilePathAndName) == true)
                {
                    objConnection = new ADODB.Connection();

                    objConnection.Open("Provider = Microsoft.Jet.OLEDB.4.0; Data Source = " + strAccessDbFilePathAndName + ";");

                    objCatalog.ActiveConnection = objConnection;
                }
                else
                {
                    // Catalog.Create makes a new, empty database file with the engine type named
                    // in the string and connects the catalog to it. This is how a missing
                    // DB_Wizard_SITE.mdb comes into being on first start.
                    objCatalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strAccessDbFilePathAndName + "; Jet OLEDB:Engine Type=5");

                    // Taken from the catalog so that the finally block can close the connection
                    // that Create opened.
                    objConnection = objCatalog.ActiveConnection as ADODB.Connection;
                }

                ADOX.Table objTable = new ADOX.Table();
                bool bGood = true;

                objTable.Name = strAccessTableName;

                // The table layouts are fixed here by name. DO_ENABLE gets integer REF, ENABLE and
                // QTY, keyed on REF. DO_LISTS gets an integer ID key, three text columns of up to
                // 64 characters, integer LIST_ID and DEFAULT_ID, REPLACE and REFRESH flags, and an
                // integer VISABLE. Every query on these tables elsewhere in this class depends on
                // these column names.
                if (String.Compare(strAccessTableName, "DO_ENABLE") == 0)
                {
                    objTable.Columns.Append("REF", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Columns.Append("ENABLE", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Columns.Append("QTY", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Keys.Append("Primary Key", ADOX.KeyTypeEnum.adKeyPrimary, "REF", null, null);
                }
                else if (String.Compare(strAccessTableName, "DO_LISTS") == 0)
                {
                    objTable.Columns.Append("ID", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Columns.Append("LIST_NAME", ADOX.DataTypeEnum.adVarWChar, 64);
                    objTable.Columns.Append("LIST_GROUP_NAME", ADOX.DataTypeEnum.adVarWChar, 64);
                    objTable.Columns.Append("LIST_GROUP_NAME_NAME", ADOX.DataTypeEnum.adVarWChar, 64);
                    objTable.Columns.Append("LIST_ID", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Columns.Append("DEFAULT_ID", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Columns.Append("REPLACE", ADOX.DataTypeEnum.adBoolean, 0);
                    objTable.Columns.Append("REFRESH", ADOX.DataTypeEnum.adBoolean, 0);
                    objTable.Columns.Append("VISABLE", ADOX.DataTypeEnum.adInteger, 0);
                    objTable.Keys.Append("Primary Key", ADOX.KeyTypeEnum.adKeyPrimary, "ID", null, null);
                }
                else
                {
                    // Any other name returns false with a message and appends nothing. When the
                    // file did not exist, Catalog.Create has already made it by this point.
                    strError = "The Table '" + strAccessTableName + "' is UNDEFINED! Please contact Solnovan for Assistance.";
                    bGood = false;
                }

                if (bGood == true)
                {
                    // Appending a name that already exists raises an ADOX error, which the catch
                    // turns into the returned message.
                    objCatalog.Tables.Append(objTable);
                }
                
                bRet = bGood;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                bRet = false;
            }
            finally
            {
                // A connection that did not open is not closed: ADO refuses that.
                if ((objConnection != null) && (objConnection.State == (int)ADODB.ObjectStateEnum.adStateOpen))
                {
                    objConnection.Close();
                }
            }

            objConnection = null;
            objCatalog = null;

            return bRet;
        }

        /// <summary>
        /// Makes sure the editor database has a HIDE yes/no column in its LIST table. When bDefault
        /// is false, it also makes sure PROPERTY_CONTROLS has a DISPLAY_ACCESS column. Columns
        /// already present are left alone and reported through the warning 'Column already
        /// exists!'. InitializeDatabases calls it for the site editor with bDefault false and for
        /// the default editor with bDefault true, and uses neither result.
        /// </summary>
        private bool AddFieldToEditorTable(bool bDefault,
            string strEditorFilePathAndName,
            out string strWarning)
        {
            bool bRet = false;
            strWarning = "";

            ADOX.Catalog objCatalog = new ADOX.Catalog();
            ADODB.Connection objConnection = null;
            string strDisplayAccess = "DISPLAY_ACCESS";
            string strHide = "HIDE";

            try
            {
                if (File.Exists(strEditorFilePathAndName) == true)
                {
                    bool bDisplayAccessExist = false;
                    bool bHideExist = false;

                    objConnection = new ADODB.Connection();

                    objConnection.Open("Provider = Microsoft.Jet.OLEDB.4.0; Data Source = " + strEditorFilePathAndName + ";");

                    objCatalog.ActiveConnection = objConnection;

                    // The default editor skips this block, so only the site's PROPERTY_CONTROLS
                    // gains DISPLAY_ACCESS, the column UpdateSiteDisplayAndQuantity writes later.
                    if (bDefault == false)
                    {

                        bool bDisplayAccessFound = false;
                        // Indexing Tables by an absent name throws, and the catch reports it as
                        // the warning. So a site editor without PROPERTY_CONTROLS returns false
                        // before HIDE is examined.
                        foreach (ADOX.Column objColumn in objCatalog.Tables["PROPERTY_CONTROLS"].Columns)
                        {
                            if (String.Compare(objColumn.Name, strDisplayAccess) == 0)
                            {
                                bDisplayAccessFound = true;
                                break;
                            }
                        }

                        if (bDisplayAccessFound == false)
                        {
                            ADOX.Column objColumn = new ADOX.Column();

                            objColumn.Name = strDisplayAccess;
                            objColumn.Type = ADOX.DataTypeEnum.adSmallInt;
                            objColumn.Attributes = ADOX.ColumnAttributesEnum.adColNullable;

                            objCatalog.Tables["PROPERTY_CONTROLS"].Columns.Append(objColumn, ADOX.DataTypeEnum.adInteger, 0);
                            objColumn.Properties["Default"].Value = 0;

                            bDisplayAccessExist = true;
                        }
                        else
                        {
                            bDisplayAccessExist = true;
                            
                            strWarning = "Column already exists!";
                        }
                    }

                    bool bHideFound = false;
                    foreach (ADOX.Column objColumn in objCatalog.Tables["LIST"].Columns)
                    {
                        if (String.Compare(objColumn.Name, strHide) == 0)
                        {
                            bHideFound = true;
                            break;
                        }
                    }

                    if (bHideFound == false)
                    {
                        ADOX.Column objColumn = new ADOX.Column();

                        objColumn.Name = strHide;
                        objColumn.Type = ADOX.DataTypeEnum.adBoolean;
                        // HIDE is a fixed-length yes/no column. Its default is set to false after
                        // it is appended, so rows added later without a HIDE value hold false.
                        objColumn.Attributes = ADOX.ColumnAttributesEnum.adColFixed;

                        objCatalog.Tables["LIST"].Columns.Append(objColumn, ADOX.DataTypeEnum.adBoolean, 0);
                        objColumn.Properties["Default"].Value = false;

                        bHideExist = true;
                    }
                    else
                    {
                        bHideExist = true;

                        strWarning = "Column already exists!";
                    }

                    // Both flags are set true on either branch above, so whenever execution gets
                    // here the result is true. False comes only from a missing file or an
                    // exception. Example: bDefault true with HIDE already present gives true
                    // together with the warning text.
                    if (((bDefault == true) || (bDisplayAccessExist == true)) && (bHideExist == true))
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    // The same message names Editor.mdb for either caller, the site file or the
                    // default file; bRet stays false.
                    strWarning = "Warning! Unable to open the database Editor.mdb. Please contact Solnovan for assistance.";
                }
            }
            catch (Exception ex)
            {
                strWarning = ex.Message;
                bRet = false;
            }
            finally
            {
                // A connection that did not open is not closed: ADO refuses that.
                if ((objConnection != null) && (objConnection.State == (int)ADODB.ObjectStateEnum.adStateOpen))
                {
                    objConnection.Close();
                }
            }

            objConnection = null;
            objCatalog = null;

            return bRet;
        }

        /// <summary>
        /// Gives every REF in T_PROPERTIES a row in DO_ENABLE, inserting ENABLE 0 and QTY 1 for new
        /// ones. Existing rows, and rows for REFs no longer in T_PROPERTIES, are left untouched.
        /// For example, REFs 1, 2 and 5 with only REF 2 in DO_ENABLE inserts rows for 1 and 5.
        /// Returns false when the property read fails or finds no rows, otherwise true even if
        /// nothing was inserted.
        /// </summary>
        private bool AutoPopulateDoEnable(string strDbWizardFilePathAndName, string strDbWizardSiteFilePathAndName,
            out string strError)
        {
            bool bRet = false;
            bool bGood = false;
            string strPropertyTable = "[T_PROPERTIES]";
            string strSiteTable = "[DO_ENABLE]";
            int iRef = 0;
            strError = "";

            IList<int> listPropertyRef = new List<int>();
            IList<int> listSiteRef = new List<int>();

            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerProperty = null;
            try
            {
                connProperty.Open();

                string strSql = "SELECT [REF] FROM " + strPropertyTable + " ORDER BY [REF] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connProperty);
                readerProperty = objCommand.ExecuteReader();
                if ((readerProperty != null) && (readerProperty.HasRows == true))
                {
                    while (readerProperty.Read() == true)
                    {
                        // Convert.ToInt32 throws on a null REF, which ends the read in the catch
                        // and leaves bGood false.
                        iRef = Convert.ToInt32(readerProperty[0]);
                        listPropertyRef.Add(iRef);
                    }
                }

                // An empty T_PROPERTIES is treated as an error: the site database is not opened
                // and the message below is set.
                if (listPropertyRef.Count() > 0)
                {
                    bGood = true;
                }
            }
            catch (Exception ex)
            {
                // bGood stays false here, so no connection to the site database is made and
                // nothing is inserted.
                strError = ex.Message;
            }
            finally
            {
                if (readerProperty != null)
                {
                    readerProperty.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }
            }

            if (bGood == true)
            {
                System.Data.OleDb.OleDbConnection connSite = new System.Data.OleDb.OleDbConnection(
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardSiteFilePathAndName);
                System.Data.OleDb.OleDbDataReader readerSite = null;
                try
                {
                    connSite.Open();

                    string strSql = "SELECT [REF] FROM " + strSiteTable + " ORDER BY [REF] ASC";
                    System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connSite);
                    readerSite = objCommand.ExecuteReader();
                    if ((readerSite != null) && (readerSite.HasRows == true))
                    {
                        while (readerSite.Read() == true)
                        {
                            iRef = Convert.ToInt32(readerSite[0]);
                            listSiteRef.Add(iRef);
                        }
                    }

                    foreach (int item in listPropertyRef)
                    {
                        // Only REFs missing from DO_ENABLE are inserted, so ENABLE and QTY values
                        // already saved survive every startup.
                        if (listSiteRef.Contains(item) == false)
                        {
                            // OleDb binds parameters by position, not by name, so the three
                            // AddWithValue calls must stay in the order of the column list.
                            strSql = "INSERT INTO " + strSiteTable + " ([REF],[ENABLE],[QTY]) VALUES (@REF,@ENABLE,@QTY)";
                            using (System.Data.OleDb.OleDbCommand objCommandSite = new System.Data.OleDb.OleDbCommand(strSql, connSite))
                            {
                                objCommandSite.Parameters.AddWithValue("@REF", item);
                                objCommandSite.Parameters.AddWithValue("@ENABLE", 0);
                                // New properties start disabled with a quantity of 1. The wizard
                                // later copies these values into the site's Editor.mdb and
                                // Database.mdb.
                                objCommandSite.Parameters.AddWithValue("@QTY", 1);

                                // Each insert is committed on its own. If one throws, the rows
                                // inserted before it stay and the method returns false.
                                objCommandSite.ExecuteNonQuery();
                            }
                        }
                    }

                    bRet = true;
                }
                catch (Exception ex)
                {
                    strError = ex.Message;
                    bRet = false;
                }
                finally
                {
                    if (readerSite != null)
                    {
                        readerSite.Close();
                    }

                    if (connSite != null)
                    {
                        connSite.Close();
                    }
                }
            }
            // A read that failed keeps its own message.
            else if (string.IsNullOrEmpty(strError) == true)
            {
                strError = "The table '" + strPropertyTable + "' is EMPTY! Please contact Solnovan for assistance.";
            }

            return bRet;
        }

        /// <summary>
        /// Rebuilds DO_LISTS from the LIST tables of the site's and the default Editor.mdb, merged
        /// by list ID. It runs in three passes: site lists, then default lists with their T_LIST
        /// property link, then the write. The write deletes rows whose lists are gone, inserts new
        /// lists, and updates names, origin IDs and VISABLE. It keeps REPLACE and REFRESH as the
        /// user set them. When a read pass fails, it returns false before the write.
        /// </summary>
        private bool UpdateDoLists(string strDbWizardFilePathAndName, string strDbWizardSiteFilePathAndName,
            string strEditorSFilePathAndName, string strEditorDFilePathAndName,
            out string strError)
        {
            bool bRet = false;

            //Table in the Editor.mdb files
            string strEditorTable = "LIST";

            //Table in DB_Wizard_SITE.mdb
            string strSiteListTable = "DO_LISTS";

            strError = "";

            // Keyed by list ID, so a list with the same ID in the site and default editors becomes
            // one entry. m_bSite and m_bDefault record where the ID was seen.
            IDictionary<int, DO_LISTS> dcDoLists = new Dictionary<int, DO_LISTS>();

            System.Data.OleDb.OleDbConnection connEditorS = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strEditorSFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerEditorS = null;
            try
            {
                connEditorS.Open();

                string strSql = "SELECT [ID], [NAME], [GR_LIST] FROM " + strEditorTable + " ORDER BY [ID] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connEditorS);
                readerEditorS = objCommand.ExecuteReader();
                if ((readerEditorS != null) && (readerEditorS.HasRows == true))
                {
                    while (readerEditorS.Read() == true)
                    {
                        int iID = Convert.ToInt32(readerEditorS[0]);
                        string strName = readerEditorS[1].ToString();
                        // Convert.ToInt32 throws on a null ID or GR_LIST. That ends this pass
                        // through the catch below, and DO_LISTS is then not written.
                        int iGRList = Convert.ToInt32(readerEditorS[2]);
                        string strError1 = "";

                        // GetListGroupName looks up the group name in LIST_LIST on this same open
                        // connection, and its error text is not used. An empty result falls back
                        // to the list's own name. Example: list 'Colors' in group 3 named 'Paint'
                        // gives 'Paint _Colors'; with no group row it gives 'Colors _Colors'.
                        string strListGroupName = this.GetListGroupName(connEditorS, iGRList, out strError1);

                        if (string.IsNullOrEmpty(strListGroupName) == true)
                        {
                            strListGroupName = strName;
                        }
                        string strListGroupName_Name = strListGroupName + " _" + strName;

                        // If the site LIST table repeats an ID, the later row replaces the names
                        // of the earlier one and the entry stays a site entry.
                        if (dcDoLists.ContainsKey(iID) == false)
                        {
                            dcDoLists.Add(iID, new DO_LISTS()
                            {
                                m_iID = iID,
                                m_strName = strName,
                                m_strListGroupName = strListGroupName,
                                m_strListGroupName_Name = strListGroupName_Name,
                                m_bSite = true,
                                m_bDefault = false,
                                m_bReplace = false,
                                m_bRefresh = false,
                                m_iVisable = 0
                            });
                        }
                        else
                        {
                            // The changed copy is stored back below so the dictionary holds the
                            // new fields.
                            DO_LISTS doLists = dcDoLists[iID];
                            doLists.m_strName = strName;
                            doLists.m_strListGroupName = strListGroupName;
                            doLists.m_strListGroupName_Name = strListGroupName_Name;
                            doLists.m_bSite = true;
                            dcDoLists[iID] = doLists;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is recorded in strError; the default pass still runs, but the
                // write pass does not.
                strError = ex.Message;
            }
            finally
            {
                if (readerEditorS != null)
                {
                    readerEditorS.Close();
                }

                if (connEditorS != null)
                {
                    connEditorS.Close();
                }
            }

            System.Data.OleDb.OleDbConnection connEditorD = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strEditorDFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerEditorD = null;
            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardFilePathAndName);
            try
            {
                // Both connections must open for the default pass. DB_Wizard.mdb is needed for the
                // T_LIST lookup that supplies VISABLE.
                connEditorD.Open();
                connProperty.Open();

                // This is the same LIST query as the site pass, run against the default
                // Editor.mdb.
                string strSql = "SELECT [ID], [NAME], [GR_LIST] FROM " + strEditorTable + " ORDER BY [ID] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connEditorD);
                readerEditorD = objCommand.ExecuteReader();
                if ((readerEditorD != null) && (readerEditorD.HasRows == true))
                {
                    while (readerEditorD.Read() == true)
                    {
                        int iVisable = 0;
                        int iID = Convert.ToInt32(readerEditorD[0]);
                        string strName = readerEditorD[1].ToString();
                        int iGRList = Convert.ToInt32(readerEditorD[2]);
                        string strError1 = "";

                        string strListGroupName = this.GetListGroupName(connEditorD, iGRList, out strError1);

                        if (string.IsNullOrEmpty(strListGroupName) == true)
                        {
                            strListGroupName = strName;
                        }
                        string strListGroupName_Name = strListGroupName + " _" + strName;

                        // Only positive IDs are looked up. GetTListProperty returns the PROPERTY
                        // of the first T_LIST row whose LIST equals this ID, or 0 when none
                        // matches or the read fails. That property number becomes VISABLE.
                        if (iID > 0)
                        {
                            iVisable = this.GetTListProperty(connProperty, iID, out strError1);
                        }
                        
                        // A list found only in the default editor becomes a default-only entry
                        // carrying its own VISABLE.
                        if (dcDoLists.ContainsKey(iID) == false)
                        {
                            dcDoLists.Add(iID, new DO_LISTS()
                            {
                                m_iID = iID,
                                m_strName = strName,
                                m_strListGroupName = strListGroupName,
                                m_strListGroupName_Name = strListGroupName_Name,
                                m_bSite = false,
                                m_bDefault = true,
                                m_bReplace = false,
                                m_bRefresh = false,
                                m_iVisable = iVisable
                            });
                        }
                        else
                        {
                            // For a list in both editors, the site's names are kept and the
                            // default's only fill empty ones. The site pass always stores VISABLE
                            // 0, so the default's property number replaces it: an entry holding 0
                            // whose T_LIST property is 12 ends with 12.
                            DO_LISTS doLists = dcDoLists[iID];
                            doLists.m_bDefault = true;

                            if (string.IsNullOrEmpty(doLists.m_strName) == true)
                            {
                                doLists.m_strName = strName;
                            }

                            if (string.IsNullOrEmpty(doLists.m_strListGroupName) == true)
                            {
                                doLists.m_strListGroupName = strListGroupName;
                            }

                            if (string.IsNullOrEmpty(doLists.m_strListGroupName_Name) == true)
                            {
                                doLists.m_strListGroupName_Name = strListGroupName_Name;
                            }

                            if (doLists.m_iVisable <= 0)
                            {
                                doLists.m_iVisable = iVisable;
                            }

                            dcDoLists[iID] = doLists;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This overwrites any message from the site pass. Either way, a non-empty strError
                // stops the method before the write.
                strError = ex.Message;
            }
            finally
            {
                if (readerEditorD != null)
                {
                    readerEditorD.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }

                if (connEditorD != null)
                {
                    connEditorD.Close();
                }
            }

            // A pass that failed leaves lists out of dcDoLists, and the write would delete their
            // rows, so DO_LISTS is left as it is.
            if (string.IsNullOrEmpty(strError) == false)
            {
                return false;
            }

            System.Data.OleDb.OleDbConnection connSite = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardSiteFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerSite = null;
            try
            {
                // Only the site connection is open during the write; all reads of the editors have
                // finished.
                connSite.Open();

                //Remove lists that exist neither in the site's nor in the default Editor.mdb
                string strSql = "SELECT [LIST_ID], [DEFAULT_ID] FROM [" + strSiteListTable + "] ORDER BY [LIST_ID] ASC";
                // A row stays when either its LIST_ID or its DEFAULT_ID is a current key. Example:
                // with keys 7 and 9, a row (7, 0) stays and a row (0, 12) is deleted. A 0 matches
                // only if some list has ID 0.
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connSite);
                readerSite = objCommand.ExecuteReader();
                if ((readerSite != null) && (readerSite.HasRows == true))
                {
                    while (readerSite.Read() == true)
                    {
                        int iListID = Convert.ToInt32(readerSite[0]);
                        int iDefaultID = Convert.ToInt32(readerSite[1]);

                        if ((dcDoLists.ContainsKey(iListID) == false) &&
                            (dcDoLists.ContainsKey(iDefaultID) == false))
                        {
                            strSql = "DELETE FROM [" + strSiteListTable + "] WHERE ([LIST_ID] = " + iListID.ToString() + ") AND " +
                                "([DEFAULT_ID] = " + iDefaultID.ToString() + ");";
                            objCommand = new System.Data.OleDb.OleDbCommand(strSql, connSite);
                            // The DELETE matches on both ID columns, so every row with that pair
                            // is removed, duplicates included.
                            objCommand.ExecuteNonQuery();
                        }
                    }
                }

                // The reader has to be closed before the loop below, which assigns readerSite a
                // fresh reader for each entry.
                if (readerSite != null)
                {
                    readerSite.Close();
                    readerSite = null;
                }

                foreach (KeyValuePair<int, DO_LISTS> item in dcDoLists)
                {
                    DO_LISTS doLists = item.Value;

                    // The row is found by its ID, which equals the dictionary key. Only whether
                    // any row exists is used.
                    strSql = "SELECT 1 FROM [" + strSiteListTable + "] WHERE [ID] = @ID;";
                    objCommand = new System.Data.OleDb.OleDbCommand(strSql, connSite);
                    objCommand.Parameters.AddWithValue("@ID", item.Key);
                    readerSite = objCommand.ExecuteReader();

                    if (readerSite != null)
                    {
                        if (readerSite.HasRows == false)
                        {
                            //INSERT
                            strSql = "INSERT INTO [" + strSiteListTable + "] " +
                                "([ID], [LIST_NAME], [LIST_GROUP_NAME], [LIST_GROUP_NAME_NAME], [LIST_ID], [DEFAULT_ID], [REPLACE], [REFRESH], [VISABLE]) VALUES" +
                                "(@ID, @LIST_NAME, @LIST_GROUP_NAME, @LIST_GROUP_NAME_NAME, @LIST_ID, @DEFAULT_ID, @REPLACE, @REFRESH, @VISABLE);";
                            objCommand = new System.Data.OleDb.OleDbCommand(strSql, connSite);
                            objCommand.Parameters.AddWithValue("@ID", item.Key);
                            objCommand.Parameters.AddWithValue("@LIST_NAME", doLists.m_strName);
                            objCommand.Parameters.AddWithValue("@LIST_GROUP_NAME", doLists.m_strListGroupName);
                            objCommand.Parameters.AddWithValue("@LIST_GROUP_NAME_NAME", doLists.m_strListGroupName_Name);
                            // LIST_ID holds the ID when the list is in the site editor and 0
                            // otherwise; DEFAULT_ID does the same for the default editor. Example:
                            // list 15 found only in the default editor is stored as LIST_ID 0,
                            // DEFAULT_ID 15. GetDoListsData decodes this pair back into the two
                            // flags.
                            if (doLists.m_bSite == true)
                            {
                                objCommand.Parameters.AddWithValue("@LIST_ID", item.Key);
                            }
                            else
                            {
                                objCommand.Parameters.AddWithValue("@LIST_ID", 0);
                            }
                            if (doLists.m_bDefault == true)
                            {
                                objCommand.Parameters.AddWithValue("@DEFAULT_ID", item.Key);
                            }
                            else
                            {
                                objCommand.Parameters.AddWithValue("@DEFAULT_ID", 0);
                            }
                            // New rows start with REPLACE and REFRESH off.
                            objCommand.Parameters.AddWithValue("@REPLACE", false);
                            objCommand.Parameters.AddWithValue("@REFRESH", false);
                            objCommand.Parameters.AddWithValue("@VISABLE", doLists.m_iVisable);
                            objCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            // Parameters are added in the order they appear in this statement,
                            // with VISABLE before the ID of the WHERE, because OleDb matches them
                            // by position.
                            strSql = "UPDATE [" + strSiteListTable + "] SET [LIST_NAME] = @LIST_NAME, [LIST_GROUP_NAME] = @LIST_GROUP_NAME, [LIST_GROUP_NAME_NAME] = @LIST_GROUP_NAME_NAME, " +
                                "[LIST_ID] = @LIST_ID, [DEFAULT_ID] = @DEFAULT_ID, [VISABLE] = @VISABLE WHERE [ID] = @ID;";
                            objCommand = new System.Data.OleDb.OleDbCommand(strSql, connSite);
                            objCommand.Parameters.AddWithValue("@LIST_NAME", doLists.m_strName);
                            objCommand.Parameters.AddWithValue("@LIST_GROUP_NAME", doLists.m_strListGroupName);
                            objCommand.Parameters.AddWithValue("@LIST_GROUP_NAME_NAME", doLists.m_strListGroupName_Name);
                            if (doLists.m_bSite == true)
                            {
                                objCommand.Parameters.AddWithValue("@LIST_ID", item.Key);
                            }
                            else
                            {
                                objCommand.Parameters.AddWithValue("@LIST_ID", 0);
                            }
                            if (doLists.m_bDefault == true)
                            {
                                objCommand.Parameters.AddWithValue("@DEFAULT_ID", item.Key);
                            }
                            else
                            {
                                objCommand.Parameters.AddWithValue("@DEFAULT_ID", 0);
                            }
                            objCommand.Parameters.AddWithValue("@VISABLE", doLists.m_iVisable);
                            objCommand.Parameters.AddWithValue("@ID", item.Key);
                            objCommand.ExecuteNonQuery();
                        }

                        // The INSERT or UPDATE runs while this reader is still open. It is closed
                        // in both branches before the next entry opens a new one.
                        readerSite.Close();
                        readerSite = null;
                    }
                }

                // Set only after every entry was written. An exception earlier returns false and
                // leaves the rows written so far.
                bRet = true;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }
            finally
            {
                if (readerSite != null)
                {
                    readerSite.Close();
                }

                if (connSite != null)
                {
                    connSite.Close();
                }
            }

            dcDoLists.Clear();

            return bRet;
        }

        /// <summary>
        /// Checks the three config files in a fixed order: site Database.mdb, site Editor.mdb,
        /// default Editor.mdb. Each pick can move the paths tested by the later checks. Cancelling
        /// any dialog ends the process with exit code 1.
        /// </summary>
        private void VerifyConfigDatabasesLocation()
        {
            if (File.Exists(this.GetDatabaseSFilePathAndName()) == false)
            {
                MessageBox.Show("The site's Database.mdb could not be found at the default location (c:\\Softwin3\\Config\\).  Search for the location of the site's Database.mdb...");

                OpenFileDialog dlg = new OpenFileDialog
                {
                    InitialDirectory = @"c:\",
                    Title = "Select the site's Database.mdb",

                    CheckFileExists = true,
                    CheckPathExists = true,

                    DefaultExt = "mdb",
                    Filter = "Microsoft Access Database (*.mdb)|*.mdb",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    ReadOnlyChecked = true,
                    ShowReadOnly = true
                };

                // The read-only box is shown and pre-checked, but its state is never read; only
                // FileName is used.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlg.FileName) == false)
                    {
                        m_strFPathNameSiteDatabase = dlg.FileName;

                        //Look for Editor.mdb (site's) in the same folder where the Database was found.
                        int iLastSlash = m_strFPathNameSiteDatabase.LastIndexOf("\\");
                        // Keeps the trailing backslash so file names can be appended directly.
                        // Choosing Database.mdb in folder F sets the site editor to F\Editor.mdb
                        // and the default editor to F\Default\Editor.mdb, and the next two checks
                        // then test those paths.
                        string strFolder = m_strFPathNameSiteDatabase.Substring(0, iLastSlash + 1);
                        m_strFPathNameSiteEditor = strFolder + "Editor.mdb";
                        m_strFPathNameDefaultEditor = strFolder + "Default\\Editor.mdb";
                    }
                    else
                    {
                        MessageBox.Show("Editor.mdb was not found or selected.  Application is closing!");
                        // Environment.Exit stops the process at once from inside the constructor,
                        // so the form is never shown.
                        Environment.Exit(1);
                    }
                }
                else
                {
                    MessageBox.Show("Editor.mdb was not found or selected.  Application is closing!");
                    Environment.Exit(1);
                }
            }

            // This tests the path that may have just been derived from the chosen Database.mdb
            // folder. The user is asked again only if no Editor.mdb sits there.
            if (File.Exists(this.GetEditorSFilePathAndName()) == false)
            {
                MessageBox.Show("The site's Editor.mdb could not be found at the default location (c:\\Softwin3\\Config\\).  Search for the location of the site's Editor.mdb...");

                OpenFileDialog dlg = new OpenFileDialog
                {
                    InitialDirectory = @"c:\",
                    Title = "Select the site's Editor.mdb",

                    CheckFileExists = true,
                    CheckPathExists = true,

                    DefaultExt = "mdb",
                    Filter = "Microsoft Access Database (*.mdb)|*.mdb",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    ReadOnlyChecked = true,
                    ShowReadOnly = true
                };

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlg.FileName) == false)
                    {
                        m_strFPathNameSiteEditor = dlg.FileName;

                        //Look for the default Editor.mdb below the folder of the site's Editor.mdb
                        int iLastSlash = m_strFPathNameSiteEditor.LastIndexOf("\\");
                        string strFolder = m_strFPathNameSiteEditor.Substring(0, iLastSlash + 1);
                        // Choosing the site editor moves only the default editor path. The
                        // database path keeps what the first check settled.
                        m_strFPathNameDefaultEditor = strFolder + "Default\\Editor.mdb";
                    }
                    else
                    {
                        MessageBox.Show("Editor.mdb was not found or selected.  Application is closing!");
                        Environment.Exit(1);
                    }
                }
                else
                {
                    MessageBox.Show("Editor.mdb was not found or selected.  Application is closing!");
                    Environment.Exit(1);
                }
            }

            // After earlier picks, this tests the Default subfolder beside the chosen files.
            if (File.Exists(this.GetEditorDFilePathAndName()) == false)
            {
                MessageBox.Show("The default Editor.mdb could not be found at the default location (c:\\Softwin3\\Config\\Default\\).  Search for the location of the default Editor.mdb...");

                OpenFileDialog dlg = new OpenFileDialog
                {
                    InitialDirectory = @"c:\",
                    Title = "Select the default Editor.mdb",

                    CheckFileExists = true,
                    CheckPathExists = true,

                    DefaultExt = "mdb",
                    Filter = "Microsoft Access Database (*.mdb)|*.mdb",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    ReadOnlyChecked = true,
                    ShowReadOnly = true
                };

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlg.FileName) == false)
                    {
                        // The last pick changes only its own path.
                        m_strFPathNameDefaultEditor = dlg.FileName;
                    }
                    else
                    {
                        MessageBox.Show("Editor.mdb was not found or selected.  Application is closing!");
                        Environment.Exit(1);
                    }
                }
                else
                {
                    MessageBox.Show("Editor.mdb was not found or selected.  Application is closing!");
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Prepares the wizard databases at every start. The four DB_Wizard.mdb tables must exist;
        /// DO_ENABLE and DO_LISTS are created when missing; DO_ENABLE gains rows for new
        /// properties; and DO_LISTS is refreshed from both editors. Then the editor columns are
        /// added. A failure in the first part shows its message and ends the process with exit code
        /// 1.
        /// </summary>
        private void InitializeDatabases()
        {
            string strDbWizardFilePathAndName = "DB_Wizard.mdb";
            string strDbWizardSiteFilePathAndName = "DB_Wizard_SITE.mdb";
            string strError = "";
            string strEditorSFilePathAndName = "";
            string strEditorDFilePathAndName = "";
            string strPropertyTable = "T_PROPERTIES";
            string strDisplayTable = "T_DISPLAY";
            string strQuantityTable = "T_QUANTITY";
            string strListTable = "T_LIST";
            string strSiteEnableTable = "DO_ENABLE";
            string strSiteListTable = "DO_LISTS";
            bool bIssue = false;

            strEditorSFilePathAndName = this.GetEditorSFilePathAndName();
            // || stops at the first missing table, so strError names that table. For example, a
            // missing T_DISPLAY leaves T_QUANTITY and T_LIST unchecked.
            if ((this.IsAccessTableExists(strDbWizardFilePathAndName, strPropertyTable, out strError) == false) ||
                (this.IsAccessTableExists(strDbWizardFilePathAndName, strDisplayTable, out strError) == false) ||
                (this.IsAccessTableExists(strDbWizardFilePathAndName, strQuantityTable, out strError) == false) ||
                (this.IsAccessTableExists(strDbWizardFilePathAndName, strListTable, out strError) == false))
            {
                bIssue = true;
            }
            else
            {
                // && creates DO_ENABLE only when the check fails. On a first run without
                // DB_Wizard_SITE.mdb, the check fails on the missing file and CreateAccessTable
                // creates the file along with the table. DO_LISTS below is then created inside
                // that existing file.
                if ((this.IsAccessTableExists(strDbWizardSiteFilePathAndName, strSiteEnableTable, out strError) == false) &&
                    (this.CreateAccessTable(strDbWizardSiteFilePathAndName, strSiteEnableTable, out strError) == false))
                {
                    bIssue = true;
                }

                // Each later step runs only while bIssue is false, so the first failure's message
                // is the one left in strError.
                if ((bIssue == false) && (this.AutoPopulateDoEnable(strDbWizardFilePathAndName, strDbWizardSiteFilePathAndName,
                    out strError) == false))
                {
                    bIssue = true;
                }

                if ((bIssue == false) && (this.IsAccessTableExists(strDbWizardSiteFilePathAndName, strSiteListTable, out strError) == false) &&
                    (this.CreateAccessTable(strDbWizardSiteFilePathAndName, strSiteListTable, out strError) == false))
                {
                    bIssue = true;
                }

                // The default path is read even when an earlier step failed, because
                // AddFieldToEditorTable below needs it either way.
                strEditorDFilePathAndName = GetEditorDFilePathAndName();
                // Runs at every start, so DO_LISTS follows any list added to or removed from
                // either editor since the last run.
                if ((bIssue == false) && (this.UpdateDoLists(strDbWizardFilePathAndName, strDbWizardSiteFilePathAndName,
                    strEditorSFilePathAndName, strEditorDFilePathAndName,
                    out strError) == false))
                {
                    bIssue = true;
                }
            }

            //TABLE EDITOR FIELD MODIFICATIONS
            string strWarning1 = "";
            // The two calls below run even when bIssue is set, before the exit, and their results
            // and warnings are not used. The site editor gets DISPLAY_ACCESS and HIDE; the default
            // editor gets only HIDE.
            string strWarning2 = "";

            //Make Data Control field modifications
            this.AddFieldToEditorTable(false, strEditorSFilePathAndName,
                out strWarning1);
            this.AddFieldToEditorTable(true, strEditorDFilePathAndName,
                out strWarning2);

            if (bIssue == true)
            {
                // Shows the message of the failing step and exits with code 1; the form is never
                // shown.
                MessageBox.Show(strError);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Loads DO_ENABLE into a dictionary keyed by REF, holding ENABLE and QTY. On any error,
        /// including a null column that Convert.ToInt32 rejects, it returns an empty dictionary
        /// with the message.
        /// </summary>
        private IDictionary<int, DO_ENABLE> GetDoEnableData(string strDbWizardSiteFilePathAndName, out string strError)
        {
            IDictionary<int, DO_ENABLE> dcDoEnable = new Dictionary<int, DO_ENABLE>();
            string strDoEnableTable = "[DO_ENABLE]";
            strError = "";

            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardSiteFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerProperty = null;
            try
            {
                connProperty.Open();

                string strSql = "SELECT [REF], [ENABLE], [QTY] FROM " + strDoEnableTable + " ORDER BY [REF] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connProperty);
                readerProperty = objCommand.ExecuteReader();
                if ((readerProperty != null) && (readerProperty.HasRows == true))
                {
                    while (readerProperty.Read() == true)
                    {
                        int iRef = Convert.ToInt32(readerProperty[0]);
                        int iStatus = Convert.ToInt32(readerProperty[1]);
                        int iQty = Convert.ToInt32(readerProperty[2]);

                        // A repeated REF replaces the earlier values, so the last row read wins.
                        if (dcDoEnable.ContainsKey(iRef) == false)
                        {
                            dcDoEnable.Add(iRef, new DO_ENABLE() { m_iRef = iRef, m_iStatus = iStatus, m_iQty = iQty });
                        }
                        else
                        {
                            // DO_ENABLE must be a struct for this to compile: its fields are
                            // assigned without new, and all three are set before the value is
                            // stored.
                            DO_ENABLE doEnable;
                            doEnable.m_iRef = iRef;
                            doEnable.m_iStatus = iStatus;
                            doEnable.m_iQty = iQty;

                            dcDoEnable[iRef] = doEnable;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;

                dcDoEnable.Clear();
            }
            finally
            {
                if (readerProperty != null)
                {
                    readerProperty.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }
            }

            return dcDoEnable;
        }

        /// <summary>
        /// Groups the FIELD_IDs of T_DISPLAY by PROPERTY: rows (3,'A'), (3,'B') and (5,'C') give
        /// {3: [A, B], 5: [C]}. A null FIELD_ID becomes an empty string through Convert.ToString,
        /// and the writer skips it. On error the dictionary is cleared and returned with the
        /// message.
        /// </summary>
        private IDictionary<int, IList<string>> GetTDisplayData(string strDbWizardFilePathAndName, out string strError)
        {
            IDictionary<int, IList<string>> dcTDisplay = new Dictionary<int, IList<string>>();
            string strTDisplayTable = "[T_DISPLAY]";
            strError = "";

            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerProperty = null;
            try
            {
                connProperty.Open();

                string strSql = "SELECT [PROPERTY], [FIELD_ID] FROM " + strTDisplayTable + " ORDER BY [PROPERTY] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connProperty);
                readerProperty = objCommand.ExecuteReader();
                if ((readerProperty != null) && (readerProperty.HasRows == true))
                {
                    while (readerProperty.Read() == true)
                    {
                        int iProperty = Convert.ToInt32(readerProperty[0]);
                        string strFieldID = Convert.ToString(readerProperty[1]);

                        if (dcTDisplay.ContainsKey(iProperty) == false)
                        {
                            IList<string> listFieldID = new List<string>();
                            listFieldID.Add(strFieldID);

                            dcTDisplay.Add(iProperty, listFieldID);
                        }
                        else
                        {
                            dcTDisplay[iProperty].Add(strFieldID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;

                dcTDisplay.Clear();
            }
            finally
            {
                if (readerProperty != null)
                {
                    readerProperty.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }
            }

            return dcTDisplay;
        }

        /// <summary>
        /// Same grouping as GetTDisplayData, for the TABLE_ID values of T_QUANTITY. They are kept
        /// as strings and later matched against the ID column of TABLES.
        /// </summary>
        private IDictionary<int, IList<string>> GetTQuantityData(string strDbWizardFilePathAndName, out string strError)
        {
            IDictionary<int, IList<string>> dcTQuantity = new Dictionary<int, IList<string>>();
            string strTQuantityTable = "[T_QUANTITY]";
            strError = "";

            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerProperty = null;
            try
            {
                connProperty.Open();

                string strSql = "SELECT [PROPERTY], [TABLE_ID] FROM " + strTQuantityTable + " ORDER BY [PROPERTY] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connProperty);
                readerProperty = objCommand.ExecuteReader();
                if ((readerProperty != null) && (readerProperty.HasRows == true))
                {
                    while (readerProperty.Read() == true)
                    {
                        int iProperty = Convert.ToInt32(readerProperty[0]);
                        string strTableID = Convert.ToString(readerProperty[1]);

                        if (dcTQuantity.ContainsKey(iProperty) == false)
                        {
                            IList<string> listTableID = new List<string>();
                            listTableID.Add(strTableID);

                            dcTQuantity.Add(iProperty, listTableID);
                        }
                        else
                        {
                            dcTQuantity[iProperty].Add(strTableID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;

                dcTQuantity.Clear();
            }
            finally
            {
                if (readerProperty != null)
                {
                    readerProperty.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }
            }

            return dcTQuantity;
        }

        /// <summary>
        /// Reads DO_LISTS back into entries keyed by list ID, holding only the site and default
        /// flags, REPLACE, REFRESH and VISABLE; names are not read. A null flag or ID throws in
        /// Convert and clears the whole result.
        /// </summary>
        private IDictionary<int, DO_LISTS> GetDoListsData(string strDbWizardSiteFilePathAndName, out string strError)
        {
            IDictionary<int, DO_LISTS> dcDoLists = new Dictionary<int, DO_LISTS>();
            string strDoListsTable = "[DO_LISTS]";
            strError = "";

            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardSiteFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerProperty = null;
            try
            {
                connProperty.Open();

                string strSql = "SELECT [LIST_ID], [DEFAULT_ID], [REPLACE], [REFRESH], [VISABLE] FROM " + strDoListsTable + " ORDER BY [LIST_ID] ASC";
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connProperty);
                readerProperty = objCommand.ExecuteReader();
                if ((readerProperty != null) && (readerProperty.HasRows == true))
                {
                    while (readerProperty.Read() == true)
                    {
                        int iListID = Convert.ToInt32(readerProperty[0]);
                        int iDefaultID = Convert.ToInt32(readerProperty[1]);
                        bool bReplace = Convert.ToBoolean(readerProperty[2]);
                        bool bRefresh = Convert.ToBoolean(readerProperty[3]);
                        int iVisable = Convert.ToInt32(readerProperty[4]);
                        int iID = 0;

                        // Decodes the pair written by UpdateDoLists. (7, 7) gives ID 7 in both
                        // editors, (7, 0) site only, and (0, 9) default only. Pairs with two
                        // different positive IDs, or with neither above 0, are skipped and never
                        // reach the wizard.
                        if (((iListID > 0) && (iDefaultID > 0) && (iListID != iDefaultID)) ||
                            ((iListID <= 0) && (iDefaultID <= 0)))
                        {
                            //ERROR!
                            iID = 0;
                        }
                        else if (iListID > 0)
                        {
                            iID = iListID;
                        }
                        else if (iDefaultID > 0)
                        {
                            iID = iDefaultID;
                        }
                        else
                        {
                            iID = 0;
                        }

                        if (iID > 0)
                        {
                            if (dcDoLists.ContainsKey(iID) == false)
                            {
                                dcDoLists.Add(iID, new DO_LISTS()
                                {
                                    m_iID = iID,
                                    m_bDefault = (iDefaultID > 0),
                                    m_bSite = (iListID > 0),
                                    m_bReplace = bReplace,
                                    m_bRefresh = bRefresh,
                                    m_iVisable = iVisable
                                });
                            }
                            else
                            {
                                // Starts from default, so the name fields of a replaced entry are
                                // empty, as in a fresh entry.
                                DO_LISTS doLists = default(DO_LISTS);
                                doLists.m_iID = iID;
                                doLists.m_bDefault = (iDefaultID > 0);
                                doLists.m_bSite = (iListID > 0);
                                doLists.m_bReplace = bReplace;
                                doLists.m_bRefresh = bRefresh;
                                doLists.m_iVisable = iVisable;

                                dcDoLists[iID] = doLists;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;

                dcDoLists.Clear();
            }
            finally
            {
                if (readerProperty != null)
                {
                    readerProperty.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }
            }

            return dcDoLists;
        }


        /// <summary>
        /// For each DO_ENABLE REF, writes ENABLE into DISPLAY_ACCESS of the LIST_FIELDS and
        /// PROPERTY_CONTROLS rows whose FIELD_ID T_DISPLAY maps to that REF. It writes QTY into
        /// RECORDS of the TABLES rows in the site's Database.mdb whose ID T_QUANTITY maps to it.
        /// Example: REF 4 with ENABLE 1 and QTY 3, mapped to F10 and T2, sets DISPLAY_ACCESS 1 on
        /// F10's rows and RECORDS 3 on T2. REFs with no mapping change nothing.
        /// </summary>
        private bool UpdateSiteDisplayAndQuantity(string strDbWizardFilePathAndName, string strDbWizardSiteFilePathAndName,
            string strDatabaseSFilePathAndName, string strEditorSFilePathAndName,
            out string strError)
        {
            bool bRet = false;
            strError = "";

            // A loader that fails returns an empty dictionary, and the loop then has nothing of
            // that kind to write. Its message is kept, and the method returns false.
            string strError1 = "";
            string strError2 = "";
            IDictionary<int, DO_ENABLE> dcDoEnable = this.GetDoEnableData(strDbWizardSiteFilePathAndName, out strError);
            IDictionary<int, IList<string>> dcTDisplay = this.GetTDisplayData(strDbWizardFilePathAndName, out strError1);
            IDictionary<int, IList<string>> dcTQuantity = this.GetTQuantityData(strDbWizardFilePathAndName, out strError2);
            // The three messages are joined with spaces and trimmed. A single failure reads as its
            // own message, and no failure leaves an empty string.
            strError = (strError + " " + strError1 + " " + strError2).Trim();

            System.Data.OleDb.OleDbConnection connDatabaseS = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDatabaseSFilePathAndName);
            System.Data.OleDb.OleDbConnection connEditorS = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strEditorSFilePathAndName);

            try
            {
                // Both target databases must open before any write. A failure to open either one
                // goes to the catch with no rows changed.
                connDatabaseS.Open();
                connEditorS.Open();

                foreach (KeyValuePair<int, DO_ENABLE> item in dcDoEnable)
                {
                    DO_ENABLE doEnable = item.Value;

                    if (dcTDisplay.ContainsKey(item.Key) == true)
                    {
                        foreach (string strListFieldItem in dcTDisplay[item.Key])
                        {
                            if (string.IsNullOrEmpty(strListFieldItem) == false)
                            {
                                /*
                                 * DIRECT MODIFICATION OF SW SITE'S EDITOR.mdb DATABASE
                                 */                                

                                //Modify SW site's Editor.mdb - Table LIST_FIELDS
                                string strSql = "UPDATE [LIST_FIELDS] SET [DISPLAY_ACCESS] = @DISPLAY_ACCESS WHERE [FIELD_ID] = @FIELD_ID;";
                                // OleDb binds by position, so DISPLAY_ACCESS must be added before
                                // FIELD_ID, as in this statement.
                                System.Data.OleDb.OleDbCommand objCommandEditor = new System.Data.OleDb.OleDbCommand(strSql, connEditorS);
                                objCommandEditor.Parameters.AddWithValue("@DISPLAY_ACCESS", doEnable.m_iStatus);
                                objCommandEditor.Parameters.AddWithValue("@FIELD_ID", strListFieldItem);
                                objCommandEditor.ExecuteNonQuery();

                                //Modify SW site's Editor.mdb - Table PROPERTY_CONTROLS
                                strSql = "UPDATE [PROPERTY_CONTROLS] SET [DISPLAY_ACCESS] = @DISPLAY_ACCESS WHERE [FIELD_ID] = @FIELD_ID;";
                                System.Data.OleDb.OleDbCommand objCommandProperty = new System.Data.OleDb.OleDbCommand(strSql, connEditorS);
                                // Binding is by position, so these names without the @ still fill
                                // the two placeholders in order.
                                objCommandProperty.Parameters.AddWithValue("DISPLAY_ACCESS", doEnable.m_iStatus);
                                objCommandProperty.Parameters.AddWithValue("FIELD_ID", strListFieldItem);
                                objCommandProperty.ExecuteNonQuery();
                            }
                        }
                    }

                    if (dcTQuantity.ContainsKey(item.Key) == true)
                    {
                        foreach (string strTableItem in dcTQuantity[item.Key])
                        {
                            if (string.IsNullOrEmpty(strTableItem) == false)
                            {
                                //Modify SW site's Database.mdb - Table TABLES

                                string strSql = "UPDATE [TABLES] SET [RECORDS] = @RECORDS WHERE [ID] = @ID;";
                                // RECORDS receives the property's QTY, the same value for every
                                // table mapped to that property.
                                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(strSql, connDatabaseS);
                                objCommand.Parameters.AddWithValue("@RECORDS", doEnable.m_iQty);
                                objCommand.Parameters.AddWithValue("@ID", strTableItem);
                                objCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }

                // Rows that did load are still written, but any loader message makes the result
                // false. Each UPDATE is committed by itself, so an exception partway leaves the
                // earlier ones applied.
                bRet = string.IsNullOrEmpty(strError);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                bRet = false;
            }
            finally
            {
                if (connDatabaseS != null)
                {
                    connDatabaseS.Close();
                }

                if (connEditorS != null)
                {
                    connEditorS.Close();
                }

                dcDoEnable.Clear();
                dcTDisplay.Clear();
                dcTQuantity.Clear();
            }

            connDatabaseS = null;
            connEditorS = null;

            return bRet;
        }

        /// <summary>
        /// Applies the per-list choices stored in DO_LISTS to the LIST table of the site's
        /// Editor.mdb, copying rows from the default Editor.mdb. It then sets HIDE from the linked
        /// property's ENABLE flag. Entries come from GetDoListsData, so only the site/default
        /// flags, REPLACE, REFRESH and VISABLE are known here, not the names. Returns true once
        /// every entry has been processed, and false with strError on any error.
        /// </summary>
        private bool UpdateSiteList(string strDbWizardSiteFilePathAndName,
            string strEditorDFilePathAndName, string strEditorSFilePathAndName,
            out string strError)
        {
            strError = "";
            // On a read failure this is empty with strError set, the loop below writes nothing,
            // and the method returns false.
            IDictionary<int, DO_LISTS> dcDoLists = this.GetDoListsData(strDbWizardSiteFilePathAndName, out strError);

            System.Data.OleDb.OleDbConnection connProperty = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strDbWizardSiteFilePathAndName);
            System.Data.OleDb.OleDbConnection connDefaultEditor = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strEditorDFilePathAndName);
            System.Data.OleDb.OleDbConnection connSiteEditor = new System.Data.OleDb.OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + strEditorSFilePathAndName);
            System.Data.OleDb.OleDbDataReader readerProperty = null;

            bool bRet = false;

            try
            {
                // Three connections are open together: DB_Wizard_SITE.mdb for DO_ENABLE, the
                // default editor as the source of rows, and the site editor as the target.
                connProperty.Open();
                connDefaultEditor.Open();
                connSiteEditor.Open();

                foreach (KeyValuePair<int, DO_LISTS> item in dcDoLists)
                {
                    DO_LISTS doLists = item.Value;

                    // REPLACE takes precedence; when it is set, REFRESH is not looked at. With
                    // REPLACE, a list in both editors is overwritten from the default row, a
                    // default-only list is inserted, and a site-only list is deleted from the
                    // site's LIST.
                    if (doLists.m_bReplace == true)
                    {
                        if ((doLists.m_bDefault == true) && (doLists.m_bSite == true))
                        {
                            System.Data.OleDb.OleDbCommand objCommandDefault = new System.Data.OleDb.OleDbCommand(
                                "SELECT TOP 1 [NAME], [GR_LIST], [DLG_ID], [GROUPS], [LIVE], [NAME_FRA], [HIDE] FROM [LIST] WHERE ID = @ID;", connDefaultEditor);
                            objCommandDefault.Parameters.AddWithValue("@ID", item.Key);
                            System.Data.OleDb.OleDbDataReader reader = objCommandDefault.ExecuteReader();

                            // If the default editor has no row for the ID, nothing is written for
                            // this entry.
                            if ((reader != null) && (reader.HasRows == true) && (reader.Read() == true))
                            {
                                //SELECT [NAME], [GR_LIST], [DLG_ID], [GROUPS], [LIVE], [NAME_FRA], [HIDE] FROM [LIST]
                                string strName = "";
                                string strNameFrench = "";
                                string strGR_List_BracketSql = "";
                                string strDLG_List_BracketSql = "";
                                object objGroup = null;
                                int iGR_List = 0;
                                int iDLG_List = 0;
                                bool bLive = false;
                                bool bHide = false;

                                // A null NAME or NAME_FRA becomes an empty string. A null GR_LIST
                                // or DLG_ID leaves that column out of the SET, so the site row
                                // keeps its own value.
                                if (reader[0] != DBNull.Value)
                                {
                                    strName = System.Convert.ToString(reader[0]);
                                }
                                if (reader[1] != DBNull.Value)
                                {
                                    strGR_List_BracketSql = ",[GR_LIST]=@GR_LIST";
                                    iGR_List = System.Convert.ToInt32(reader[1]);
                                }
                                if (reader[2] != DBNull.Value)
                                {
                                    strDLG_List_BracketSql = ",[DLG_ID]=@DLG_ID";
                                    iDLG_List = System.Convert.ToInt32(reader[2]);
                                }
                                if (reader[5] != DBNull.Value)
                                {
                                    strNameFrench = System.Convert.ToString(reader[5]);
                                }
                                objGroup = reader[3];
                                // LIVE and HIDE are converted without a null check. A null there
                                // throws, which ends the loop in the catch with the earlier
                                // entries already written.
                                bLive = System.Convert.ToBoolean(reader[4]);
                                bHide = System.Convert.ToBoolean(reader[6]);

                                // Example of the built statement when GR_LIST is null and DLG_ID
                                // is present: UPDATE [LIST] SET
                                // [NAME]=@NAME,[DLG_ID]=@DLG_ID,[GROUPS]=@GROUPS,[LIVE]=@LIVE,[NAME_FRA]=@NAME_FRA,[HIDE]=@HIDE
                                // WHERE ID=@ID.
                                string strSql = "UPDATE [LIST] SET [NAME]=@NAME";
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    strSql += strGR_List_BracketSql;
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    strSql += strDLG_List_BracketSql;
                                }
                                strSql += ",[GROUPS]=@GROUPS,[LIVE]=@LIVE,[NAME_FRA]=@NAME_FRA,[HIDE]=@HIDE WHERE ID=@ID;";
                                System.Data.OleDb.OleDbCommand objCommandSite = new System.Data.OleDb.OleDbCommand(strSql, connSiteEditor);
                                // Parameters are added under the same conditions and in the same
                                // order as the SQL fragments, ending with ID for the WHERE,
                                // because OleDb binds by position.
                                objCommandSite.Parameters.AddWithValue("@NAME", strName);
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    objCommandSite.Parameters.AddWithValue("@GR_LIST", iGR_List);
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    objCommandSite.Parameters.AddWithValue("@DLG_ID", iDLG_List);
                                }
                                // GROUPS is passed on exactly as read, without conversion.
                                objCommandSite.Parameters.AddWithValue("@GROUPS", objGroup);
                                objCommandSite.Parameters.AddWithValue("@LIVE", bLive);
                                objCommandSite.Parameters.AddWithValue("@NAME_FRA", strNameFrench);
                                objCommandSite.Parameters.AddWithValue("@HIDE", bHide);
                                objCommandSite.Parameters.AddWithValue("@ID", item.Key);
                                objCommandSite.ExecuteNonQuery();
                            }

                            if (reader != null)
                            {
                                // The reader is closed before the next entry opens another one on
                                // the default connection.
                                reader.Close();
                            }
                        }
                        else if ((doLists.m_bDefault == true) && (doLists.m_bSite == false))
                        {
                            // For a default-only list, the default row is copied into the site's
                            // LIST as a new row with the same ID.
                            System.Data.OleDb.OleDbCommand objCommandDefault = new System.Data.OleDb.OleDbCommand(
                                "SELECT TOP 1 [NAME], [GR_LIST], [DLG_ID], [GROUPS], [LIVE], [NAME_FRA], [HIDE] FROM [LIST] WHERE ID = @ID;", connDefaultEditor);
                            objCommandDefault.Parameters.AddWithValue("@ID", item.Key);
                            System.Data.OleDb.OleDbDataReader reader = objCommandDefault.ExecuteReader();
                            if ((reader != null) && (reader.HasRows == true) && (reader.Read() == true))
                            {
                                //SELECT [NAME], [GR_LIST], [DLG_ID], [GROUPS], [LIVE], [NAME_FRA], [HIDE] FROM [LIST]
                                string strName = "";
                                string strNameFrench = "";
                                string strGR_List_BracketSql = "";
                                string strDLG_List_BracketSql = "";
                                object objGroup = null;
                                int iGR_List = 0;
                                int iDLG_List = 0;
                                bool bLive = false;
                                bool bHide = false;

                                if (reader[0] != DBNull.Value)
                                {
                                    strName = System.Convert.ToString(reader[0]);
                                }
                                if (reader[1] != DBNull.Value)
                                {
                                    // The column names and value placeholders grow together.
                                    // GR_LIST null and DLG_ID present give
                                    // ([ID],[NAME],[DLG_ID],[GROUPS],[LIVE],[NAME_FRA],[HIDE])
                                    // VALUES (@ID,@NAME,@DLG_ID,@GROUPS,@LIVE,@NAME_FRA,@HIDE),
                                    // and the omitted column is left for the table to fill.
                                    strGR_List_BracketSql = ",[GR_LIST]";
                                    iGR_List = System.Convert.ToInt32(reader[1]);
                                }
                                if (reader[2] != DBNull.Value)
                                {
                                    strDLG_List_BracketSql = ",[DLG_ID]";
                                    iDLG_List = System.Convert.ToInt32(reader[2]);
                                }
                                if (reader[5] != DBNull.Value)
                                {
                                    strNameFrench = System.Convert.ToString(reader[5]);
                                }
                                objGroup = reader[3];
                                bLive = System.Convert.ToBoolean(reader[4]);
                                bHide = System.Convert.ToBoolean(reader[6]);

                                string strSql = "INSERT INTO [LIST] ([ID],[NAME]";
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    strSql += strGR_List_BracketSql;
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    strSql += strDLG_List_BracketSql;
                                }
                                strSql += ",[GROUPS],[LIVE],[NAME_FRA],[HIDE]) VALUES (@ID,@NAME";
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    strSql += ",@GR_LIST";
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    strSql += ",@DLG_ID";
                                }
                                strSql += ",@GROUPS,@LIVE,@NAME_FRA,@HIDE);";
                                System.Data.OleDb.OleDbCommand objCommandSite = new System.Data.OleDb.OleDbCommand(strSql, connSiteEditor);
                                objCommandSite.Parameters.AddWithValue("@ID", item.Key);
                                objCommandSite.Parameters.AddWithValue("@NAME", strName);
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    objCommandSite.Parameters.AddWithValue("@GR_LIST", iGR_List);
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    objCommandSite.Parameters.AddWithValue("@DLG_ID", iDLG_List);
                                }
                                objCommandSite.Parameters.AddWithValue("@GROUPS", objGroup);
                                objCommandSite.Parameters.AddWithValue("@LIVE", bLive);
                                objCommandSite.Parameters.AddWithValue("@NAME_FRA", strNameFrench);
                                objCommandSite.Parameters.AddWithValue("@HIDE", bHide);
                                // If the site LIST rejects the row, the exception ends the loop in
                                // the catch and the remaining entries are not processed.
                                objCommandSite.ExecuteNonQuery();
                            }

                            if (reader != null)
                            {
                                reader.Close();
                            }
                        }
                        else if ((doLists.m_bDefault == false) && (doLists.m_bSite == true))
                        {
                            // A site-only list marked REPLACE has no default row to copy from, so
                            // its site row is removed.
                            System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(
                                "DELETE FROM LIST WHERE ID = @ID;", connSiteEditor);
                            objCommand.Parameters.AddWithValue("@ID", item.Key);
                            objCommand.ExecuteNonQuery();
                        }
                    }
                    else if (doLists.m_bRefresh == true)
                    {
                        // REFRESH alone only adds lists that exist solely in the default editor.
                        // Lists in both editors and site-only lists are left as they are.
                        if ((doLists.m_bDefault == true) && (doLists.m_bSite == false))
                        {
                            System.Data.OleDb.OleDbCommand objCommandDefault = new System.Data.OleDb.OleDbCommand(
                                "SELECT TOP 1 [NAME], [GR_LIST], [DLG_ID], [GROUPS], [LIVE], [NAME_FRA], [HIDE] FROM [LIST] WHERE ID = @ID;", connDefaultEditor);
                            objCommandDefault.Parameters.AddWithValue("@ID", item.Key);
                            System.Data.OleDb.OleDbDataReader reader = objCommandDefault.ExecuteReader();
                            if ((reader != null) && (reader.HasRows == true) && (reader.Read() == true))
                            {
                                //SELECT [NAME], [GR_LIST], [DLG_ID], [GROUPS], [LIVE], [NAME_FRA], [HIDE] FROM [LIST]
                                string strName = "";
                                string strNameFrench = "";
                                string strGR_List_BracketSql = "";
                                string strDLG_List_BracketSql = "";
                                object objGroup = null;
                                int iGR_List = 0;
                                int iDLG_List = 0;
                                bool bLive = false;
                                bool bHide = false;

                                if (reader[0] != DBNull.Value)
                                {
                                    strName = System.Convert.ToString(reader[0]);
                                }
                                if (reader[1] != DBNull.Value)
                                {
                                    strGR_List_BracketSql = ",[GR_LIST]";
                                    iGR_List = System.Convert.ToInt32(reader[1]);
                                }
                                if (reader[2] != DBNull.Value)
                                {
                                    strDLG_List_BracketSql = ",[DLG_ID]";
                                    iDLG_List = System.Convert.ToInt32(reader[2]);
                                }
                                if (reader[5] != DBNull.Value)
                                {
                                    strNameFrench = System.Convert.ToString(reader[5]);
                                }
                                objGroup = reader[3];
                                bLive = System.Convert.ToBoolean(reader[4]);
                                bHide = System.Convert.ToBoolean(reader[6]);

                                string strSql = "INSERT INTO [LIST] ([ID],[NAME]";
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    strSql += strGR_List_BracketSql;
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    strSql += strDLG_List_BracketSql;
                                }
                                strSql += ",[GROUPS],[LIVE],[NAME_FRA],[HIDE]) VALUES (@ID,@NAME";
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    strSql += ",@GR_LIST";
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    strSql += ",@DLG_ID";
                                }
                                strSql += ",@GROUPS,@LIVE,@NAME_FRA,@HIDE);";
                                System.Data.OleDb.OleDbCommand objCommandSite = new System.Data.OleDb.OleDbCommand(strSql, connSiteEditor);
                                objCommandSite.Parameters.AddWithValue("@ID", item.Key);
                                objCommandSite.Parameters.AddWithValue("@NAME", strName);
                                if (string.IsNullOrEmpty(strGR_List_BracketSql) == false)
                                {
                                    objCommandSite.Parameters.AddWithValue("@GR_LIST", iGR_List);
                                }
                                if (string.IsNullOrEmpty(strDLG_List_BracketSql) == false)
                                {
                                    objCommandSite.Parameters.AddWithValue("@DLG_ID", iDLG_List);
                                }
                                objCommandSite.Parameters.AddWithValue("@GROUPS", objGroup);
                                objCommandSite.Parameters.AddWithValue("@LIVE", bLive);
                                objCommandSite.Parameters.AddWithValue("@NAME_FRA", strNameFrench);
                                objCommandSite.Parameters.AddWithValue("@HIDE", bHide);
                                objCommandSite.ExecuteNonQuery();
                            }

                            if (reader != null)
                            {
                                reader.Close();
                            }
                        }
                    }

                    // After any replace or refresh, a list linked to a property has its HIDE set
                    // from that property's DO_ENABLE row, and ENABLE 0 hides it. Example: VISABLE
                    // 12 with DO_ENABLE REF 12 ENABLE 0 writes HIDE true for the list; no REF 12
                    // row leaves HIDE unchanged. This runs for every linked entry, whether or not
                    // it was replaced.
                    if (doLists.m_iVisable > 0)
                    {
                        System.Data.OleDb.OleDbCommand objCommandProperty = new System.Data.OleDb.OleDbCommand(
                            "SELECT [ENABLE] FROM [DO_ENABLE] WHERE [REF] = @VISABLE;", connProperty);
                        objCommandProperty.Parameters.AddWithValue("@VISABLE", doLists.m_iVisable);
                        readerProperty = objCommandProperty.ExecuteReader();
                        if ((readerProperty != null) && (readerProperty.HasRows == true))
                        {
                            while (readerProperty.Read() == true)
                            {
                                System.Data.OleDb.OleDbCommand objCommandList = new System.Data.OleDb.OleDbCommand(
                                    "UPDATE [LIST] SET [HIDE]=@HIDE WHERE ID=@ID;", connSiteEditor);
                                bool bHide = false;
                                if (Convert.ToInt32(readerProperty[0]) == 0)
                                {
                                    bHide = true;
                                }
                                else
                                {
                                    bHide = false;
                                }
                                objCommandList.Parameters.AddWithValue("@HIDE", bHide);
                                objCommandList.Parameters.AddWithValue("@ID", item.Key);
                                objCommandList.ExecuteNonQuery();

                                // Only the first matching DO_ENABLE row is used.
                                break;
                            }
                        }

                        // The reader is closed on each pass, before the next one opens on this
                        // connection.
                        if (readerProperty != null)
                        {
                            readerProperty.Close();
                            readerProperty = null;
                        }
                    }
                }

                // A DO_LISTS that could not be read leaves nothing to write, and is a failure.
                bRet = string.IsNullOrEmpty(strError);
            }
            catch (Exception ex)
            {
                // bRet stays false. Changes already made for earlier entries are kept.
                strError = ex.Message;
            }
            finally
            {
                if (readerProperty != null)
                {
                    readerProperty.Close();
                }

                if (connProperty != null)
                {
                    connProperty.Close();
                }

                if (connDefaultEditor != null)
                {
                    connDefaultEditor.Close();
                }

                if (connSiteEditor != null)
                {
                    connSiteEditor.Close();
                }
            }

            dcDoLists.Clear();
            return bRet;
        }


        /// <summary>
        /// Opens a new Properties child inside this MDI container on each call, so repeated clicks
        /// give several windows.
        /// </summary>
        private void DisplayPropertiesWindow()
        {
            PropertiesForm pForm = new PropertiesForm
            {
                MdiParent = this
            };

            pForm.Show();
        }

        /// <summary>
        /// Like the Properties window, each call opens another Lists child in this container.
        /// </summary>
        private void DisplayListWindow()
        {
            ListsForm lForm = new ListsForm
            {
                MdiParent = this
            };

            lForm.Show();
        }

        /// <summary>
        /// Looks up NAME in LIST_LIST for the group ID on the caller's open connection, which the
        /// caller closes. Returns the first row's NAME, or an empty string when no row matches or
        /// the NAME is null, since DBNull gives an empty string. On error it returns an empty
        /// string plus a message. UpdateDoLists treats any empty result as no group.
        /// </summary>
        private string GetListGroupName(System.Data.OleDb.OleDbConnection conn, int iListGroupID, out string strError)
        {
            string strRetVal = "";
            strError = "";

            System.Data.OleDb.OleDbDataReader reader = null;
            try
            {
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(
                    "SELECT [NAME] FROM LIST_LIST WHERE [ID] = @ID", conn);
                objCommand.Parameters.AddWithValue("@ID", iListGroupID);

                reader = objCommand.ExecuteReader();
                if ((reader != null) && (reader.HasRows == true))
                {
                    while (reader.Read() == true)
                    {
                        // NAME
                        strRetVal = reader[0].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                strRetVal = "";
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// Returns PROPERTY from the first T_LIST row whose LIST equals the given list ID, using
        /// the caller's connection to DB_Wizard.mdb. No row, a null PROPERTY (which Convert
        /// rejects) or any error gives 0. UpdateDoLists stores that 0 as VISABLE, and
        /// UpdateSiteList then leaves the list's HIDE alone.
        /// </summary>
        private int GetTListProperty(System.Data.OleDb.OleDbConnection conn, int iDoLists_DefaultID, out string strError)
        {
            //SELECT [PROPERTY] FROM T_LIST WHERE [LIST] = @LIST

            int iRetVal = 0;
            strError = "";

            System.Data.OleDb.OleDbDataReader reader = null;
            try
            {
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(
                    "SELECT TOP 1 [PROPERTY] FROM T_LIST WHERE [LIST] = @LIST", conn);
                objCommand.Parameters.AddWithValue("@LIST", iDoLists_DefaultID);

                reader = objCommand.ExecuteReader();
                if ((reader != null) && (reader.HasRows == true))
                {
                    while (reader.Read() == true)
                    {
                        // PROPERTY
                        iRetVal = Convert.ToInt32(reader[0]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                iRetVal = 0;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return iRetVal;
        }

        /// <summary>
        /// The getters return the fields as they are now. Nothing checks again that the files still
        /// exist, so a file removed after startup shows up as an open error in the caller.
        /// </summary>
        private string GetDatabaseSFilePathAndName()
        {
            return m_strFPathNameSiteDatabase;
        }

        /// <summary>
        /// Public, like the default editor getter; both return the path
        /// VerifyConfigDatabasesLocation settled, picked by the user or left at its default.
        /// </summary>
        public string GetEditorSFilePathAndName()
        {
            return m_strFPathNameSiteEditor;
        }

        public string GetEditorDFilePathAndName()
        {
            return m_strFPathNameDefaultEditor;
        }
    }
}
