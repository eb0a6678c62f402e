namespace AVL_Plus {
    partial class frmStdDoc01 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.Label lblMobiles;
            this.splitcMain = new System.Windows.Forms.SplitContainer();
            this.splitcRight = new System.Windows.Forms.SplitContainer();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.txtLogTemp = new System.Windows.Forms.TextBox();
            this.panFechas = new System.Windows.Forms.Panel();
            this.dtpFechaFinal = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblRangoFechas = new System.Windows.Forms.Label();
            this.panMovilesSel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.chklistMovilesOrFleets = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.chkboxTodos = new System.Windows.Forms.CheckBox();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkboxNoClose = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkboxTimeZone = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnColConfig = new System.Windows.Forms.Button();
            this.chkboxStatSummary = new System.Windows.Forms.CheckBox();
            this.chkboxNoUserCancel = new System.Windows.Forms.CheckBox();
            this.chklistEvents = new System.Windows.Forms.CheckedListBox();
            this.chkboxAllEvents = new System.Windows.Forms.CheckBox();
            this.gboxFileSplit = new System.Windows.Forms.GroupBox();
            this.rbSplitByDay = new System.Windows.Forms.RadioButton();
            this.rbSplitByFleet = new System.Windows.Forms.RadioButton();
            this.rbNoSplit = new System.Windows.Forms.RadioButton();
            this.rbSplitByMonth = new System.Windows.Forms.RadioButton();
            this.btnRunAccess = new System.Windows.Forms.Button();
            this.btnRunCSV = new System.Windows.Forms.Button();
            this.chkRewrite = new System.Windows.Forms.CheckBox();
            this.btnRunPDF = new System.Windows.Forms.Button();
            this.btnRunKML = new System.Windows.Forms.Button();
            this.chkboxSumCont = new System.Windows.Forms.CheckBox();
            lblMobiles = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitcMain)).BeginInit();
            this.splitcMain.Panel1.SuspendLayout();
            this.splitcMain.Panel2.SuspendLayout();
            this.splitcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcRight)).BeginInit();
            this.splitcRight.Panel1.SuspendLayout();
            this.splitcRight.Panel2.SuspendLayout();
            this.splitcRight.SuspendLayout();
            this.panFechas.SuspendLayout();
            this.panMovilesSel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gboxFileSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMobiles
            // 
            lblMobiles.AutoSize = true;
            lblMobiles.Location = new System.Drawing.Point(344, 3);
            lblMobiles.Name = "lblMobiles";
            lblMobiles.Size = new System.Drawing.Size(60, 13);
            lblMobiles.TabIndex = 1;
            lblMobiles.Text = "Seleccionar";
            // 
            // splitcMain
            // 
            this.splitcMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitcMain.Location = new System.Drawing.Point(0, 0);
            this.splitcMain.Name = "splitcMain";
            // 
            // splitcMain.Panel1
            // 
            this.splitcMain.Panel1.Controls.Add(this.splitcRight);
            // 
            // splitcMain.Panel2
            // 
            this.splitcMain.Panel2.Controls.Add(this.panel1);
            this.splitcMain.Size = new System.Drawing.Size(944, 567);
            this.splitcMain.SplitterDistance = 299;
            this.splitcMain.TabIndex = 1;
            // 
            // splitcRight
            // 
            this.splitcRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitcRight.Location = new System.Drawing.Point(0, 0);
            this.splitcRight.Name = "splitcRight";
            this.splitcRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitcRight.Panel1
            // 
            this.splitcRight.Panel1.Controls.Add(this.txtLog);
            // 
            // splitcRight.Panel2
            // 
            this.splitcRight.Panel2.Controls.Add(this.txtLogTemp);
            this.splitcRight.Size = new System.Drawing.Size(299, 567);
            this.splitcRight.SplitterDistance = 251;
            this.splitcRight.TabIndex = 0;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(299, 251);
            this.txtLog.TabIndex = 0;
            // 
            // txtLogTemp
            // 
            this.txtLogTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogTemp.Location = new System.Drawing.Point(0, 0);
            this.txtLogTemp.Multiline = true;
            this.txtLogTemp.Name = "txtLogTemp";
            this.txtLogTemp.ReadOnly = true;
            this.txtLogTemp.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogTemp.Size = new System.Drawing.Size(299, 312);
            this.txtLogTemp.TabIndex = 0;
            // 
            // panFechas
            // 
            this.panFechas.Controls.Add(this.dtpFechaFinal);
            this.panFechas.Controls.Add(this.label2);
            this.panFechas.Controls.Add(this.label1);
            this.panFechas.Controls.Add(this.dtpFechaInicio);
            this.panFechas.Controls.Add(this.lblRangoFechas);
            this.panFechas.Location = new System.Drawing.Point(2, 3);
            this.panFechas.Name = "panFechas";
            this.panFechas.Size = new System.Drawing.Size(248, 75);
            this.panFechas.TabIndex = 2;
            // 
            // dtpFechaFinal
            // 
            this.dtpFechaFinal.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFechaFinal.Location = new System.Drawing.Point(113, 50);
            this.dtpFechaFinal.Name = "dtpFechaFinal";
            this.dtpFechaFinal.Size = new System.Drawing.Size(82, 20);
            this.dtpFechaFinal.TabIndex = 8;
            this.dtpFechaFinal.Value = new System.DateTime(2013, 9, 3, 22, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "a";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Días";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Location = new System.Drawing.Point(36, 24);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(159, 20);
            this.dtpFechaInicio.TabIndex = 4;
            // 
            // lblRangoFechas
            // 
            this.lblRangoFechas.AutoSize = true;
            this.lblRangoFechas.Location = new System.Drawing.Point(3, 3);
            this.lblRangoFechas.Name = "lblRangoFechas";
            this.lblRangoFechas.Size = new System.Drawing.Size(26, 13);
            this.lblRangoFechas.TabIndex = 5;
            this.lblRangoFechas.Text = "Días";
            // 
            // panMovilesSel
            // 
            this.panMovilesSel.Controls.Add(lblMobiles);
            this.panMovilesSel.Controls.Add(this.label3);
            this.panMovilesSel.Controls.Add(this.chklistMovilesOrFleets);
            this.panMovilesSel.Controls.Add(this.label4);
            this.panMovilesSel.Controls.Add(this.cmbGroup);
            this.panMovilesSel.Controls.Add(this.chkboxTodos);
            this.panMovilesSel.Location = new System.Drawing.Point(2, 84);
            this.panMovilesSel.Name = "panMovilesSel";
            this.panMovilesSel.Size = new System.Drawing.Size(248, 417);
            this.panMovilesSel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Selección de móviles";
            // 
            // chklistMovilesOrFleets
            // 
            this.chklistMovilesOrFleets.Location = new System.Drawing.Point(3, 44);
            this.chklistMovilesOrFleets.Name = "chklistMovilesOrFleets";
            this.chklistMovilesOrFleets.Size = new System.Drawing.Size(242, 349);
            this.chklistMovilesOrFleets.TabIndex = 1;
            this.chklistMovilesOrFleets.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklistMoviles_ItemCheck);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Grupo";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(75, 22);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(166, 21);
            this.cmbGroup.TabIndex = 51;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // chkboxTodos
            // 
            this.chkboxTodos.AutoSize = true;
            this.chkboxTodos.Location = new System.Drawing.Point(15, 48);
            this.chkboxTodos.Name = "chkboxTodos";
            this.chkboxTodos.Size = new System.Drawing.Size(87, 17);
            this.chkboxTodos.TabIndex = 2;
            this.chkboxTodos.Text = "Todos los móviles";
            this.chkboxTodos.UseVisualStyleBackColor = true;
            this.chkboxTodos.CheckedChanged += new System.EventHandler(this.chkboxTodos_CheckedChanged);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(946, 569);
            this.toolStripContainer1.Location = new System.Drawing.Point(3, 2);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(946, 569);
            this.toolStripContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkboxSumCont);
            this.panel1.Controls.Add(this.chkboxNoClose);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.chkboxTimeZone);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnColConfig);
            this.panel1.Controls.Add(this.chkboxStatSummary);
            this.panel1.Controls.Add(this.chkboxNoUserCancel);
            this.panel1.Controls.Add(this.chklistEvents);
            this.panel1.Controls.Add(this.chkboxAllEvents);
            this.panel1.Controls.Add(this.gboxFileSplit);
            this.panel1.Controls.Add(this.panFechas);
            this.panel1.Controls.Add(this.btnRunAccess);
            this.panel1.Controls.Add(this.btnRunCSV);
            this.panel1.Controls.Add(this.btnRunKML);
            this.panel1.Controls.Add(this.btnRunPDF);
            this.panel1.Controls.Add(this.panMovilesSel);
            this.panel1.Controls.Add(this.chkRewrite);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(641, 567);
            this.panel1.TabIndex = 0;
            // 
            // chkboxNoClose
            // 
            this.chkboxNoClose.AutoSize = true;
            this.chkboxNoClose.ForeColor = System.Drawing.Color.Red;
            this.chkboxNoClose.Location = new System.Drawing.Point(9, 124);
            this.chkboxNoClose.Name = "chkboxNoClose";
            this.chkboxNoClose.Size = new System.Drawing.Size(189, 17);
            this.chkboxNoClose.TabIndex = 50;
            this.chkboxNoClose.Text = "No contar viajes sin cierre de puerta";
            this.chkboxNoClose.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(259, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 39;
            this.label6.Text = "----";
            // 
            // chkboxTimeZone
            // 
            this.chkboxTimeZone.AutoSize = true;
            this.chkboxTimeZone.Location = new System.Drawing.Point(0, 101);
            this.chkboxTimeZone.Name = "chkboxTimeZone";
            this.chkboxTimeZone.Size = new System.Drawing.Size(99, 17);
            this.chkboxTimeZone.TabIndex = 49;
            this.chkboxTimeZone.Text = "Hora local/UTC";
            this.chkboxTimeZone.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(261, 27);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(118, 23);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnColConfig
            // 
            this.btnColConfig.Location = new System.Drawing.Point(261, 50);
            this.btnColConfig.Name = "btnColConfig";
            this.btnColConfig.Size = new System.Drawing.Size(118, 23);
            this.btnColConfig.TabIndex = 47;
            this.btnColConfig.Text = "Configurar columnas";
            this.btnColConfig.UseVisualStyleBackColor = true;
            this.btnColConfig.Visible = false;
            // 
            // chkboxStatSummary
            // 
            this.chkboxStatSummary.AutoSize = true;
            this.chkboxStatSummary.Location = new System.Drawing.Point(116, 4);
            this.chkboxStatSummary.Name = "chkboxStatSummary";
            this.chkboxStatSummary.Size = new System.Drawing.Size(139, 17);
            this.chkboxStatSummary.TabIndex = 46;
            this.chkboxStatSummary.Text = "Generar estadísticas";
            this.chkboxStatSummary.UseVisualStyleBackColor = true;
            // 
            // chkboxNoUserCancel
            // 
            this.chkboxNoUserCancel.AutoSize = true;
            this.chkboxNoUserCancel.ForeColor = System.Drawing.Color.Red;
            this.chkboxNoUserCancel.Location = new System.Drawing.Point(9, 139);
            this.chkboxNoUserCancel.Name = "chkboxNoUserCancel";
            this.chkboxNoUserCancel.Size = new System.Drawing.Size(245, 17);
            this.chkboxNoUserCancel.TabIndex = 45;
            this.chkboxNoUserCancel.Text = "No contar viajes sin cierre por cancelación de usuario";
            this.chkboxNoUserCancel.UseVisualStyleBackColor = true;
            // 
            // chklistEvents
            // 
            this.chklistEvents.Location = new System.Drawing.Point(3, 184);
            this.chklistEvents.Name = "chklistEvents";
            this.chklistEvents.Size = new System.Drawing.Size(236, 334);
            this.chklistEvents.TabIndex = 42;
            // 
            // chkboxAllEvents
            // 
            this.chkboxAllEvents.AutoSize = true;
            this.chkboxAllEvents.Location = new System.Drawing.Point(6, 161);
            this.chkboxAllEvents.Name = "chkboxAllEvents";
            this.chkboxAllEvents.Size = new System.Drawing.Size(121, 17);
            this.chkboxAllEvents.TabIndex = 41;
            this.chkboxAllEvents.Text = "Todos los eventos";
            this.chkboxAllEvents.UseVisualStyleBackColor = true;
            this.chkboxAllEvents.CheckedChanged += new System.EventHandler(this.chkboxAllEvents_CheckedChanged);
            // 
            // gboxFileSplit
            // 
            this.gboxFileSplit.Controls.Add(this.rbSplitByDay);
            this.gboxFileSplit.Controls.Add(this.rbSplitByFleet);
            this.gboxFileSplit.Controls.Add(this.rbNoSplit);
            this.gboxFileSplit.Controls.Add(this.rbSplitByMonth);
            this.gboxFileSplit.Location = new System.Drawing.Point(2, 500);
            this.gboxFileSplit.Name = "gboxFileSplit";
            this.gboxFileSplit.Size = new System.Drawing.Size(248, 65);
            this.gboxFileSplit.TabIndex = 40;
            this.gboxFileSplit.TabStop = false;
            this.gboxFileSplit.Text = "División de archivos";
            // 
            // rbSplitByDay
            // 
            this.rbSplitByDay.AutoSize = true;
            this.rbSplitByDay.Checked = true;
            this.rbSplitByDay.Location = new System.Drawing.Point(12, 42);
            this.rbSplitByDay.Name = "rbSplitByDay";
            this.rbSplitByDay.Size = new System.Drawing.Size(79, 17);
            this.rbSplitByDay.TabIndex = 45;
            this.rbSplitByDay.TabStop = true;
            this.rbSplitByDay.Text = "Por día (UTC)";
            this.rbSplitByDay.UseVisualStyleBackColor = true;
            // 
            // rbSplitByFleet
            // 
            this.rbSplitByFleet.AutoSize = true;
            this.rbSplitByFleet.Location = new System.Drawing.Point(111, 42);
            this.rbSplitByFleet.Name = "rbSplitByFleet";
            this.rbSplitByFleet.Size = new System.Drawing.Size(75, 17);
            this.rbSplitByFleet.TabIndex = 44;
            this.rbSplitByFleet.Text = "Por flota/s";
            this.rbSplitByFleet.UseVisualStyleBackColor = true;
            // 
            // rbNoSplit
            // 
            this.rbNoSplit.AutoSize = true;
            this.rbNoSplit.Location = new System.Drawing.Point(111, 19);
            this.rbNoSplit.Name = "rbNoSplit";
            this.rbNoSplit.Size = new System.Drawing.Size(126, 17);
            this.rbNoSplit.TabIndex = 43;
            this.rbNoSplit.Text = "Unico archivo resultado";
            this.rbNoSplit.UseVisualStyleBackColor = true;
            // 
            // rbSplitByMonth
            // 
            this.rbSplitByMonth.AutoSize = true;
            this.rbSplitByMonth.Location = new System.Drawing.Point(12, 19);
            this.rbSplitByMonth.Name = "rbSplitByMonth";
            this.rbSplitByMonth.Size = new System.Drawing.Size(90, 17);
            this.rbSplitByMonth.TabIndex = 0;
            this.rbSplitByMonth.Text = "Por mes (UTC)";
            this.rbSplitByMonth.UseVisualStyleBackColor = true;
            // 
            // btnRunAccess
            // 
            this.btnRunAccess.Location = new System.Drawing.Point(369, 50);
            this.btnRunAccess.Name = "btnRunAccess";
            this.btnRunAccess.Size = new System.Drawing.Size(118, 23);
            this.btnRunAccess.TabIndex = 39;
            this.btnRunAccess.Text = "Generar Access";
            this.btnRunAccess.UseVisualStyleBackColor = true;
            this.btnRunAccess.Visible = false;
            this.btnRunAccess.Click += new System.EventHandler(this.btnRunAccess_Click);
            // 
            // btnRunCSV
            // 
            this.btnRunCSV.Location = new System.Drawing.Point(369, 4);
            this.btnRunCSV.Name = "btnRunCSV";
            this.btnRunCSV.Size = new System.Drawing.Size(118, 23);
            this.btnRunCSV.TabIndex = 38;
            this.btnRunCSV.Text = "Generar CSV";
            this.btnRunCSV.UseVisualStyleBackColor = true;
            this.btnRunCSV.Click += new System.EventHandler(this.btnRunCSV_Click);
            // 
            // chkRewrite
            // 
            this.chkRewrite.Location = new System.Drawing.Point(146, 62);
            this.chkRewrite.Name = "chkRewrite";
            this.chkRewrite.Size = new System.Drawing.Size(86, 19);
            this.chkRewrite.TabIndex = 43;
            this.chkRewrite.Text = "Reemplazar";
            this.chkRewrite.UseVisualStyleBackColor = true;
            // 
            // btnRunPDF
            // 
            this.btnRunPDF.Location = new System.Drawing.Point(369, 27);
            this.btnRunPDF.Name = "btnRunPDF";
            this.btnRunPDF.Size = new System.Drawing.Size(118, 23);
            this.btnRunPDF.TabIndex = 37;
            this.btnRunPDF.Text = "Generar PDF";
            this.btnRunPDF.UseVisualStyleBackColor = true;
            this.btnRunPDF.Click += new System.EventHandler(this.runPDF_Click);
            // 
            // btnRunKML
            // 
            this.btnRunKML.Location = new System.Drawing.Point(369, 73);
            this.btnRunKML.Name = "btnRunKML";
            this.btnRunKML.Size = new System.Drawing.Size(118, 23);
            this.btnRunKML.TabIndex = 36;
            this.btnRunKML.Text = "Generar KML";
            this.btnRunKML.UseVisualStyleBackColor = true;
            this.btnRunKML.Click += new System.EventHandler(this.runKML_Click);
            // 
            // chkboxSumCont
            // 
            this.chkboxSumCont.AutoSize = true;
            this.chkboxSumCont.Location = new System.Drawing.Point(12, 78);
            this.chkboxSumCont.Name = "chkboxSumCont";
            this.chkboxSumCont.Size = new System.Drawing.Size(128, 17);
            this.chkboxSumCont.TabIndex = 44;
            this.chkboxSumCont.Text = "Sumar valores de c/u";
            this.chkboxSumCont.UseVisualStyleBackColor = true;
            // 
            // frmStdDoc01
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(944, 567);
            this.Controls.Add(this.splitcMain);
            this.Icon = global::AVL_Plus.Properties.Resources.mars_ico;
            this.MinimumSize = new System.Drawing.Size(750, 300);
            this.Name = "frmStdDoc01";
            this.Text = "Recorridos";
            this.Load += new System.EventHandler(this.frmStdDoc01_Load);
            this.splitcMain.Panel1.ResumeLayout(false);
            this.splitcMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitcMain)).EndInit();
            this.splitcMain.ResumeLayout(false);
            this.splitcRight.Panel1.ResumeLayout(false);
            this.splitcRight.Panel1.PerformLayout();
            this.splitcRight.Panel2.ResumeLayout(false);
            this.splitcRight.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcRight)).EndInit();
            this.splitcRight.ResumeLayout(false);
            this.panFechas.ResumeLayout(false);
            this.panFechas.PerformLayout();
            this.panMovilesSel.ResumeLayout(false);
            this.panMovilesSel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gboxFileSplit.ResumeLayout(false);
            this.gboxFileSplit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitcMain;
        private System.Windows.Forms.DateTimePicker dtpFechaFinal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label lblRangoFechas;
        private System.Windows.Forms.Panel panFechas;
        private System.Windows.Forms.Panel panMovilesSel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox chklistMovilesOrFleets;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.CheckBox chkboxTodos;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitcRight;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btnRunAccess;
        private System.Windows.Forms.Button btnRunCSV;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkboxNoClose;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkboxTimeZone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnColConfig;
        private System.Windows.Forms.CheckBox chkboxStatSummary;
        private System.Windows.Forms.CheckBox chkboxNoUserCancel;
        private System.Windows.Forms.CheckedListBox chklistEvents;
        private System.Windows.Forms.CheckBox chkboxAllEvents;
        private System.Windows.Forms.TextBox txtLogTemp;
        private System.Windows.Forms.GroupBox gboxFileSplit;
        private System.Windows.Forms.RadioButton rbSplitByDay;
        private System.Windows.Forms.RadioButton rbSplitByFleet;
        private System.Windows.Forms.RadioButton rbNoSplit;
        private System.Windows.Forms.RadioButton rbSplitByMonth;
        private System.Windows.Forms.CheckBox chkRewrite;
        private System.Windows.Forms.Button btnRunPDF;
        private System.Windows.Forms.Button btnRunKML;
        private System.Windows.Forms.CheckBox chkboxSumCont;
    }
}
