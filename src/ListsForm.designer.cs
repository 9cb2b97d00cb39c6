namespace DrareNix
{
    partial class ListsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListsForm));
            this.dB_Wizard_SITE_DataSet = new DrareNix.DB_Wizard_SITE_DataSet();
            this.dO_LISTSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dO_LISTSTableAdapter = new DrareNix.DB_Wizard_SITE_DataSetTableAdapters.DO_LISTSTableAdapter();
            this.tableAdapterManager = new DrareNix.DB_Wizard_SITE_DataSetTableAdapters.TableAdapterManager();
            this.dO_LISTSBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.dO_LISTSBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
            this.dO_LISTSDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxLIST_GROUP_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxLIST_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEFAULT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxREPLACE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxREFRESH = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewComboBoxVISABLE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tPROPERTIESBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dB_Wizard_DataSet = new DrareNix.DB_Wizard_DataSet();
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxLIST_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxDEFAULT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t_PROPERTIESTableAdapter = new DrareNix.DB_Wizard_DataSetTableAdapters.T_PROPERTIESTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_SITE_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dO_LISTSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dO_LISTSBindingNavigator)).BeginInit();
            this.dO_LISTSBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dO_LISTSDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPROPERTIESBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_DataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dB_Wizard_SITE_DataSet
            // 
            this.dB_Wizard_SITE_DataSet.DataSetName = "DB_Wizard_SITE_DataSet";
            this.dB_Wizard_SITE_DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dO_LISTSBindingSource
            // 
            this.dO_LISTSBindingSource.DataMember = "DO_LISTS";
            this.dO_LISTSBindingSource.DataSource = this.dB_Wizard_SITE_DataSet;
            // 
            // dO_LISTSTableAdapter
            // 
            this.dO_LISTSTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.DO_ENABLETableAdapter = null;
            this.tableAdapterManager.DO_LISTSTableAdapter = this.dO_LISTSTableAdapter;
            this.tableAdapterManager.UpdateOrder = DrareNix.DB_Wizard_SITE_DataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // dO_LISTSBindingNavigator
            // 
            this.dO_LISTSBindingNavigator.AddNewItem = null;
            this.dO_LISTSBindingNavigator.BindingSource = this.dO_LISTSBindingSource;
            this.dO_LISTSBindingNavigator.CountItem = null;
            this.dO_LISTSBindingNavigator.DeleteItem = null;
            this.dO_LISTSBindingNavigator.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dO_LISTSBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dO_LISTSBindingNavigatorSaveItem});
            this.dO_LISTSBindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.dO_LISTSBindingNavigator.MoveFirstItem = null;
            this.dO_LISTSBindingNavigator.MoveLastItem = null;
            this.dO_LISTSBindingNavigator.MoveNextItem = null;
            this.dO_LISTSBindingNavigator.MovePreviousItem = null;
            this.dO_LISTSBindingNavigator.Name = "dO_LISTSBindingNavigator";
            this.dO_LISTSBindingNavigator.PositionItem = null;
            this.dO_LISTSBindingNavigator.Size = new System.Drawing.Size(944, 27);
            this.dO_LISTSBindingNavigator.TabIndex = 0;
            this.dO_LISTSBindingNavigator.Text = "bindingNavigator1";
            // 
            // dO_LISTSBindingNavigatorSaveItem
            // 
            this.dO_LISTSBindingNavigatorSaveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dO_LISTSBindingNavigatorSaveItem.Image = ((System.Drawing.Image)(resources.GetObject("dO_LISTSBindingNavigatorSaveItem.Image")));
            this.dO_LISTSBindingNavigatorSaveItem.Name = "dO_LISTSBindingNavigatorSaveItem";
            this.dO_LISTSBindingNavigatorSaveItem.Size = new System.Drawing.Size(24, 24);
            this.dO_LISTSBindingNavigatorSaveItem.Text = "Save Data";
            this.dO_LISTSBindingNavigatorSaveItem.Click += new System.EventHandler(this.dO_LISTSBindingNavigatorSaveItem_Click_1);
            // 
            // dO_LISTSDataGridView
            // 
            this.dO_LISTSDataGridView.AllowUserToAddRows = false;
            this.dO_LISTSDataGridView.AllowUserToDeleteRows = false;
            this.dO_LISTSDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dO_LISTSDataGridView.AutoGenerateColumns = false;
            this.dO_LISTSDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dO_LISTSDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxID,
            this.dataGridViewTextBoxLIST_GROUP_NAME,
            this.dataGridViewTextBoxLIST_NAME,
            this.SITE,
            this.DEFAULT,
            this.dataGridViewCheckBoxREPLACE,
            this.dataGridViewCheckBoxREFRESH,
            this.dataGridViewComboBoxVISABLE,
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME,
            this.dataGridViewTextBoxLIST_ID,
            this.dataGridViewTextBoxDEFAULT_ID});
            this.dO_LISTSDataGridView.DataSource = this.dO_LISTSBindingSource;
            this.dO_LISTSDataGridView.Location = new System.Drawing.Point(0, 34);
            this.dO_LISTSDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dO_LISTSDataGridView.Name = "dO_LISTSDataGridView";
            this.dO_LISTSDataGridView.RowTemplate.Height = 24;
            this.dO_LISTSDataGridView.Size = new System.Drawing.Size(941, 401);
            this.dO_LISTSDataGridView.TabIndex = 1;
            // 
            // dataGridViewTextBoxID
            // 
            this.dataGridViewTextBoxID.DataPropertyName = "ID";
            this.dataGridViewTextBoxID.HeaderText = "ID";
            this.dataGridViewTextBoxID.Name = "dataGridViewTextBoxID";
            this.dataGridViewTextBoxID.ReadOnly = true;
            this.dataGridViewTextBoxID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxID.Visible = false;
            // 
            // dataGridViewTextBoxLIST_GROUP_NAME
            // 
            this.dataGridViewTextBoxLIST_GROUP_NAME.DataPropertyName = "LIST_GROUP_NAME";
            this.dataGridViewTextBoxLIST_GROUP_NAME.HeaderText = "LIST_GROUP";
            this.dataGridViewTextBoxLIST_GROUP_NAME.Name = "dataGridViewTextBoxLIST_GROUP_NAME";
            this.dataGridViewTextBoxLIST_GROUP_NAME.ReadOnly = true;
            this.dataGridViewTextBoxLIST_GROUP_NAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxLIST_NAME
            // 
            this.dataGridViewTextBoxLIST_NAME.DataPropertyName = "LIST_NAME";
            this.dataGridViewTextBoxLIST_NAME.HeaderText = "NAME";
            this.dataGridViewTextBoxLIST_NAME.Name = "dataGridViewTextBoxLIST_NAME";
            this.dataGridViewTextBoxLIST_NAME.ReadOnly = true;
            // 
            // SITE
            // 
            this.SITE.HeaderText = "SITE";
            this.SITE.Name = "SITE";
            // 
            // DEFAULT
            // 
            this.DEFAULT.HeaderText = "DEFAULT";
            this.DEFAULT.Name = "DEFAULT";
            // 
            // dataGridViewCheckBoxREPLACE
            // 
            this.dataGridViewCheckBoxREPLACE.DataPropertyName = "REPLACE";
            this.dataGridViewCheckBoxREPLACE.HeaderText = "REPLACE";
            this.dataGridViewCheckBoxREPLACE.Name = "dataGridViewCheckBoxREPLACE";
            // 
            // dataGridViewCheckBoxREFRESH
            // 
            this.dataGridViewCheckBoxREFRESH.DataPropertyName = "REFRESH";
            this.dataGridViewCheckBoxREFRESH.HeaderText = "REFRESH";
            this.dataGridViewCheckBoxREFRESH.Name = "dataGridViewCheckBoxREFRESH";
            // 
            // dataGridViewComboBoxVISABLE
            // 
            this.dataGridViewComboBoxVISABLE.DataPropertyName = "VISABLE";
            this.dataGridViewComboBoxVISABLE.DataSource = this.tPROPERTIESBindingSource;
            this.dataGridViewComboBoxVISABLE.DisplayMember = "DESCR";
            this.dataGridViewComboBoxVISABLE.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxVISABLE.HeaderText = "VISABLE";
            this.dataGridViewComboBoxVISABLE.Name = "dataGridViewComboBoxVISABLE";
            this.dataGridViewComboBoxVISABLE.ReadOnly = true;
            this.dataGridViewComboBoxVISABLE.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxVISABLE.ValueMember = "REF";
            // 
            // tPROPERTIESBindingSource
            // 
            this.tPROPERTIESBindingSource.DataMember = "T_PROPERTIES";
            this.tPROPERTIESBindingSource.DataSource = this.dB_Wizard_DataSet;
            // 
            // dB_Wizard_DataSet
            // 
            this.dB_Wizard_DataSet.DataSetName = "DB_Wizard_DataSet";
            this.dB_Wizard_DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridViewTextBoxLIST_GROUP_NAME_NAME
            // 
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME.DataPropertyName = "LIST_GROUP_NAME_NAME";
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME.HeaderText = "LIST_GROUP_NAME_NAME";
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME.Name = "dataGridViewTextBoxLIST_GROUP_NAME_NAME";
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME.ReadOnly = true;
            this.dataGridViewTextBoxLIST_GROUP_NAME_NAME.Visible = false;
            // 
            // dataGridViewTextBoxLIST_ID
            // 
            this.dataGridViewTextBoxLIST_ID.DataPropertyName = "LIST_ID";
            this.dataGridViewTextBoxLIST_ID.HeaderText = "LIST_ID";
            this.dataGridViewTextBoxLIST_ID.Name = "dataGridViewTextBoxLIST_ID";
            this.dataGridViewTextBoxLIST_ID.ReadOnly = true;
            this.dataGridViewTextBoxLIST_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxLIST_ID.Visible = false;
            // 
            // dataGridViewTextBoxDEFAULT_ID
            // 
            this.dataGridViewTextBoxDEFAULT_ID.DataPropertyName = "DEFAULT_ID";
            this.dataGridViewTextBoxDEFAULT_ID.HeaderText = "DEFAULT_ID";
            this.dataGridViewTextBoxDEFAULT_ID.Name = "dataGridViewTextBoxDEFAULT_ID";
            this.dataGridViewTextBoxDEFAULT_ID.ReadOnly = true;
            this.dataGridViewTextBoxDEFAULT_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxDEFAULT_ID.Visible = false;
            // 
            // t_PROPERTIESTableAdapter
            // 
            this.t_PROPERTIESTableAdapter.ClearBeforeFill = true;
            // 
            // ListsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 432);
            this.Controls.Add(this.dO_LISTSDataGridView);
            this.Controls.Add(this.dO_LISTSBindingNavigator);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ListsForm";
            this.Text = "Lists MENU";
            this.Load += new System.EventHandler(this.ListsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_SITE_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dO_LISTSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dO_LISTSBindingNavigator)).EndInit();
            this.dO_LISTSBindingNavigator.ResumeLayout(false);
            this.dO_LISTSBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dO_LISTSDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPROPERTIESBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_DataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DB_Wizard_SITE_DataSet dB_Wizard_SITE_DataSet;
        private System.Windows.Forms.BindingSource dO_LISTSBindingSource;
        private DB_Wizard_SITE_DataSetTableAdapters.DO_LISTSTableAdapter dO_LISTSTableAdapter;
        private DB_Wizard_SITE_DataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.BindingNavigator dO_LISTSBindingNavigator;
        private System.Windows.Forms.ToolStripButton dO_LISTSBindingNavigatorSaveItem;
        private System.Windows.Forms.DataGridView dO_LISTSDataGridView;
        private DB_Wizard_DataSet dB_Wizard_DataSet;
        private System.Windows.Forms.BindingSource tPROPERTIESBindingSource;
        private DB_Wizard_DataSetTableAdapters.T_PROPERTIESTableAdapter t_PROPERTIESTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxLIST_GROUP_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxLIST_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn SITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEFAULT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxREPLACE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxREFRESH;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxVISABLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxLIST_GROUP_NAME_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxLIST_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxDEFAULT_ID;
        private System.Data.DataTable dtProperties;
    }
}
