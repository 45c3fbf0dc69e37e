namespace GarreLix.Code.Globalization
{
    partial class DotNetResCompileDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblWorkDir = new System.Windows.Forms.Label();
            this.txtWorkingDir = new System.Windows.Forms.TextBox();
            this.BtnBrwsDir = new System.Windows.Forms.Button();
            this.lblMasterAssb = new System.Windows.Forms.Label();
            this.txtMasterAssb = new System.Windows.Forms.TextBox();
            this.BtnBrwAssb = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.txtOutputDir = new System.Windows.Forms.TextBox();
            this.BtnOutputDir = new System.Windows.Forms.Button();
            this.LblOutputDir = new System.Windows.Forms.Label();
            this.LblOtherAttrib = new System.Windows.Forms.Label();
            this.txtOtherAttrib = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblWorkDir
            // 
            this.lblWorkDir.Location = new System.Drawing.Point(20, 9);
            this.lblWorkDir.Name = "lblWorkDir";
            this.lblWorkDir.Size = new System.Drawing.Size(141, 23);
            this.lblWorkDir.TabIndex = 0;
            this.lblWorkDir.Text = "Resource Directory";
            this.lblWorkDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWorkingDir
            // 
            this.txtWorkingDir.Location = new System.Drawing.Point(167, 11);
            this.txtWorkingDir.Name = "txtWorkingDir";
            this.txtWorkingDir.Size = new System.Drawing.Size(432, 20);
            this.txtWorkingDir.TabIndex = 1;
            // 
            // BtnBrwsDir
            // 
            this.BtnBrwsDir.Location = new System.Drawing.Point(606, 8);
            this.BtnBrwsDir.Name = "BtnBrwsDir";
            this.BtnBrwsDir.Size = new System.Drawing.Size(123, 23);
            this.BtnBrwsDir.TabIndex = 2;
            this.BtnBrwsDir.Text = "Browse";
            this.BtnBrwsDir.UseVisualStyleBackColor = true;
            this.BtnBrwsDir.Click += new System.EventHandler(this.OnBrowseDirectory);
            // 
            // lblMasterAssb
            // 
            this.lblMasterAssb.Location = new System.Drawing.Point(20, 45);
            this.lblMasterAssb.Name = "lblMasterAssb";
            this.lblMasterAssb.Size = new System.Drawing.Size(141, 23);
            this.lblMasterAssb.TabIndex = 3;
            this.lblMasterAssb.Text = "Master Assembly";
            this.lblMasterAssb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMasterAssb
            // 
            this.txtMasterAssb.Location = new System.Drawing.Point(167, 48);
            this.txtMasterAssb.Name = "txtMasterAssb";
            this.txtMasterAssb.Size = new System.Drawing.Size(432, 20);
            this.txtMasterAssb.TabIndex = 4;
            // 
            // BtnBrwAssb
            // 
            this.BtnBrwAssb.Location = new System.Drawing.Point(606, 45);
            this.BtnBrwAssb.Name = "BtnBrwAssb";
            this.BtnBrwAssb.Size = new System.Drawing.Size(123, 23);
            this.BtnBrwAssb.TabIndex = 5;
            this.BtnBrwAssb.Text = "Browse";
            this.BtnBrwAssb.UseVisualStyleBackColor = true;
            this.BtnBrwAssb.Click += new System.EventHandler(this.OnBrowseAssembly);
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(480, 239);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(119, 23);
            this.BtnOK.TabIndex = 6;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(606, 238);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(123, 23);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // txtOutputDir
            // 
            this.txtOutputDir.Location = new System.Drawing.Point(167, 86);
            this.txtOutputDir.Name = "txtOutputDir";
            this.txtOutputDir.Size = new System.Drawing.Size(432, 20);
            this.txtOutputDir.TabIndex = 9;
            // 
            // BtnOutputDir
            // 
            this.BtnOutputDir.Location = new System.Drawing.Point(606, 83);
            this.BtnOutputDir.Name = "BtnOutputDir";
            this.BtnOutputDir.Size = new System.Drawing.Size(123, 23);
            this.BtnOutputDir.TabIndex = 10;
            this.BtnOutputDir.Text = "Browse";
            this.BtnOutputDir.UseVisualStyleBackColor = true;
            this.BtnOutputDir.Click += new System.EventHandler(this.OnBrowseOutDir);
            // 
            // LblOutputDir
            // 
            this.LblOutputDir.Location = new System.Drawing.Point(20, 83);
            this.LblOutputDir.Name = "LblOutputDir";
            this.LblOutputDir.Size = new System.Drawing.Size(141, 23);
            this.LblOutputDir.TabIndex = 8;
            this.LblOutputDir.Text = "Output Directory";
            this.LblOutputDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblOtherAttrib
            // 
            this.LblOtherAttrib.Location = new System.Drawing.Point(20, 116);
            this.LblOtherAttrib.Name = "LblOtherAttrib";
            this.LblOtherAttrib.Size = new System.Drawing.Size(579, 21);
            this.LblOtherAttrib.TabIndex = 11;
            this.LblOtherAttrib.Text = "Other assembly linker (al.exe) options:";
            this.LblOtherAttrib.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOtherAttrib
            // 
            this.txtOtherAttrib.Location = new System.Drawing.Point(23, 140);
            this.txtOtherAttrib.Multiline = true;
            this.txtOtherAttrib.Name = "txtOtherAttrib";
            this.txtOtherAttrib.Size = new System.Drawing.Size(706, 93);
            this.txtOtherAttrib.TabIndex = 12;
            // 
            // DotNetResCompileDlg
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(778, 273);
            this.Controls.Add(this.txtOtherAttrib);
            this.Controls.Add(this.LblOtherAttrib);
            this.Controls.Add(this.BtnOutputDir);
            this.Controls.Add(this.txtOutputDir);
            this.Controls.Add(this.LblOutputDir);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnBrwAssb);
            this.Controls.Add(this.txtMasterAssb);
            this.Controls.Add(this.lblMasterAssb);
            this.Controls.Add(this.BtnBrwsDir);
            this.Controls.Add(this.txtWorkingDir);
            this.Controls.Add(this.lblWorkDir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DotNetResCompileDlg";
            this.ShowInTaskbar = false;
            this.Text = ".Net Satelite Resource Assembly Compile Information Input.";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtWorkingDir;
        private System.Windows.Forms.TextBox txtMasterAssb;
        private System.Windows.Forms.TextBox txtOutputDir;
        private System.Windows.Forms.Label lblWorkDir;
        private System.Windows.Forms.Button BtnBrwsDir;
        private System.Windows.Forms.Label lblMasterAssb;
        private System.Windows.Forms.Button BtnBrwAssb;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOutputDir;
        private System.Windows.Forms.Label LblOutputDir;
        private System.Windows.Forms.Label LblOtherAttrib;
        private System.Windows.Forms.TextBox txtOtherAttrib;

    }
}
