namespace AVL_Plus
{
    partial class frmOpenFile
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
            this.lblDialog = new System.Windows.Forms.Label();
            this.btnOpenHistoryFile = new System.Windows.Forms.Button();
            this.btnOpenSummaryFile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDialog
            // 
            this.lblDialog.AutoSize = true;
            this.lblDialog.Location = new System.Drawing.Point(13, 13);
            this.lblDialog.Name = "lblDialog";
            this.lblDialog.Size = new System.Drawing.Size(47, 13);
            this.lblDialog.TabIndex = 0;
            this.lblDialog.Text = "lblDialog";
            // 
            // btnOpenHistoryFile
            // 
            this.btnOpenHistoryFile.Location = new System.Drawing.Point(165, 15);
            this.btnOpenHistoryFile.Name = "btnOpenHistoryFile";
            this.btnOpenHistoryFile.Size = new System.Drawing.Size(151, 23);
            this.btnOpenHistoryFile.TabIndex = 1;
            this.btnOpenHistoryFile.Text = " Abir Historial de Itinerarios";
            this.btnOpenHistoryFile.UseVisualStyleBackColor = true;
            this.btnOpenHistoryFile.Click += new System.EventHandler(this.btnOpenHistoryFile_Click);
            // 
            // btnOpenSummaryFile
            // 
            this.btnOpenSummaryFile.Location = new System.Drawing.Point(165, 44);
            this.btnOpenSummaryFile.Name = "btnOpenSummaryFile";
            this.btnOpenSummaryFile.Size = new System.Drawing.Size(151, 23);
            this.btnOpenSummaryFile.TabIndex = 2;
            this.btnOpenSummaryFile.Text = "Abrir Resumen Estadístico";
            this.btnOpenSummaryFile.UseVisualStyleBackColor = true;
            this.btnOpenSummaryFile.Click += new System.EventHandler(this.btnOpenSummaryFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(151, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOpenFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(327, 108);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpenSummaryFile);
            this.Controls.Add(this.btnOpenHistoryFile);
            this.Controls.Add(this.lblDialog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmOpenFile";
            this.ShowInTaskbar = false;
            this.Text = "Proceso terminado";
            this.Load += new System.EventHandler(this.frmOpenFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblDialog;
        public System.Windows.Forms.Button btnOpenSummaryFile;
        public System.Windows.Forms.Button btnOpenHistoryFile;
        private System.Windows.Forms.Button btnCancel;
    }
}
