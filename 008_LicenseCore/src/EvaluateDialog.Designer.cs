namespace LicenseCore
{
    partial class EvaluateDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluateDialog));
            this.evaluationControl1 = new LicenseCore.EvaluationControl();
            this.generateLicense1 = new LicenseCore.GenerateLicense();
            this.licenseInfo1 = new LicenseCore.LicenseInfo();
            this.selectActivateType1 = new LicenseCore.SelectActivateType();
            this.SuspendLayout();
            // 
            // evaluationControl1
            // 
            this.evaluationControl1.Location = new System.Drawing.Point(0, 0);
            this.evaluationControl1.Name = "evaluationControl1";
            this.evaluationControl1.Size = new System.Drawing.Size(367, 357);
            this.evaluationControl1.TabIndex = 0;
            // 
            // generateLicense1
            // 
            this.generateLicense1.Location = new System.Drawing.Point(0, 0);
            this.generateLicense1.Name = "generateLicense1";
            this.generateLicense1.Size = new System.Drawing.Size(367, 357);
            this.generateLicense1.TabIndex = 1;
            // 
            // licenseInfo1
            // 
            this.licenseInfo1.Location = new System.Drawing.Point(0, 0);
            this.licenseInfo1.Name = "licenseInfo1";
            this.licenseInfo1.Size = new System.Drawing.Size(367, 357);
            this.licenseInfo1.TabIndex = 2;
            // 
            // selectActivateType1
            // 
            this.selectActivateType1.Location = new System.Drawing.Point(0, 0);
            this.selectActivateType1.Name = "selectActivateType1";
            this.selectActivateType1.Size = new System.Drawing.Size(367, 357);
            this.selectActivateType1.TabIndex = 3;
            // 
            // EvaluateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 356);
            this.Controls.Add(this.evaluationControl1);
            this.Controls.Add(this.generateLicense1);
            this.Controls.Add(this.licenseInfo1);
            this.Controls.Add(this.selectActivateType1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvaluateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private EvaluationControl evaluationControl1;
        private GenerateLicense generateLicense1;
        private LicenseInfo licenseInfo1;
        private SelectActivateType selectActivateType1;

     
    }
}
