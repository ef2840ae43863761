namespace DeleteSkypeHistory.UIElements
{
    partial class UCExecuteOperation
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
            this.gbText = new System.Windows.Forms.GroupBox();
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.gbText.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbText
            // 
            this.gbText.BackColor = System.Drawing.Color.White;
            this.gbText.Controls.Add(this.rtbText);
            this.gbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbText.Location = new System.Drawing.Point(0, 0);
            this.gbText.Name = "gbText";
            this.gbText.Size = new System.Drawing.Size(494, 322);
            this.gbText.TabIndex = 13;
            this.gbText.TabStop = false;
            // 
            // rtbText
            // 
            this.rtbText.BackColor = System.Drawing.Color.White;
            this.rtbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbText.Location = new System.Drawing.Point(3, 16);
            this.rtbText.Name = "rtbText";
            this.rtbText.ReadOnly = true;
            this.rtbText.ShortcutsEnabled = false;
            this.rtbText.Size = new System.Drawing.Size(488, 303);
            this.rtbText.TabIndex = 0;
            this.rtbText.Text = "";
            this.rtbText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbText_LinkClicked);
            // 
            // UCExecuteOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbText);
            this.Name = "UCExecuteOperation";
            this.Size = new System.Drawing.Size(494, 322);
            this.gbText.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbText;
        private System.Windows.Forms.RichTextBox rtbText;
    }
}
