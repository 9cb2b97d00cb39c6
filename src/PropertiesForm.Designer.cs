namespace DrareNix
{
    partial class PropertiesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dO_ENABLEBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.dO_ENABLEBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dB_Wizard_SITE_DataSet = new DrareNix.DB_Wizard_SITE_DataSet();
            this.dO_ENABLEBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
            this.dO_ENABLEDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewComboBoxOPTION = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tPROPERTIESBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dB_Wizard_DataSet = new DrareNix.DB_Wizard_DataSet();
            this.dataGridViewComboBoxENABLE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t_PROPERTIESTableAdapter = new DrareNix.DB_Wizard_DataSetTableAdapters.T_PROPERTIESTableAdapter();
            this.dO_ENABLETableAdapter = new DrareNix.DB_Wizard_SITE_DataSetTableAdapters.DO_ENABLETableAdapter();
            this.tableAdapterManager = new DrareNix.DB_Wizard_SITE_DataSetTableAdapters.TableAdapterManager();
            ((System.ComponentModel.ISupportInitialize)(this.dO_ENABLEBindingNavigator)).BeginInit();
            this.dO_ENABLEBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dO_ENABLEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_SITE_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dO_ENABLEDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPROPERTIESBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_DataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dO_ENABLEBindingNavigator
            // 
            this.dO_ENABLEBindingNavigator.AddNewItem = null;
            this.dO_ENABLEBindingNavigator.BindingSource = this.dO_ENABLEBindingSource;
            this.dO_ENABLEBindingNavigator.CountItem = null;
            this.dO_ENABLEBindingNavigator.DeleteItem = null;
            this.dO_ENABLEBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dO_ENABLEBindingNavigatorSaveItem});
            this.dO_ENABLEBindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.dO_ENABLEBindingNavigator.MoveFirstItem = null;
            this.dO_ENABLEBindingNavigator.MoveLastItem = null;
            this.dO_ENABLEBindingNavigator.MoveNextItem = null;
            this.dO_ENABLEBindingNavigator.MovePreviousItem = null;
            this.dO_ENABLEBindingNavigator.Name = "dO_ENABLEBindingNavigator";
            this.dO_ENABLEBindingNavigator.PositionItem = null;
            this.dO_ENABLEBindingNavigator.Size = new System.Drawing.Size(344, 25);
            this.dO_ENABLEBindingNavigator.TabIndex = 0;
            this.dO_ENABLEBindingNavigator.Text = "bindingNavigator1";
            // 
            // dO_ENABLEBindingSource
            // 
            this.dO_ENABLEBindingSource.DataMember = "DO_ENABLE";
            this.dO_ENABLEBindingSource.DataSource = this.dB_Wizard_SITE_DataSet;
            // 
            // dB_Wizard_SITE_DataSet
            // 
            this.dB_Wizard_SITE_DataSet.DataSetName = "DB_Wizard_SITE_DataSet";
            this.dB_Wizard_SITE_DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dO_ENABLEBindingNavigatorSaveItem
            // 
            this.dO_ENABLEBindingNavigatorSaveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dO_ENABLEBindingNavigatorSaveItem.Image = ((System.Drawing.Image)(resources.GetObject("dO_ENABLEBindingNavigatorSaveItem.Image")));
            this.dO_ENABLEBindingNavigatorSaveItem.Name = "dO_ENABLEBindingNavigatorSaveItem";
            this.dO_ENABLEBindingNavigatorSaveItem.Size = new System.Drawing.Size(23, 22);
            this.dO_ENABLEBindingNavigatorSaveItem.Text = "Save Data";
            this.dO_ENABLEBindingNavigatorSaveItem.Click += new System.EventHandler(this.dO_ENABLEBindingNavigatorSaveItem_Click);
            // 
            // dO_ENABLEDataGridView
            // 
            this.dO_ENABLEDataGridView.AllowUserToAddRows = false;
            this.dO_ENABLEDataGridView.AllowUserToDeleteRows = false;
            this.dO_ENABLEDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dO_ENABLEDataGridView.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dO_ENABLEDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dO_ENABLEDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dO_ENABLEDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewComboBoxOPTION,
            this.dataGridViewComboBoxENABLE,
            this.dataGridViewTextBoxQTY});
            this.dO_ENABLEDataGridView.DataSource = this.dO_ENABLEBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dO_ENABLEDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dO_ENABLEDataGridView.Location = new System.Drawing.Point(0, 28);
            this.dO_ENABLEDataGridView.Name = "dO_ENABLEDataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dO_ENABLEDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dO_ENABLEDataGridView.Size = new System.Drawing.Size(344, 253);
            this.dO_ENABLEDataGridView.TabIndex = 1;
            // 
            // dataGridViewComboBoxOPTION
            // 
            this.dataGridViewComboBoxOPTION.DataPropertyName = "REF";
            this.dataGridViewComboBoxOPTION.DataSource = this.tPROPERTIESBindingSource;
            this.dataGridViewComboBoxOPTION.DisplayMember = "DESCR";
            this.dataGridViewComboBoxOPTION.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dataGridViewComboBoxOPTION.HeaderText = "OPTION";
            this.dataGridViewComboBoxOPTION.Name = "dataGridViewComboBoxOPTION";
            this.dataGridViewComboBoxOPTION.ReadOnly = true;
            this.dataGridViewComboBoxOPTION.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxOPTION.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxOPTION.ValueMember = "REF";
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
            // dataGridViewComboBoxENABLE
            // 
            this.dataGridViewComboBoxENABLE.DataPropertyName = "ENABLE";
            this.dataGridViewComboBoxENABLE.HeaderText = "ENABLE";
            this.dataGridViewComboBoxENABLE.Name = "dataGridViewComboBoxENABLE";
            this.dataGridViewComboBoxENABLE.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxENABLE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxQTY
            // 
            this.dataGridViewTextBoxQTY.DataPropertyName = "QTY";
            this.dataGridViewTextBoxQTY.HeaderText = "QTY";
            this.dataGridViewTextBoxQTY.Name = "dataGridViewTextBoxQTY";
            // 
            // t_PROPERTIESTableAdapter
            // 
            this.t_PROPERTIESTableAdapter.ClearBeforeFill = true;
            // 
            // dO_ENABLETableAdapter
            // 
            this.dO_ENABLETableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.DO_ENABLETableAdapter = this.dO_ENABLETableAdapter;
            this.tableAdapterManager.DO_LISTSTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = DrareNix.DB_Wizard_SITE_DataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // PropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 280);
            this.Controls.Add(this.dO_ENABLEDataGridView);
            this.Controls.Add(this.dO_ENABLEBindingNavigator);
            this.Name = "PropertiesForm";
            this.Text = "Properties MENU";
            this.Load += new System.EventHandler(this.PropertiesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dO_ENABLEBindingNavigator)).EndInit();
            this.dO_ENABLEBindingNavigator.ResumeLayout(false);
            this.dO_ENABLEBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dO_ENABLEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_SITE_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dO_ENABLEDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPROPERTIESBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dB_Wizard_DataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
