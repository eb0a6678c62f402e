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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStdDoc01));
            this.splitcMain = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkboxSumCont = new System.Windows.Forms.CheckBox();
            this.chklistEvents = new System.Windows.Forms.CheckedListBox();
            this.chkboxAllEvents = new System.Windows.Forms.CheckBox();
            this.chkboxNoUserCancel = new System.Windows.Forms.CheckBox();
            this.chkboxStatSummary = new System.Windows.Forms.CheckBox();
            this.btnColConfig = new System.Windows.Forms.Button();
            this.chkboxTimeZone = new System.Windows.Forms.CheckBox();
            this.chkboxNoClose = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panMovilesSel = new System.Windows.Forms.Panel();
            this.chkboxTodos = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.chklistMovilesOrFleets = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panFechas = new System.Windows.Forms.Panel();
            this.lblRangoFechas = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFechaFinal = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.splitcRight = new System.Windows.Forms.SplitContainer();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRunAccess = new System.Windows.Forms.Button();
            this.btnRunKML = new System.Windows.Forms.Button();
            this.gboxFileSplit = new System.Windows.Forms.GroupBox();
            this.chkRewrite = new System.Windows.Forms.CheckBox();
            this.rbNoSplit = new System.Windows.Forms.RadioButton();
            this.rbSplitByMonth = new System.Windows.Forms.RadioButton();
            this.rbSplitByDay = new System.Windows.Forms.RadioButton();
            this.rbSplitByFleet = new System.Windows.Forms.RadioButton();
            this.btnRunPDF = new System.Windows.Forms.Button();
            this.btnRunCSV = new System.Windows.Forms.Button();
            this.txtLogTemp = new System.Windows.Forms.TextBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitcMain.Panel1.SuspendLayout();
            this.splitcMain.Panel2.SuspendLayout();
            this.splitcMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panMovilesSel.SuspendLayout();
            this.panFechas.SuspendLayout();
            this.splitcRight.Panel1.SuspendLayout();
            this.splitcRight.Panel2.SuspendLayout();
            this.splitcRight.SuspendLayout();
            this.gboxFileSplit.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitcMain
            // 
            this.splitcMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitcMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitcMain.Location = new System.Drawing.Point(0, 0);
            this.splitcMain.Name = "splitcMain";
            // 
            // splitcMain.Panel1
            // 
            this.splitcMain.Panel1.AutoScroll = true;
            this.splitcMain.Panel1.Controls.Add(this.panel1);
            this.splitcMain.Panel1.Controls.Add(this.panMovilesSel);
            this.splitcMain.Panel1.Controls.Add(this.panFechas);
            this.splitcMain.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitcMain_Panel1_Paint);
            // 
            // splitcMain.Panel2
            // 
            this.splitcMain.Panel2.AutoScroll = true;
            this.splitcMain.Panel2.Controls.Add(this.splitcRight);
            this.splitcMain.Size = new System.Drawing.Size(875, 619);
            this.splitcMain.SplitterDistance = 192;
            this.splitcMain.TabIndex = 0;
            this.splitcMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.chkboxSumCont);
            this.panel1.Controls.Add(this.chklistEvents);
            this.panel1.Controls.Add(this.chkboxAllEvents);
            this.panel1.Controls.Add(this.chkboxNoUserCancel);
            this.panel1.Controls.Add(this.chkboxStatSummary);
            this.panel1.Controls.Add(this.btnColConfig);
            this.panel1.Controls.Add(this.chkboxTimeZone);
            this.panel1.Controls.Add(this.chkboxNoClose);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(0, 414);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 204);
            this.panel1.TabIndex = 9;
            // 
            // chkboxSumCont
            // 
            this.chkboxSumCont.AutoSize = true;
            this.chkboxSumCont.Location = new System.Drawing.Point(11, 190);
            this.chkboxSumCont.Name = "chkboxSumCont";
            this.chkboxSumCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkboxSumCont.Size = new System.Drawing.Size(154, 17);
            this.chkboxSumCont.TabIndex = 18;
            this.chkboxSumCont.Text = "Generar valores totalizados";
            this.chkboxSumCont.UseVisualStyleBackColor = true;
            // 
            // chklistEvents
            // 
            this.chklistEvents.CheckOnClick = true;
            this.chklistEvents.ColumnWidth = 35;
            this.chklistEvents.FormattingEnabled = true;
            this.chklistEvents.HorizontalScrollbar = true;
            this.chklistEvents.Location = new System.Drawing.Point(11, 184);
            this.chklistEvents.Name = "chklistEvents";
            this.chklistEvents.Size = new System.Drawing.Size(163, 109);
            this.chklistEvents.TabIndex = 17;
            this.chklistEvents.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklistEvents_ItemCheck);
            // 
            // chkboxAllEvents
            // 
            this.chkboxAllEvents.AutoSize = true;
            this.chkboxAllEvents.Location = new System.Drawing.Point(11, 167);
            this.chkboxAllEvents.Name = "chkboxAllEvents";
            this.chkboxAllEvents.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkboxAllEvents.Size = new System.Drawing.Size(113, 17);
            this.chkboxAllEvents.TabIndex = 16;
            this.chkboxAllEvents.Text = "Todos los eventos";
            this.chkboxAllEvents.UseVisualStyleBackColor = true;
            this.chkboxAllEvents.CheckedChanged += new System.EventHandler(this.chkboxAllEvents_CheckedChanged);
            // 
            // chkboxNoUserCancel
            // 
            this.chkboxNoUserCancel.Location = new System.Drawing.Point(11, 79);
            this.chkboxNoUserCancel.Name = "chkboxNoUserCancel";
            this.chkboxNoUserCancel.Size = new System.Drawing.Size(161, 37);
            this.chkboxNoUserCancel.TabIndex = 15;
            this.chkboxNoUserCancel.Text = "No incluir itenerarios cancelados por el usuario";
            this.chkboxNoUserCancel.UseVisualStyleBackColor = true;
            this.chkboxNoUserCancel.CheckedChanged += new System.EventHandler(this.chkboxNoUserCancel_CheckedChanged);
            // 
            // chkboxStatSummary
            // 
            this.chkboxStatSummary.AutoSize = true;
            this.chkboxStatSummary.Location = new System.Drawing.Point(11, 119);
            this.chkboxStatSummary.Name = "chkboxStatSummary";
            this.chkboxStatSummary.Size = new System.Drawing.Size(162, 17);
            this.chkboxStatSummary.TabIndex = 14;
            this.chkboxStatSummary.Text = "Generar resumen estadístico";
            this.chkboxStatSummary.UseVisualStyleBackColor = true;
            this.chkboxStatSummary.CheckedChanged += new System.EventHandler(this.chkboxStatSummary_CheckedChanged);
            // 
            // btnColConfig
            // 
            this.btnColConfig.Location = new System.Drawing.Point(11, 142);
            this.btnColConfig.Name = "btnColConfig";
            this.btnColConfig.Size = new System.Drawing.Size(163, 23);
            this.btnColConfig.TabIndex = 13;
            this.btnColConfig.Text = "Configurar columnas";
            this.btnColConfig.UseVisualStyleBackColor = true;
            this.btnColConfig.Click += new System.EventHandler(this.btnColConfig_Click);
            // 
            // chkboxTimeZone
            // 
            this.chkboxTimeZone.AutoSize = true;
            this.chkboxTimeZone.Location = new System.Drawing.Point(11, 29);
            this.chkboxTimeZone.Name = "chkboxTimeZone";
            this.chkboxTimeZone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkboxTimeZone.Size = new System.Drawing.Size(111, 17);
            this.chkboxTimeZone.TabIndex = 12;
            this.chkboxTimeZone.Text = "Zona horaria local";
            this.chkboxTimeZone.UseVisualStyleBackColor = true;
            this.chkboxTimeZone.CheckedChanged += new System.EventHandler(this.chkboxTimeZone_CheckedChanged);
            // 
            // chkboxNoClose
            // 
            this.chkboxNoClose.AutoSize = true;
            this.chkboxNoClose.Location = new System.Drawing.Point(11, 59);
            this.chkboxNoClose.Name = "chkboxNoClose";
            this.chkboxNoClose.Size = new System.Drawing.Size(161, 17);
            this.chkboxNoClose.TabIndex = 11;
            this.chkboxNoClose.Text = "No incluir itenerarios abiertos";
            this.chkboxNoClose.UseVisualStyleBackColor = true;
            this.chkboxNoClose.CheckedChanged += new System.EventHandler(this.chkboxNoClose_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(3);
            this.label6.Size = new System.Drawing.Size(190, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Otras opciones y filtros";
            // 
            // panMovilesSel
            // 
            this.panMovilesSel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panMovilesSel.Controls.Add(this.chkboxTodos);
            this.panMovilesSel.Controls.Add(this.label4);
            this.panMovilesSel.Controls.Add(this.cmbGroup);
            this.panMovilesSel.Controls.Add(this.chklistMovilesOrFleets);
            this.panMovilesSel.Controls.Add(this.label3);
            this.panMovilesSel.Location = new System.Drawing.Point(0, 138);
            this.panMovilesSel.Name = "panMovilesSel";
            this.panMovilesSel.Size = new System.Drawing.Size(189, 276);
            this.panMovilesSel.TabIndex = 7;
            // 
            // chkboxTodos
            // 
            this.chkboxTodos.AutoSize = true;
            this.chkboxTodos.Location = new System.Drawing.Point(15, 247);
            this.chkboxTodos.Name = "chkboxTodos";
            this.chkboxTodos.Size = new System.Drawing.Size(110, 17);
            this.chkboxTodos.TabIndex = 10;
            this.chkboxTodos.Text = "Todos los móviles";
            this.chkboxTodos.UseVisualStyleBackColor = true;
            this.chkboxTodos.CheckedChanged += new System.EventHandler(this.chkboxTodos_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Grupo";
            // 
            // cmbGroup
            // 
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(11, 47);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(163, 21);
            this.cmbGroup.TabIndex = 8;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // chklistMovilesOrFleets
            // 
            this.chklistMovilesOrFleets.CheckOnClick = true;
            this.chklistMovilesOrFleets.ColumnWidth = 35;
            this.chklistMovilesOrFleets.FormattingEnabled = true;
            this.chklistMovilesOrFleets.HorizontalScrollbar = true;
            this.chklistMovilesOrFleets.Location = new System.Drawing.Point(11, 74);
            this.chklistMovilesOrFleets.Name = "chklistMovilesOrFleets";
            this.chklistMovilesOrFleets.Size = new System.Drawing.Size(163, 169);
            this.chklistMovilesOrFleets.TabIndex = 7;
            this.chklistMovilesOrFleets.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklistMoviles_ItemCheck);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3);
            this.label3.Size = new System.Drawing.Size(189, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Selección de móviles";
            // 
            // panFechas
            // 
            this.panFechas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panFechas.Controls.Add(this.lblRangoFechas);
            this.panFechas.Controls.Add(this.label1);
            this.panFechas.Controls.Add(this.dtpFechaFinal);
            this.panFechas.Controls.Add(this.label2);
            this.panFechas.Controls.Add(this.dtpFechaInicio);
            this.panFechas.Location = new System.Drawing.Point(0, 0);
            this.panFechas.Name = "panFechas";
            this.panFechas.Size = new System.Drawing.Size(189, 135);
            this.panFechas.TabIndex = 6;
            // 
            // lblRangoFechas
            // 
            this.lblRangoFechas.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblRangoFechas.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRangoFechas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRangoFechas.Location = new System.Drawing.Point(0, 0);
            this.lblRangoFechas.Margin = new System.Windows.Forms.Padding(0);
            this.lblRangoFechas.Name = "lblRangoFechas";
            this.lblRangoFechas.Padding = new System.Windows.Forms.Padding(3);
            this.lblRangoFechas.Size = new System.Drawing.Size(189, 20);
            this.lblRangoFechas.TabIndex = 4;
            this.lblRangoFechas.Text = "Rango de tiempo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Desde";
            // 
            // dtpFechaFinal
            // 
            this.dtpFechaFinal.CustomFormat = "dd \'de\' MMM \'de\' yyyy  HH:mm";
            this.dtpFechaFinal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaFinal.Location = new System.Drawing.Point(11, 90);
            this.dtpFechaFinal.Name = "dtpFechaFinal";
            this.dtpFechaFinal.Size = new System.Drawing.Size(163, 20);
            this.dtpFechaFinal.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hasta";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.CustomFormat = "dd \'de\' MMM \'de\' yyyy  HH:mm";
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaInicio.Location = new System.Drawing.Point(11, 46);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(163, 20);
            this.dtpFechaInicio.TabIndex = 0;
            this.dtpFechaInicio.Value = new System.DateTime(2009, 10, 9, 21, 34, 0, 0);
            // 
            // splitcRight
            // 
            this.splitcRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitcRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitcRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitcRight.IsSplitterFixed = true;
            this.splitcRight.Location = new System.Drawing.Point(0, 0);
            this.splitcRight.Name = "splitcRight";
            this.splitcRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitcRight.Panel1
            // 
            this.splitcRight.Panel1.Controls.Add(this.btnCancel);
            this.splitcRight.Panel1.Controls.Add(this.btnRunAccess);
            this.splitcRight.Panel1.Controls.Add(this.btnRunKML);
            this.splitcRight.Panel1.Controls.Add(this.gboxFileSplit);
            this.splitcRight.Panel1.Controls.Add(this.btnRunPDF);
            this.splitcRight.Panel1.Controls.Add(this.btnRunCSV);
            // 
            // splitcRight.Panel2
            // 
            this.splitcRight.Panel2.Controls.Add(this.txtLogTemp);
            this.splitcRight.Panel2.Controls.Add(this.txtLog);
            this.splitcRight.Size = new System.Drawing.Size(679, 619);
            this.splitcRight.SplitterDistance = 114;
            this.splitcRight.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Location = new System.Drawing.Point(304, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(276, 71);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRunAccess
            // 
            this.btnRunAccess.Image = ((System.Drawing.Image)(resources.GetObject("btnRunAccess.Image")));
            this.btnRunAccess.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunAccess.Location = new System.Drawing.Point(304, 20);
            this.btnRunAccess.Name = "btnRunAccess";
            this.btnRunAccess.Size = new System.Drawing.Size(88, 71);
            this.btnRunAccess.TabIndex = 0;
            this.btnRunAccess.Text = "Base de datos de Access";
            this.btnRunAccess.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunAccess.UseVisualStyleBackColor = true;
            this.btnRunAccess.Click += new System.EventHandler(this.runAccess_Click);
            // 
            // btnRunKML
            // 
            this.btnRunKML.Image = ((System.Drawing.Image)(resources.GetObject("btnRunKML.Image")));
            this.btnRunKML.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunKML.Location = new System.Drawing.Point(210, 20);
            this.btnRunKML.Name = "btnRunKML";
            this.btnRunKML.Size = new System.Drawing.Size(88, 71);
            this.btnRunKML.TabIndex = 5;
            this.btnRunKML.Text = "Archivo en formato KML";
            this.btnRunKML.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunKML.UseVisualStyleBackColor = true;
            this.btnRunKML.Click += new System.EventHandler(this.runKML_Click);
            // 
            // gboxFileSplit
            // 
            this.gboxFileSplit.Controls.Add(this.chkRewrite);
            this.gboxFileSplit.Controls.Add(this.rbNoSplit);
            this.gboxFileSplit.Controls.Add(this.rbSplitByMonth);
            this.gboxFileSplit.Controls.Add(this.rbSplitByDay);
            this.gboxFileSplit.Controls.Add(this.rbSplitByFleet);
            this.gboxFileSplit.Location = new System.Drawing.Point(492, 14);
            this.gboxFileSplit.Name = "gboxFileSplit";
            this.gboxFileSplit.Size = new System.Drawing.Size(160, 89);
            this.gboxFileSplit.TabIndex = 3;
            this.gboxFileSplit.TabStop = false;
            this.gboxFileSplit.Text = "Dividir en varios archivos";
            // 
            // chkRewrite
            // 
            this.chkRewrite.AutoSize = true;
            this.chkRewrite.Location = new System.Drawing.Point(11, 66);
            this.chkRewrite.Name = "chkRewrite";
            this.chkRewrite.Size = new System.Drawing.Size(124, 17);
            this.chkRewrite.TabIndex = 4;
            this.chkRewrite.Text = "Sobrescribir archivos";
            this.chkRewrite.UseVisualStyleBackColor = true;
            // 
            // rbNoSplit
            // 
            this.rbNoSplit.AutoSize = true;
            this.rbNoSplit.Location = new System.Drawing.Point(84, 42);
            this.rbNoSplit.Name = "rbNoSplit";
            this.rbNoSplit.Size = new System.Drawing.Size(67, 17);
            this.rbNoSplit.TabIndex = 3;
            this.rbNoSplit.Text = "no dividir";
            this.rbNoSplit.UseVisualStyleBackColor = true;
            // 
            // rbSplitByMonth
            // 
            this.rbSplitByMonth.AutoSize = true;
            this.rbSplitByMonth.Location = new System.Drawing.Point(84, 19);
            this.rbSplitByMonth.Name = "rbSplitByMonth";
            this.rbSplitByMonth.Size = new System.Drawing.Size(62, 17);
            this.rbSplitByMonth.TabIndex = 2;
            this.rbSplitByMonth.Text = "por mes";
            this.rbSplitByMonth.UseVisualStyleBackColor = true;
            // 
            // rbSplitByDay
            // 
            this.rbSplitByDay.AutoSize = true;
            this.rbSplitByDay.Location = new System.Drawing.Point(11, 42);
            this.rbSplitByDay.Name = "rbSplitByDay";
            this.rbSplitByDay.Size = new System.Drawing.Size(59, 17);
            this.rbSplitByDay.TabIndex = 1;
            this.rbSplitByDay.Text = "por día";
            this.rbSplitByDay.UseVisualStyleBackColor = true;
            // 
            // rbSplitByFleet
            // 
            this.rbSplitByFleet.AutoSize = true;
            this.rbSplitByFleet.Checked = true;
            this.rbSplitByFleet.Location = new System.Drawing.Point(11, 19);
            this.rbSplitByFleet.Name = "rbSplitByFleet";
            this.rbSplitByFleet.Size = new System.Drawing.Size(63, 17);
            this.rbSplitByFleet.TabIndex = 0;
            this.rbSplitByFleet.TabStop = true;
            this.rbSplitByFleet.Text = "por flota";
            this.rbSplitByFleet.UseVisualStyleBackColor = true;
            // 
            // btnRunPDF
            // 
            this.btnRunPDF.Image = ((System.Drawing.Image)(resources.GetObject("btnRunPDF.Image")));
            this.btnRunPDF.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunPDF.Location = new System.Drawing.Point(116, 20);
            this.btnRunPDF.Name = "btnRunPDF";
            this.btnRunPDF.Size = new System.Drawing.Size(88, 71);
            this.btnRunPDF.TabIndex = 4;
            this.btnRunPDF.Text = "Archivo en formato PDF";
            this.btnRunPDF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunPDF.UseVisualStyleBackColor = true;
            this.btnRunPDF.Click += new System.EventHandler(this.runPDF_Click);
            // 
            // btnRunCSV
            // 
            this.btnRunCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnRunCSV.Image")));
            this.btnRunCSV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRunCSV.Location = new System.Drawing.Point(22, 20);
            this.btnRunCSV.Name = "btnRunCSV";
            this.btnRunCSV.Size = new System.Drawing.Size(88, 71);
            this.btnRunCSV.TabIndex = 1;
            this.btnRunCSV.Text = "Archivo de texto de Excel";
            this.btnRunCSV.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRunCSV.UseVisualStyleBackColor = true;
            this.btnRunCSV.Click += new System.EventHandler(this.btnRunCSV_Click);
            // 
            // txtLogTemp
            // 
            this.txtLogTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogTemp.Location = new System.Drawing.Point(0, 465);
            this.txtLogTemp.Name = "txtLogTemp";
            this.txtLogTemp.ReadOnly = true;
            this.txtLogTemp.Size = new System.Drawing.Size(678, 20);
            this.txtLogTemp.TabIndex = 1;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(-3, 0);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(677, 459);
            this.txtLog.TabIndex = 0;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitcMain);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(875, 619);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(875, 644);
            this.toolStripContainer1.TabIndex = 4;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // frmStdDoc01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 644);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = global::AVL_Plus.Properties.Resources.mars_ico;
            this.MinimumSize = new System.Drawing.Size(750, 300);
            this.Name = "frmStdDoc01";
            this.Text = "Recorridos";
            this.Load += new System.EventHandler(this.frmStdDoc01_Load);
            this.splitcMain.Panel1.ResumeLayout(false);
            this.splitcMain.Panel2.ResumeLayout(false);
            this.splitcMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panMovilesSel.ResumeLayout(false);
            this.panMovilesSel.PerformLayout();
            this.panFechas.ResumeLayout(false);
            this.panFechas.PerformLayout();
            this.splitcRight.Panel1.ResumeLayout(false);
            this.splitcRight.Panel2.ResumeLayout(false);
            this.splitcRight.Panel2.PerformLayout();
            this.splitcRight.ResumeLayout(false);
            this.gboxFileSplit.ResumeLayout(false);
            this.gboxFileSplit.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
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
