namespace THPS_Script_Tools
{
    partial class DebugChecksumTool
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
            this.CT_text = new System.Windows.Forms.TextBox();
            this.CT_button = new System.Windows.Forms.Button();
            this.CT_result = new System.Windows.Forms.TextBox();
            this.CT_script_list_label = new System.Windows.Forms.Label();
            this.CT_script_list = new System.Windows.Forms.ListView();
            this.CT_list_key = new System.Windows.Forms.ColumnHeader();
            this.CT_list_name = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // CT_text
            // 
            this.CT_text.Location = new System.Drawing.Point(12, 12);
            this.CT_text.Name = "CT_text";
            this.CT_text.Size = new System.Drawing.Size(368, 20);
            this.CT_text.TabIndex = 0;
            // 
            // CT_button
            // 
            this.CT_button.Location = new System.Drawing.Point(12, 38);
            this.CT_button.Name = "CT_button";
            this.CT_button.Size = new System.Drawing.Size(88, 23);
            this.CT_button.TabIndex = 1;
            this.CT_button.Text = "Get script key";
            this.CT_button.UseVisualStyleBackColor = true;
            this.CT_button.Click += new System.EventHandler(this.CT_button_Click);
            // 
            // CT_result
            // 
            this.CT_result.Location = new System.Drawing.Point(276, 38);
            this.CT_result.Name = "CT_result";
            this.CT_result.ReadOnly = true;
            this.CT_result.Size = new System.Drawing.Size(104, 20);
            this.CT_result.TabIndex = 3;
            // 
            // CT_script_list_label
            // 
            this.CT_script_list_label.AutoSize = true;
            this.CT_script_list_label.Location = new System.Drawing.Point(12, 77);
            this.CT_script_list_label.Name = "CT_script_list_label";
            this.CT_script_list_label.Size = new System.Drawing.Size(139, 13);
            this.CT_script_list_label.TabIndex = 4;
            this.CT_script_list_label.Text = "Currently loaded script keys:";
            // 
            // CT_script_list
            // 
            this.CT_script_list.AllowColumnReorder = true;
            this.CT_script_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CT_list_key,
            this.CT_list_name});
            this.CT_script_list.FullRowSelect = true;
            this.CT_script_list.Location = new System.Drawing.Point(15, 93);
            this.CT_script_list.Name = "CT_script_list";
            this.CT_script_list.Size = new System.Drawing.Size(365, 363);
            this.CT_script_list.TabIndex = 5;
            this.CT_script_list.UseCompatibleStateImageBehavior = false;
            this.CT_script_list.View = System.Windows.Forms.View.Details;
            // 
            // CT_list_key
            // 
            this.CT_list_key.Text = "Key";
            this.CT_list_key.Width = 75;
            // 
            // CT_list_name
            // 
            this.CT_list_name.Text = "Name";
            this.CT_list_name.Width = 265;
            // 
            // DebugChecksumTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 468);
            this.Controls.Add(this.CT_script_list);
            this.Controls.Add(this.CT_script_list_label);
            this.Controls.Add(this.CT_result);
            this.Controls.Add(this.CT_button);
            this.Controls.Add(this.CT_text);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 500);
            this.Name = "DebugChecksumTool";
            this.Text = "Checksum Tool";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox CT_text;
        private System.Windows.Forms.Button CT_button;
        private System.Windows.Forms.TextBox CT_result;
        private System.Windows.Forms.Label CT_script_list_label;
        private System.Windows.Forms.ListView CT_script_list;
        private System.Windows.Forms.ColumnHeader CT_list_key;
        private System.Windows.Forms.ColumnHeader CT_list_name;
    }
}
