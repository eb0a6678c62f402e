namespace AVL_Plus
{
    partial class frmColsConfig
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
            this.lblColsIt = new System.Windows.Forms.Label();
            this.dgColsConfigIt = new System.Windows.Forms.DataGridView();
            this.colItOriginal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItInclude = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colItAltName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblColsPoints = new System.Windows.Forms.Label();
            this.dgColsConfigPoints = new System.Windows.Forms.DataGridView();
            this.colPointsOriginal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPointsInclude = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPointsAltName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgColsConfigIt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgColsConfigPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColsIt
            // 
            this.lblColsIt.AutoSize = true;
            this.lblColsIt.Location = new System.Drawing.Point(12, 9);
            this.lblColsIt.Name = "lblColsIt";
            this.lblColsIt.Size = new System.Drawing.Size(125, 13);
            this.lblColsIt.TabIndex = 0;
            this.lblColsIt.Text = "Columnas del itinerario";
            // 
            // dgColsConfigIt
            // 
            this.dgColsConfigIt.AllowUserToAddRows = false;
            this.dgColsConfigIt.AllowUserToDeleteRows = false;
            this.dgColsConfigIt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgColsConfigIt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItOriginal,
            this.colItInclude,
            this.colItAltName});
            this.dgColsConfigIt.Location = new System.Drawing.Point(12, 25);
            this.dgColsConfigIt.Name = "dgColsConfigIt";
            this.dgColsConfigIt.RowHeadersVisible = false;
            this.dgColsConfigIt.Size = new System.Drawing.Size(372, 420);
            this.dgColsConfigIt.TabIndex = 1;
            // 
            // colItOriginal
            // 
            this.colItOriginal.HeaderText = "Columna";
            this.colItOriginal.Name = "colItOriginal";
            this.colItOriginal.ReadOnly = true;
            this.colItOriginal.Width = 130;
            // 
            // colItInclude
            // 
            this.colItInclude.HeaderText = "Incluir";
            this.colItInclude.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.colItInclude.Name = "colItInclude";
            this.colItInclude.Width = 50;
            // 
            // colItAltName
            // 
            this.colItAltName.HeaderText = "Nombre alternativo";
            this.colItAltName.Name = "colItAltName";
            this.colItAltName.Width = 170;
            // 
            // lblColsPoints
            // 
            this.lblColsPoints.AutoSize = true;
            this.lblColsPoints.Location = new System.Drawing.Point(400, 9);
            this.lblColsPoints.Name = "lblColsPoints";
            this.lblColsPoints.Size = new System.Drawing.Size(195, 13);
            this.lblColsPoints.TabIndex = 2;
            this.lblColsPoints.Text = "Columnas de los puntos del itinerario";
            // 
            // dgColsConfigPoints
            // 
            this.dgColsConfigPoints.AllowUserToAddRows = false;
            this.dgColsConfigPoints.AllowUserToDeleteRows = false;
            this.dgColsConfigPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgColsConfigPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPointsOriginal,
            this.colPointsInclude,
            this.colPointsAltName});
            this.dgColsConfigPoints.Location = new System.Drawing.Point(400, 25);
            this.dgColsConfigPoints.Name = "dgColsConfigPoints";
            this.dgColsConfigPoints.RowHeadersVisible = false;
            this.dgColsConfigPoints.Size = new System.Drawing.Size(372, 420);
            this.dgColsConfigPoints.TabIndex = 3;
            // 
            // colPointsOriginal
            // 
            this.colPointsOriginal.HeaderText = "Columna";
            this.colPointsOriginal.Name = "colPointsOriginal";
            this.colPointsOriginal.ReadOnly = true;
            this.colPointsOriginal.Width = 130;
            // 
            // colPointsInclude
            // 
            this.colPointsInclude.HeaderText = "Incluir";
            this.colPointsInclude.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.colPointsInclude.Name = "colPointsInclude";
            this.colPointsInclude.Width = 50;
            // 
            // colPointsAltName
            // 
            this.colPointsAltName.HeaderText = "Nombre alternativo";
            this.colPointsAltName.Name = "colPointsAltName";
            this.colPointsAltName.Width = 170;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(616, 455);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Aceptar";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(697, 455);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmColsConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 490);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgColsConfigPoints);
            this.Controls.Add(this.lblColsPoints);
            this.Controls.Add(this.dgColsConfigIt);
            this.Controls.Add(this.lblColsIt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColsConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuración de columnas";
            ((System.ComponentModel.ISupportInitialize)(this.dgColsConfigIt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgColsConfigPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblColsIt;
        public System.Windows.Forms.DataGridView dgColsConfigIt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItOriginal;
        private System.Windows.Forms.DataGridViewComboBoxColumn colItInclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItAltName;
        private System.Windows.Forms.Label lblColsPoints;
        public System.Windows.Forms.DataGridView dgColsConfigPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPointsOriginal;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPointsInclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPointsAltName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
