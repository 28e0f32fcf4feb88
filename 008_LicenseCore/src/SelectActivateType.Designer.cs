namespace LicenseCore
{
    partial class SelectActivateType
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectActivateType));
            this.reactivateButton = new System.Windows.Forms.Button();
            this.enterSeparateButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // reactivateButton
            // 
            resources.ApplyResources(this.reactivateButton, "reactivateButton");
            this.reactivateButton.Name = "reactivateButton";
            this.reactivateButton.UseVisualStyleBackColor = true;
            this.reactivateButton.Click += new global::System.EventHandler(this.reactivateButton_Click);
            // 
            // enterSeparateButton
            // 
            resources.ApplyResources(this.enterSeparateButton, "enterSeparateButton");
            this.enterSeparateButton.Name = "enterSeparateButton";
            this.enterSeparateButton.UseVisualStyleBackColor = true;
            this.enterSeparateButton.Click += new global::System.EventHandler(this.enterSeparateButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new global::System.EventHandler(this.button4_Click);
            // 
            // SelectActivateType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.enterSeparateButton);
            this.Controls.Add(this.reactivateButton);
            this.Name = "SelectActivateType";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button reactivateButton;
        private System.Windows.Forms.Button enterSeparateButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button4;
    }
}
