namespace AVL_Plus
{
    partial class frmStdDoc02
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStdDoc02));
            this.label4 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRunCSV = new System.Windows.Forms.Button();
            this.btnRunAccess = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.minOff = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.time_panel = new System.Windows.Forms.Panel();
            this.gboxFileSplit = new System.Windows.Forms.GroupBox();
            this.chkRewrite = new System.Windows.Forms.CheckBox();
            this.rbNoSplit = new System.Windows.Forms.RadioButton();
            this.rbSplitByFleet = new System.Windows.Forms.RadioButton();
            this.gboxSelectFleet = new System.Windows.Forms.GroupBox();
            this.chkboxTodos = new System.Windows.Forms.CheckBox();
            this.chklistMovilesOrFleets = new System.Windows.Forms.CheckedListBox();
            this.btnRunPDF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.minOff)).BeginInit();
            this.time_panel.SuspendLayout();
            this.gboxFileSplit.SuspendLayout();
            this.gboxSelectFleet.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Grupo";
            // 
            // cmbGroup
            // 
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(22, 25);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(181, 21);
            this.cmbGroup.TabIndex = 10;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Location = new System.Drawing.Point(636, 52);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(276, 71);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRunCSV
            // 
            this.btnRunCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnRunCSV.Image")));
            this.btnRunCSV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunCSV.Location = new System.Drawing.Point(16, 52);
            this.btnRunCSV.Name = "btnRunCSV";
            this.btnRunCSV.Size = new System.Drawing.Size(88, 71);
            this.btnRunCSV.TabIndex = 0;
            this.btnRunCSV.Text = "Archivo de texto de Excel";
            this.btnRunCSV.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunCSV.UseVisualStyleBackColor = true;
            this.btnRunCSV.Click += new System.EventHandler(this.btnRunCSV_Click);
            // 
            // btnRunAccess
            // 
            this.btnRunAccess.Image = ((System.Drawing.Image)(resources.GetObject("btnRunAccess.Image")));
            this.btnRunAccess.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunAccess.Location = new System.Drawing.Point(204, 52);
            this.btnRunAccess.Name = "btnRunAccess";
            this.btnRunAccess.Size = new System.Drawing.Size(88, 71);
            this.btnRunAccess.TabIndex = 1;
            this.btnRunAccess.Text = "Base de datos de Access";
            this.btnRunAccess.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunAccess.UseVisualStyleBackColor = true;
            this.btnRunAccess.Click += new System.EventHandler(this.btnRunAccess_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(2, 129);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(501, 192);
            this.txtLog.TabIndex = 15;
            // 
            // minOff
            // 
            this.minOff.Location = new System.Drawing.Point(128, 3);
            this.minOff.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.minOff.Name = "minOff";
            this.minOff.Size = new System.Drawing.Size(62, 20);
            this.minOff.TabIndex = 0;
            this.minOff.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Minutos sin conexión";
            // 
            // time_panel
            // 
            this.time_panel.Controls.Add(this.label1);
            this.time_panel.Controls.Add(this.minOff);
            this.time_panel.Location = new System.Drawing.Point(14, 7);
            this.time_panel.Name = "time_panel";
            this.time_panel.Size = new System.Drawing.Size(200, 30);
            this.time_panel.TabIndex = 18;
            // 
            // gboxFileSplit
            // 
            this.gboxFileSplit.Controls.Add(this.chkRewrite);
            this.gboxFileSplit.Controls.Add(this.rbNoSplit);
            this.gboxFileSplit.Controls.Add(this.rbSplitByFleet);
            this.gboxFileSplit.Location = new System.Drawing.Point(295, 54);
            this.gboxFileSplit.Name = "gboxFileSplit";
            this.gboxFileSplit.Size = new System.Drawing.Size(148, 69);
            this.gboxFileSplit.TabIndex = 19;
            this.gboxFileSplit.TabStop = false;
            this.gboxFileSplit.Text = "Dividir en varios archivos";
            // 
            // chkRewrite
            // 
            this.chkRewrite.AutoSize = true;
            this.chkRewrite.Location = new System.Drawing.Point(6, 47);
            this.chkRewrite.Name = "chkRewrite";
            this.chkRewrite.Size = new System.Drawing.Size(124, 17);
            this.chkRewrite.TabIndex = 4;
            this.chkRewrite.Text = "Sobrescribir archivos";
            this.chkRewrite.UseVisualStyleBackColor = true;
            // 
            // rbNoSplit
            // 
            this.rbNoSplit.AutoSize = true;
            this.rbNoSplit.Location = new System.Drawing.Point(75, 21);
            this.rbNoSplit.Name = "rbNoSplit";
            this.rbNoSplit.Size = new System.Drawing.Size(67, 17);
            this.rbNoSplit.TabIndex = 3;
            this.rbNoSplit.Text = "no dividir";
            this.rbNoSplit.UseVisualStyleBackColor = true;
            // 
            // rbSplitByFleet
            // 
            this.rbSplitByFleet.AutoSize = true;
            this.rbSplitByFleet.Checked = true;
            this.rbSplitByFleet.Location = new System.Drawing.Point(6, 21);
            this.rbSplitByFleet.Name = "rbSplitByFleet";
            this.rbSplitByFleet.Size = new System.Drawing.Size(63, 17);
            this.rbSplitByFleet.TabIndex = 0;
            this.rbSplitByFleet.TabStop = true;
            this.rbSplitByFleet.Text = "por flota";
            this.rbSplitByFleet.UseVisualStyleBackColor = true;
            // 
            // gboxSelectFleet
            // 
            this.gboxSelectFleet.Controls.Add(this.chkboxTodos);
            this.gboxSelectFleet.Controls.Add(this.chklistMovilesOrFleets);
            this.gboxSelectFleet.Location = new System.Drawing.Point(449, 5);
            this.gboxSelectFleet.Name = "gboxSelectFleet";
            this.gboxSelectFleet.Size = new System.Drawing.Size(181, 121);
            this.gboxSelectFleet.TabIndex = 20;
            this.gboxSelectFleet.TabStop = false;
            this.gboxSelectFleet.Text = "Selección de flotas";
            // 
            // chkboxTodos
            // 
            this.chkboxTodos.AutoSize = true;
            this.chkboxTodos.Location = new System.Drawing.Point(9, 101);
            this.chkboxTodos.Name = "chkboxTodos";
            this.chkboxTodos.Size = new System.Drawing.Size(100, 17);
            this.chkboxTodos.TabIndex = 12;
            this.chkboxTodos.Text = "Todas las flotas";
            this.chkboxTodos.UseVisualStyleBackColor = true;
            this.chkboxTodos.CheckedChanged += new System.EventHandler(this.chkboxTodos_CheckedChanged);
            // 
            // chklistMovilesOrFleets
            // 
            this.chklistMovilesOrFleets.CheckOnClick = true;
            this.chklistMovilesOrFleets.ColumnWidth = 35;
            this.chklistMovilesOrFleets.FormattingEnabled = true;
            this.chklistMovilesOrFleets.HorizontalScrollbar = true;
            this.chklistMovilesOrFleets.Location = new System.Drawing.Point(8, 17);
            this.chklistMovilesOrFleets.Name = "chklistMovilesOrFleets";
            this.chklistMovilesOrFleets.Size = new System.Drawing.Size(163, 79);
            this.chklistMovilesOrFleets.TabIndex = 11;
            this.chklistMovilesOrFleets.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklistMovilesOrFleets_ItemCheck);
            // 
            // btnRunPDF
            // 
            this.btnRunPDF.Image = ((System.Drawing.Image)(resources.GetObject("btnRunPDF.Image")));
            this.btnRunPDF.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunPDF.Location = new System.Drawing.Point(110, 52);
            this.btnRunPDF.Name = "btnRunPDF";
            this.btnRunPDF.Size = new System.Drawing.Size(88, 71);
            this.btnRunPDF.TabIndex = 22;
            this.btnRunPDF.Text = "Archivo en formato PDF";
            this.btnRunPDF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunPDF.UseVisualStyleBackColor = true;
            this.btnRunPDF.Click += new System.EventHandler(this.btnRunPDF_Click);
            // 
            // frmStdDoc02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 323);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRunPDF);
            this.Controls.Add(this.gboxFileSplit);
            this.Controls.Add(this.gboxSelectFleet);
            this.Controls.Add(this.time_panel);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.btnRunCSV);
            this.Controls.Add(this.btnRunAccess);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbGroup);
            this.MinimumSize = new System.Drawing.Size(311, 361);
            this.Name = "frmStdDoc02";
            this.Text = "frmStdDoc02";
            this.Load += new System.EventHandler(this.frmStdDoc02_Load);
            ((System.ComponentModel.ISupportInitialize)(this.minOff)).EndInit();
            this.time_panel.ResumeLayout(false);
            this.time_panel.PerformLayout();
            this.gboxFileSplit.ResumeLayout(false);
            this.gboxFileSplit.PerformLayout();
            this.gboxSelectFleet.ResumeLayout(false);
            this.gboxSelectFleet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
