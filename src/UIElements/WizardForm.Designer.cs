namespace DeleteSkypeHistory.UIElements
{
    partial class WizardForm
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
            this.ucSelectOperation = new DeleteSkypeHistory.UIElements.UCSelectOperation();
            this.ucSelectContactsToDelete = new DeleteSkypeHistory.UIElements.UCSelectContactsToDelete();
            this.ucSelectBackup = new DeleteSkypeHistory.UIElements.UCSelectBackup();
            this.ucConfirmationDialog = new DeleteSkypeHistory.UIElements.UCConfirmationDialog();
            this.ucExecuteOperation = new DeleteSkypeHistory.UIElements.UCExecuteOperation();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucSelectOperation
            // 
            this.ucSelectOperation.Location = new System.Drawing.Point(12, 12);
            this.ucSelectOperation.Name = "ucSelectOperation";
            this.ucSelectOperation.TabIndex = 0;
            this.ucSelectOperation.Visible = false;
            // 
            // ucSelectContactsToDelete
            // 
            this.ucSelectContactsToDelete.Location = new System.Drawing.Point(12, 12);
            this.ucSelectContactsToDelete.Name = "ucSelectContactsToDelete";
            this.ucSelectContactsToDelete.TabIndex = 1;
            this.ucSelectContactsToDelete.Visible = false;
            // 
            // ucSelectBackup
            // 
            this.ucSelectBackup.Location = new System.Drawing.Point(12, 12);
            this.ucSelectBackup.Name = "ucSelectBackup";
            this.ucSelectBackup.TabIndex = 2;
            this.ucSelectBackup.Visible = false;
            // 
            // ucConfirmationDialog
            // 
            this.ucConfirmationDialog.Location = new System.Drawing.Point(12, 12);
            this.ucConfirmationDialog.Name = "ucConfirmationDialog";
            this.ucConfirmationDialog.TabIndex = 3;
            this.ucConfirmationDialog.Visible = false;
            // 
            // ucExecuteOperation
            // 
            this.ucExecuteOperation.Location = new System.Drawing.Point(12, 12);
            this.ucExecuteOperation.Name = "ucExecuteOperation";
            this.ucExecuteOperation.TabIndex = 4;
            this.ucExecuteOperation.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(269, 346);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(350, 346);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(431, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(518, 381);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.ucExecuteOperation);
            this.Controls.Add(this.ucConfirmationDialog);
            this.Controls.Add(this.ucSelectBackup);
            this.Controls.Add(this.ucSelectContactsToDelete);
            this.Controls.Add(this.ucSelectOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delete Skype History";
            this.ResumeLayout(false);

        }

        #endregion

        private UCSelectOperation ucSelectOperation;
        private UCSelectContactsToDelete ucSelectContactsToDelete;
        private UCSelectBackup ucSelectBackup;
        private UCConfirmationDialog ucConfirmationDialog;
        private UCExecuteOperation ucExecuteOperation;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
    }
}
