namespace THPS_Script_Tools
{
    partial class About_THPSScriptTools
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
            this.AB_name = new System.Windows.Forms.Label();
            this.AB_version = new System.Windows.Forms.Label();
            this.AB_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AB_name
            // 
            this.AB_name.AutoSize = true;
            this.AB_name.Location = new System.Drawing.Point(12, 12);
            this.AB_name.Name = "AB_name";
            this.AB_name.Size = new System.Drawing.Size(0, 13);
            this.AB_name.TabIndex = 0;
            // 
            // AB_version
            // 
            this.AB_version.AutoSize = true;
            this.AB_version.Location = new System.Drawing.Point(12, 35);
            this.AB_version.Name = "AB_version";
            this.AB_version.Size = new System.Drawing.Size(0, 13);
            this.AB_version.TabIndex = 1;
            // 
            // AB_ok
            // 
            this.AB_ok.Location = new System.Drawing.Point(197, 66);
            this.AB_ok.Name = "AB_ok";
            this.AB_ok.Size = new System.Drawing.Size(75, 23);
            this.AB_ok.TabIndex = 2;
            this.AB_ok.Text = "OK";
            this.AB_ok.UseVisualStyleBackColor = true;
            this.AB_ok.Click += new System.EventHandler(this.AB_ok_Click);
            // 
            // About_THPSScriptTools
            // 
            this.AcceptButton = this.AB_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.AB_ok);
            this.Controls.Add(this.AB_version);
            this.Controls.Add(this.AB_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About_THPSScriptTools";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AB_name;
        private System.Windows.Forms.Label AB_version;
        private System.Windows.Forms.Button AB_ok;
    }
}
