namespace LANNOLOR.HazardMapping.GUI
{
    partial class UKMethods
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UKMethods));
            this.rbUK1 = new System.Windows.Forms.RadioButton();
            this.rbUK2 = new System.Windows.Forms.RadioButton();
            this.lblVelocity = new System.Windows.Forms.Label();
            this.tbVelocity = new System.Windows.Forms.TextBox();
            this.lblDebris = new System.Windows.Forms.Label();
            this.cbDebris = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbUK1
            // 
            resources.ApplyResources(this.rbUK1, "rbUK1");
            this.rbUK1.Name = "rbUK1";
            this.rbUK1.TabStop = true;
            this.rbUK1.UseVisualStyleBackColor = true;
            this.rbUK1.CheckedChanged += new System.EventHandler(this.rbUK_CheckedChanged);
            // 
            // rbUK2
            // 
            resources.ApplyResources(this.rbUK2, "rbUK2");
            this.rbUK2.Name = "rbUK2";
            this.rbUK2.TabStop = true;
            this.rbUK2.UseVisualStyleBackColor = true;
            this.rbUK2.CheckedChanged += new System.EventHandler(this.rbUK_CheckedChanged);
            // 
            // lblVelocity
            // 
            resources.ApplyResources(this.lblVelocity, "lblVelocity");
            this.lblVelocity.Name = "lblVelocity";
            // 
            // tbVelocity
            // 
            resources.ApplyResources(this.tbVelocity, "tbVelocity");
            this.tbVelocity.Name = "tbVelocity";
            this.tbVelocity.Leave += new System.EventHandler(this.tbVelocity_Leave);
            // 
            // lblDebris
            // 
            resources.ApplyResources(this.lblDebris, "lblDebris");
            this.lblDebris.Name = "lblDebris";
            // 
            // cbDebris
            // 
            this.cbDebris.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebris.FormattingEnabled = true;
            this.cbDebris.Items.AddRange(new object[] {
            resources.GetString("cbDebris.Items"),
            resources.GetString("cbDebris.Items1"),
            resources.GetString("cbDebris.Items2")});
            resources.ApplyResources(this.cbDebris, "cbDebris");
            this.cbDebris.Name = "cbDebris";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // UKMethods
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbDebris);
            this.Controls.Add(this.lblDebris);
            this.Controls.Add(this.tbVelocity);
            this.Controls.Add(this.lblVelocity);
            this.Controls.Add(this.rbUK2);
            this.Controls.Add(this.rbUK1);
            this.Name = "UKMethods";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbUK1;
        private System.Windows.Forms.RadioButton rbUK2;
        private System.Windows.Forms.Label lblVelocity;
        private System.Windows.Forms.TextBox tbVelocity;
        private System.Windows.Forms.Label lblDebris;
        private System.Windows.Forms.ComboBox cbDebris;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
