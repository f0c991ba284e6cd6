namespace AutoFlat
{
	partial class AutoFlatForm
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
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFlatForm));
			this.cbSerialPort = new System.Windows.Forms.ComboBox();
			this.theSerialPort = new System.IO.Ports.SerialPort(this.components);
			this.bOpenPort = new System.Windows.Forms.Button();
			this.bClosePort = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbLog = new System.Windows.Forms.TextBox();
			this.gbLog = new System.Windows.Forms.GroupBox();
			this.gbSerialPort = new System.Windows.Forms.GroupBox();
			this.bAlive = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gbIntensity = new System.Windows.Forms.GroupBox();
			this.lblSavePath = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.nudDemoSpeed = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudSubframeSize = new System.Windows.Forms.NumericUpDown();
			this.bShowSequence = new System.Windows.Forms.Button();
			this.chkBoxSequence = new System.Windows.Forms.CheckBox();
			this.nudMaxDeviation = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.chkAutoExposeFlat = new System.Windows.Forms.CheckBox();
			this.bStart = new System.Windows.Forms.Button();
			this.bBrowseFolder = new System.Windows.Forms.Button();
			this.bAbort = new System.Windows.Forms.Button();
			this.tbBaseFileName = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.nudExpTime = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.nudNumFlats = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.nudMaxADU = new System.Windows.Forms.NumericUpDown();
			this.cbBinning = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbFilters = new System.Windows.Forms.ComboBox();
			this.bSetIntensity = new System.Windows.Forms.Button();
			this.nudIntensity = new System.Windows.Forms.NumericUpDown();
			this.bDemo = new System.Windows.Forms.Button();
			this.lblIntensity = new System.Windows.Forms.Label();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.checkAliveTimer = new System.Windows.Forms.Timer(this.components);
			this.demoTimer = new System.Windows.Forms.Timer(this.components);
			this.gbLog.SuspendLayout();
			this.gbSerialPort.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.gbIntensity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDemoSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSubframeSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxDeviation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxADU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensity)).BeginInit();
			this.SuspendLayout();
			// 
			// cbSerialPort
			// 
			this.cbSerialPort.FormattingEnabled = true;
			this.cbSerialPort.Location = new System.Drawing.Point(78, 13);
			this.cbSerialPort.Name = "cbSerialPort";
			this.cbSerialPort.Size = new System.Drawing.Size(121, 21);
			this.cbSerialPort.TabIndex = 0;
			// 
			// bOpenPort
			// 
			this.bOpenPort.Location = new System.Drawing.Point(205, 11);
			this.bOpenPort.Name = "bOpenPort";
			this.bOpenPort.Size = new System.Drawing.Size(72, 23);
			this.bOpenPort.TabIndex = 1;
			this.bOpenPort.Text = "Verbinden";
			this.bOpenPort.UseVisualStyleBackColor = true;
			this.bOpenPort.Click += new System.EventHandler(this.bOpenPort_Click);
			// 
			// bClosePort
			// 
			this.bClosePort.Enabled = false;
			this.bClosePort.Location = new System.Drawing.Point(283, 11);
			this.bClosePort.Name = "bClosePort";
			this.bClosePort.Size = new System.Drawing.Size(72, 23);
			this.bClosePort.TabIndex = 2;
			this.bClosePort.Text = "Trennen";
			this.bClosePort.UseVisualStyleBackColor = true;
			this.bClosePort.Click += new System.EventHandler(this.bClosePort_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Serieller Port";
			// 
			// tbLog
			// 
			this.tbLog.Location = new System.Drawing.Point(14, 19);
			this.tbLog.MaxLength = 1000000;
			this.tbLog.Multiline = true;
			this.tbLog.Name = "tbLog";
			this.tbLog.ReadOnly = true;
			this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbLog.Size = new System.Drawing.Size(392, 182);
			this.tbLog.TabIndex = 4;
			this.tbLog.TabStop = false;
			// 
			// gbLog
			// 
			this.gbLog.Controls.Add(this.tbLog);
			this.gbLog.Location = new System.Drawing.Point(13, 402);
			this.gbLog.Name = "gbLog";
			this.gbLog.Size = new System.Drawing.Size(418, 207);
			this.gbLog.TabIndex = 5;
			this.gbLog.TabStop = false;
			this.gbLog.Text = "Log";
			// 
			// gbSerialPort
			// 
			this.gbSerialPort.Controls.Add(this.bAlive);
			this.gbSerialPort.Controls.Add(this.bClosePort);
			this.gbSerialPort.Controls.Add(this.cbSerialPort);
			this.gbSerialPort.Controls.Add(this.label1);
			this.gbSerialPort.Controls.Add(this.bOpenPort);
			this.gbSerialPort.Location = new System.Drawing.Point(12, 27);
			this.gbSerialPort.Name = "gbSerialPort";
			this.gbSerialPort.Size = new System.Drawing.Size(418, 45);
			this.gbSerialPort.TabIndex = 6;
			this.gbSerialPort.TabStop = false;
			this.gbSerialPort.Text = "Serieller Port";
			// 
			// bAlive
			// 
			this.bAlive.BackColor = System.Drawing.Color.Red;
			this.bAlive.Location = new System.Drawing.Point(373, 14);
			this.bAlive.Name = "bAlive";
			this.bAlive.Size = new System.Drawing.Size(17, 17);
			this.bAlive.TabIndex = 99;
			this.bAlive.UseVisualStyleBackColor = false;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.infoToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(443, 24);
			this.menuStrip1.TabIndex = 7;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.beendenToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.fileToolStripMenuItem.Text = "Datei";
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.beendenToolStripMenuItem.Text = "Beenden";
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
			// 
			// infoToolStripMenuItem
			// 
			this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.überToolStripMenuItem});
			this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			this.infoToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.infoToolStripMenuItem.Text = "Info";
			// 
			// überToolStripMenuItem
			// 
			this.überToolStripMenuItem.Name = "überToolStripMenuItem";
			this.überToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
			this.überToolStripMenuItem.Text = "Über";
			this.überToolStripMenuItem.Click += new System.EventHandler(this.überToolStripMenuItem_Click);
			// 
			// gbIntensity
			// 
			this.gbIntensity.Controls.Add(this.lblSavePath);
			this.gbIntensity.Controls.Add(this.label10);
			this.gbIntensity.Controls.Add(this.nudDemoSpeed);
			this.gbIntensity.Controls.Add(this.label2);
			this.gbIntensity.Controls.Add(this.nudSubframeSize);
			this.gbIntensity.Controls.Add(this.bShowSequence);
			this.gbIntensity.Controls.Add(this.chkBoxSequence);
			this.gbIntensity.Controls.Add(this.nudMaxDeviation);
			this.gbIntensity.Controls.Add(this.label7);
			this.gbIntensity.Controls.Add(this.chkAutoExposeFlat);
			this.gbIntensity.Controls.Add(this.bStart);
			this.gbIntensity.Controls.Add(this.bBrowseFolder);
			this.gbIntensity.Controls.Add(this.bAbort);
			this.gbIntensity.Controls.Add(this.tbBaseFileName);
			this.gbIntensity.Controls.Add(this.label9);
			this.gbIntensity.Controls.Add(this.nudExpTime);
			this.gbIntensity.Controls.Add(this.label8);
			this.gbIntensity.Controls.Add(this.nudNumFlats);
			this.gbIntensity.Controls.Add(this.label6);
			this.gbIntensity.Controls.Add(this.label5);
			this.gbIntensity.Controls.Add(this.nudMaxADU);
			this.gbIntensity.Controls.Add(this.cbBinning);
			this.gbIntensity.Controls.Add(this.label4);
			this.gbIntensity.Controls.Add(this.label3);
			this.gbIntensity.Controls.Add(this.cbFilters);
			this.gbIntensity.Controls.Add(this.bSetIntensity);
			this.gbIntensity.Controls.Add(this.nudIntensity);
			this.gbIntensity.Controls.Add(this.bDemo);
			this.gbIntensity.Controls.Add(this.lblIntensity);
			this.gbIntensity.Location = new System.Drawing.Point(12, 78);
			this.gbIntensity.Name = "gbIntensity";
			this.gbIntensity.Size = new System.Drawing.Size(418, 318);
			this.gbIntensity.TabIndex = 8;
			this.gbIntensity.TabStop = false;
			this.gbIntensity.Text = "Control";
			// 
			// lblSavePath
			// 
			this.lblSavePath.AutoSize = true;
			this.lblSavePath.Location = new System.Drawing.Point(113, 202);
			this.lblSavePath.Name = "lblSavePath";
			this.lblSavePath.Size = new System.Drawing.Size(41, 13);
			this.lblSavePath.TabIndex = 34;
			this.lblSavePath.Text = "label11";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 202);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 13);
			this.label10.TabIndex = 33;
			this.label10.Text = "Pfad";
			// 
			// nudDemoSpeed
			// 
			this.nudDemoSpeed.Enabled = false;
			this.nudDemoSpeed.Location = new System.Drawing.Point(348, 14);
			this.nudDemoSpeed.Maximum = new decimal(new int[] {
			2000,
			0,
			0,
			0});
			this.nudDemoSpeed.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDemoSpeed.Name = "nudDemoSpeed";
			this.nudDemoSpeed.Size = new System.Drawing.Size(64, 20);
			this.nudDemoSpeed.TabIndex = 5;
			this.nudDemoSpeed.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudDemoSpeed.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(189, 230);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(148, 13);
			this.label2.TabIndex = 31;
			this.label2.Text = "Größe Subframe (quadratisch)";
			// 
			// nudSubframeSize
			// 
			this.nudSubframeSize.Location = new System.Drawing.Point(348, 226);
			this.nudSubframeSize.Maximum = new decimal(new int[] {
			500,
			0,
			0,
			0});
			this.nudSubframeSize.Minimum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.nudSubframeSize.Name = "nudSubframeSize";
			this.nudSubframeSize.Size = new System.Drawing.Size(64, 20);
			this.nudSubframeSize.TabIndex = 15;
			this.nudSubframeSize.Value = new decimal(new int[] {
			300,
			0,
			0,
			0});
			this.nudSubframeSize.ValueChanged += new System.EventHandler(this.nudSubframeSize_ValueChanged);
			// 
			// bShowSequence
			// 
			this.bShowSequence.Enabled = false;
			this.bShowSequence.Location = new System.Drawing.Point(137, 247);
			this.bShowSequence.Name = "bShowSequence";
			this.bShowSequence.Size = new System.Drawing.Size(69, 27);
			this.bShowSequence.TabIndex = 17;
			this.bShowSequence.Text = "Sequenz";
			this.bShowSequence.UseVisualStyleBackColor = true;
			this.bShowSequence.Click += new System.EventHandler(this.bShowSequence_Click);
			// 
			// chkBoxSequence
			// 
			this.chkBoxSequence.AutoSize = true;
			this.chkBoxSequence.Enabled = false;
			this.chkBoxSequence.Location = new System.Drawing.Point(9, 252);
			this.chkBoxSequence.Name = "chkBoxSequence";
			this.chkBoxSequence.Size = new System.Drawing.Size(124, 17);
			this.chkBoxSequence.TabIndex = 16;
			this.chkBoxSequence.Text = "Sequenz aufnehmen";
			this.chkBoxSequence.UseVisualStyleBackColor = true;
			this.chkBoxSequence.CheckedChanged += new System.EventHandler(this.chkBoxSequence_CheckedChanged);
			// 
			// nudMaxDeviation
			// 
			this.nudMaxDeviation.Location = new System.Drawing.Point(348, 119);
			this.nudMaxDeviation.Maximum = new decimal(new int[] {
			5000,
			0,
			0,
			0});
			this.nudMaxDeviation.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudMaxDeviation.Name = "nudMaxDeviation";
			this.nudMaxDeviation.Size = new System.Drawing.Size(64, 20);
			this.nudMaxDeviation.TabIndex = 10;
			this.nudMaxDeviation.Value = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(201, 121);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(133, 13);
			this.label7.TabIndex = 26;
			this.label7.Text = "Max. erlaubte Abweichung";
			// 
			// chkAutoExposeFlat
			// 
			this.chkAutoExposeFlat.AutoSize = true;
			this.chkAutoExposeFlat.Location = new System.Drawing.Point(9, 229);
			this.chkAutoExposeFlat.Name = "chkAutoExposeFlat";
			this.chkAutoExposeFlat.Size = new System.Drawing.Size(171, 17);
			this.chkAutoExposeFlat.TabIndex = 14;
			this.chkAutoExposeFlat.Text = "Helligkeit automatisch ermitteln";
			this.chkAutoExposeFlat.UseVisualStyleBackColor = true;
			// 
			// bStart
			// 
			this.bStart.Location = new System.Drawing.Point(9, 284);
			this.bStart.Name = "bStart";
			this.bStart.Size = new System.Drawing.Size(330, 27);
			this.bStart.TabIndex = 18;
			this.bStart.Text = "Start";
			this.bStart.UseVisualStyleBackColor = true;
			this.bStart.Click += new System.EventHandler(this.bStart_Click);
			// 
			// bBrowseFolder
			// 
			this.bBrowseFolder.Location = new System.Drawing.Point(386, 172);
			this.bBrowseFolder.Name = "bBrowseFolder";
			this.bBrowseFolder.Size = new System.Drawing.Size(26, 23);
			this.bBrowseFolder.TabIndex = 13;
			this.bBrowseFolder.Text = "...";
			this.bBrowseFolder.UseVisualStyleBackColor = true;
			this.bBrowseFolder.Click += new System.EventHandler(this.bBrowseFolder_Click);
			// 
			// bAbort
			// 
			this.bAbort.Location = new System.Drawing.Point(345, 284);
			this.bAbort.Name = "bAbort";
			this.bAbort.Size = new System.Drawing.Size(69, 27);
			this.bAbort.TabIndex = 19;
			this.bAbort.Text = "Abbrechen";
			this.bAbort.UseVisualStyleBackColor = true;
			this.bAbort.Click += new System.EventHandler(this.bAbort_Click);
			// 
			// tbBaseFileName
			// 
			this.tbBaseFileName.Location = new System.Drawing.Point(116, 172);
			this.tbBaseFileName.Name = "tbBaseFileName";
			this.tbBaseFileName.Size = new System.Drawing.Size(264, 20);
			this.tbBaseFileName.TabIndex = 12;
			this.tbBaseFileName.Text = "Flat";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 175);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(49, 13);
			this.label9.TabIndex = 21;
			this.label9.Text = "Filename";
			// 
			// nudExpTime
			// 
			this.nudExpTime.DecimalPlaces = 1;
			this.nudExpTime.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudExpTime.Location = new System.Drawing.Point(116, 66);
			this.nudExpTime.Maximum = new decimal(new int[] {
			600,
			0,
			0,
			65536});
			this.nudExpTime.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudExpTime.Name = "nudExpTime";
			this.nudExpTime.Size = new System.Drawing.Size(69, 20);
			this.nudExpTime.TabIndex = 7;
			this.nudExpTime.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 68);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 13);
			this.label8.TabIndex = 19;
			this.label8.Text = "Aufn. Zeit";
			// 
			// nudNumFlats
			// 
			this.nudNumFlats.Location = new System.Drawing.Point(116, 40);
			this.nudNumFlats.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudNumFlats.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudNumFlats.Name = "nudNumFlats";
			this.nudNumFlats.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlats.TabIndex = 6;
			this.nudNumFlats.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 42);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "Anz. Flats";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Max. ADU";
			// 
			// nudMaxADU
			// 
			this.nudMaxADU.Location = new System.Drawing.Point(116, 119);
			this.nudMaxADU.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.nudMaxADU.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudMaxADU.Name = "nudMaxADU";
			this.nudMaxADU.Size = new System.Drawing.Size(69, 20);
			this.nudMaxADU.TabIndex = 9;
			this.nudMaxADU.Value = new decimal(new int[] {
			20000,
			0,
			0,
			0});
			// 
			// cbBinning
			// 
			this.cbBinning.FormattingEnabled = true;
			this.cbBinning.Items.AddRange(new object[] {
			"1 x 1",
			"2 x 2",
			"3 x 3"});
			this.cbBinning.Location = new System.Drawing.Point(116, 92);
			this.cbBinning.Name = "cbBinning";
			this.cbBinning.Size = new System.Drawing.Size(69, 21);
			this.cbBinning.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Binning";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 148);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "Filter";
			// 
			// cbFilters
			// 
			this.cbFilters.FormattingEnabled = true;
			this.cbFilters.Location = new System.Drawing.Point(116, 145);
			this.cbFilters.Name = "cbFilters";
			this.cbFilters.Size = new System.Drawing.Size(130, 21);
			this.cbFilters.TabIndex = 11;
			// 
			// bSetIntensity
			// 
			this.bSetIntensity.Location = new System.Drawing.Point(206, 11);
			this.bSetIntensity.Name = "bSetIntensity";
			this.bSetIntensity.Size = new System.Drawing.Size(72, 23);
			this.bSetIntensity.TabIndex = 4;
			this.bSetIntensity.Text = "Setzen";
			this.bSetIntensity.UseVisualStyleBackColor = true;
			this.bSetIntensity.Click += new System.EventHandler(this.bSetIntensity_Click);
			// 
			// nudIntensity
			// 
			this.nudIntensity.Location = new System.Drawing.Point(116, 14);
			this.nudIntensity.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.nudIntensity.Name = "nudIntensity";
			this.nudIntensity.Size = new System.Drawing.Size(84, 20);
			this.nudIntensity.TabIndex = 3;
			this.nudIntensity.ValueChanged += new System.EventHandler(this.nudIntensity_ValueChanged);
			// 
			// bDemo
			// 
			this.bDemo.Enabled = false;
			this.bDemo.Location = new System.Drawing.Point(284, 11);
			this.bDemo.Name = "bDemo";
			this.bDemo.Size = new System.Drawing.Size(55, 23);
			this.bDemo.TabIndex = 2;
			this.bDemo.Text = "DEMO";
			this.bDemo.UseVisualStyleBackColor = true;
			this.bDemo.Visible = false;
			this.bDemo.Click += new System.EventHandler(this.bDemo_Click);
			// 
			// lblIntensity
			// 
			this.lblIntensity.AutoSize = true;
			this.lblIntensity.Location = new System.Drawing.Point(8, 16);
			this.lblIntensity.Name = "lblIntensity";
			this.lblIntensity.Size = new System.Drawing.Size(91, 13);
			this.lblIntensity.TabIndex = 0;
			this.lblIntensity.Text = "Aktuelle Helligkeit";
			// 
			// checkAliveTimer
			// 
			this.checkAliveTimer.Interval = 1000;
			this.checkAliveTimer.Tick += new System.EventHandler(this.checkAliveTimer_Tick);
			// 
			// demoTimer
			// 
			this.demoTimer.Interval = 1000;
			this.demoTimer.Tick += new System.EventHandler(this.demoTimer_Tick);
			// 
			// AutoFlatForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(443, 621);
			this.Controls.Add(this.gbIntensity);
			this.Controls.Add(this.gbSerialPort);
			this.Controls.Add(this.gbLog);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximumSize = new System.Drawing.Size(451, 648);
			this.MinimumSize = new System.Drawing.Size(451, 648);
			this.Name = "AutoFlatForm";
			this.Text = "Autoflat V1.0";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoFlatForm_FormClosing);
			this.gbLog.ResumeLayout(false);
			this.gbLog.PerformLayout();
			this.gbSerialPort.ResumeLayout(false);
			this.gbSerialPort.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.gbIntensity.ResumeLayout(false);
			this.gbIntensity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDemoSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSubframeSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxDeviation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxADU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

		private System.Windows.Forms.ComboBox cbSerialPort;
		private System.IO.Ports.SerialPort theSerialPort;
		private System.Windows.Forms.Button bOpenPort;
		private System.Windows.Forms.Button bClosePort;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbLog;
		private System.Windows.Forms.GroupBox gbLog;
		private System.Windows.Forms.GroupBox gbSerialPort;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
		private System.Windows.Forms.GroupBox gbIntensity;
		private System.Windows.Forms.Label lblIntensity;
		private System.Windows.Forms.Button bSetIntensity;
		private System.Windows.Forms.NumericUpDown nudIntensity;
		private System.Windows.Forms.Button bDemo;
		private System.Windows.Forms.Button bAbort;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbFilters;
		private System.Windows.Forms.ComboBox cbBinning;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nudMaxADU;
		private System.Windows.Forms.NumericUpDown nudNumFlats;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.TextBox tbBaseFileName;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown nudExpTime;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button bStart;
		private System.Windows.Forms.Button bBrowseFolder;
		private System.Windows.Forms.CheckBox chkAutoExposeFlat;
		private System.Windows.Forms.NumericUpDown nudMaxDeviation;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem überToolStripMenuItem;
		private System.Windows.Forms.Button bShowSequence;
		private System.Windows.Forms.CheckBox chkBoxSequence;
		private System.Windows.Forms.Timer checkAliveTimer;
		private System.Windows.Forms.Button bAlive;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudSubframeSize;
		private System.Windows.Forms.Timer demoTimer;
		private System.Windows.Forms.NumericUpDown nudDemoSpeed;
		private System.Windows.Forms.Label lblSavePath;
		private System.Windows.Forms.Label label10;
	}
}
