namespace LANNOLOR.HazardMapping.GUI
{
    partial class TabularCoefficient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabularCoefficient));
            this.dgvTabular = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbFromFile = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.lblColumnNumber = new System.Windows.Forms.Label();
            this.numericColumns = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabular)).BeginInit();
            this.gbFromFile.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTabular
            // 
            this.dgvTabular.AllowUserToAddRows = false;
            this.dgvTabular.AllowUserToDeleteRows = false;
            this.dgvTabular.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTabular.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvTabular, "dgvTabular");
            this.dgvTabular.Name = "dgvTabular";
            this.dgvTabular.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTabular_CellEndEdit);
            this.dgvTabular.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTabular_CellMouseClick);
            this.dgvTabular.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTabular_CellValidating);
            this.dgvTabular.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvTabular_ColumnAdded);
            this.dgvTabular.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTabular_DataBindingComplete);
            this.dgvTabular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTabular_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbFromFile
            // 
            this.gbFromFile.Controls.Add(this.btnSave);
            this.gbFromFile.Controls.Add(this.btnLoad);
            resources.ApplyResources(this.gbFromFile, "gbFromFile");
            this.gbFromFile.Name = "gbFromFile";
            this.gbFromFile.TabStop = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCopy,
            this.toolStripMenuPaste});
            this.contextMenu.Name = "contextMenu";
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // toolStripMenuCopy
            // 
            this.toolStripMenuCopy.Name = "toolStripMenuCopy";
            resources.ApplyResources(this.toolStripMenuCopy, "toolStripMenuCopy");
            this.toolStripMenuCopy.Click += new System.EventHandler(this.toolStripMenuCopy_Click);
            // 
            // toolStripMenuPaste
            // 
            this.toolStripMenuPaste.Name = "toolStripMenuPaste";
            resources.ApplyResources(this.toolStripMenuPaste, "toolStripMenuPaste");
            this.toolStripMenuPaste.Click += new System.EventHandler(this.toolStripMenuPaste_Click);
            // 
            // lblColumnNumber
            // 
            resources.ApplyResources(this.lblColumnNumber, "lblColumnNumber");
            this.lblColumnNumber.Name = "lblColumnNumber";
            // 
            // numericColumns
            // 
            resources.ApplyResources(this.numericColumns, "numericColumns");
            this.numericColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericColumns.Name = "numericColumns";
            this.numericColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericColumns.ValueChanged += new System.EventHandler(this.numericColumns_ValueChanged);
            // 
            // TabularCoefficient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericColumns);
            this.Controls.Add(this.lblColumnNumber);
            this.Controls.Add(this.gbFromFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvTabular);
            this.Name = "TabularCoefficient";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabular)).EndInit();
            this.gbFromFile.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvTabular;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbFromFile;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuPaste;
        private System.Windows.Forms.Label lblColumnNumber;
        private System.Windows.Forms.NumericUpDown numericColumns;
    }
}
