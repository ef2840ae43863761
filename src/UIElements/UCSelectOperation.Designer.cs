namespace DeleteSkypeHistory.UIElements
{
    partial class UCSelectOperation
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
            this.lblSelectSkypeAccount = new System.Windows.Forms.Label();
            this.cbSkypeAccounts = new System.Windows.Forms.ComboBox();
            this.gbOperation = new System.Windows.Forms.GroupBox();
            this.rbRestore = new System.Windows.Forms.RadioButton();
            this.rbDeleteAll = new System.Windows.Forms.RadioButton();
            this.rbDeleteSelected = new System.Windows.Forms.RadioButton();
            this.gbOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectSkypeAccount
            // 
            this.lblSelectSkypeAccount.AutoSize = true;
            this.lblSelectSkypeAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSelectSkypeAccount.Location = new System.Drawing.Point(3, 3);
            this.lblSelectSkypeAccount.Name = "lblSelectSkypeAccount";
            this.lblSelectSkypeAccount.Size = new System.Drawing.Size(115, 17);
            this.lblSelectSkypeAccount.TabIndex = 0;
            this.lblSelectSkypeAccount.Text = "Skype Account";
            // 
            // cbSkypeAccounts
            // 
            this.cbSkypeAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSkypeAccounts.FormattingEnabled = true;
            this.cbSkypeAccounts.Location = new System.Drawing.Point(124, 0);
            this.cbSkypeAccounts.Name = "cbSkypeAccounts";
            this.cbSkypeAccounts.Size = new System.Drawing.Size(367, 21);
            this.cbSkypeAccounts.TabIndex = 1;
            this.cbSkypeAccounts.SelectedIndexChanged += new System.EventHandler(this.cbSkypeAccounts_SelectedIndexChanged);
            // 
            // gbOperation
            // 
            this.gbOperation.Controls.Add(this.rbRestore);
            this.gbOperation.Controls.Add(this.rbDeleteAll);
            this.gbOperation.Controls.Add(this.rbDeleteSelected);
            this.gbOperation.Location = new System.Drawing.Point(0, 26);
            this.gbOperation.Name = "gbOperation";
            this.gbOperation.Size = new System.Drawing.Size(491, 293);
            this.gbOperation.TabIndex = 2;
            this.gbOperation.TabStop = false;
            this.gbOperation.Text = "Select the operation";
            // 
            // rbRestore
            // 
            this.rbRestore.AutoSize = true;
            this.rbRestore.Location = new System.Drawing.Point(9, 80);
            this.rbRestore.Name = "rbRestore";
            this.rbRestore.Size = new System.Drawing.Size(203, 17);
            this.rbRestore.TabIndex = 2;
            this.rbRestore.Text = "Restore conversations history from a backup";
            this.rbRestore.UseVisualStyleBackColor = true;
            // 
            // rbDeleteAll
            // 
            this.rbDeleteAll.AutoSize = true;
            this.rbDeleteAll.Location = new System.Drawing.Point(9, 52);
            this.rbDeleteAll.Name = "rbDeleteAll";
            this.rbDeleteAll.Size = new System.Drawing.Size(203, 17);
            this.rbDeleteAll.TabIndex = 1;
            this.rbDeleteAll.Text = "Delete conversations history for all contacts";
            this.rbDeleteAll.UseVisualStyleBackColor = true;
            // 
            // rbDeleteSelected
            // 
            this.rbDeleteSelected.AutoSize = true;
            this.rbDeleteSelected.Checked = true;
            this.rbDeleteSelected.Location = new System.Drawing.Point(9, 24);
            this.rbDeleteSelected.Name = "rbDeleteSelected";
            this.rbDeleteSelected.Size = new System.Drawing.Size(203, 17);
            this.rbDeleteSelected.TabIndex = 0;
            this.rbDeleteSelected.TabStop = true;
            this.rbDeleteSelected.Text = "Delete conversations history for selected contacts";
            this.rbDeleteSelected.UseVisualStyleBackColor = true;
            // 
            // UCSelectOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbOperation);
            this.Controls.Add(this.cbSkypeAccounts);
            this.Controls.Add(this.lblSelectSkypeAccount);
            this.Name = "UCSelectOperation";
            this.Size = new System.Drawing.Size(494, 322);
            this.gbOperation.ResumeLayout(false);
            this.gbOperation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectSkypeAccount;
        private System.Windows.Forms.ComboBox cbSkypeAccounts;
        private System.Windows.Forms.GroupBox gbOperation;
        private System.Windows.Forms.RadioButton rbRestore;
        private System.Windows.Forms.RadioButton rbDeleteAll;
        private System.Windows.Forms.RadioButton rbDeleteSelected;
    }
}
