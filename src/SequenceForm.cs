/*
 * Builds a dialog where up to ten numbered slots each get a filter, brightness, exposure time,
 * binning and count. The constructor creates the designer controls, then indexes every control
 * inside the group box by name, so the per-slot get and set methods and the checkbox handler can
 * find a slot's control by joining a prefix with the slot number. Ticking a slot's checkbox
 * enables that slot's inputs. The brightness input also stays disabled while AutoExpose is on. The
 * OK button only closes the form, and callers read or preset values through the per-slot methods.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace AutoFlat
{
	// Sequenz-Aufnahmen-Formular
	public class SequenceForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Maps each control's Name to the control for the group box children only; the OK button
		/// is not in it. It is filled after InitializeComponent, so a checkbox change during
		/// designer setup would find it null.
		/// </summary>
		private Hashtable controlHashtable;
		private System.Windows.Forms.GroupBox gbSequence;
		private System.Windows.Forms.ComboBox cbFilterSlot1;
		private System.Windows.Forms.CheckBox chkBoxSlot1;
		/// <summary>
		/// Shared by the AutoExpose setter and CheckedChanged to decide whether brightness inputs
		/// may be edited.
		/// </summary>
		private bool autoExpose;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot1;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot1;
		private System.Windows.Forms.ComboBox cbBinningSlot1;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot10;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot10;
		private System.Windows.Forms.ComboBox cbBinningSlot10;
		private System.Windows.Forms.ComboBox cbFilterSlot10;
		private System.Windows.Forms.CheckBox chkBoxSlot10;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot9;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot9;
		private System.Windows.Forms.ComboBox cbBinningSlot9;
		private System.Windows.Forms.ComboBox cbFilterSlot9;
		private System.Windows.Forms.CheckBox chkBoxSlot9;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot8;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot8;
		private System.Windows.Forms.ComboBox cbBinningSlot8;
		private System.Windows.Forms.ComboBox cbFilterSlot8;
		private System.Windows.Forms.CheckBox chkBoxSlot8;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot7;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot7;
		private System.Windows.Forms.ComboBox cbBinningSlot7;
		private System.Windows.Forms.ComboBox cbFilterSlot7;
		private System.Windows.Forms.CheckBox chkBoxSlot7;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot6;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot6;
		private System.Windows.Forms.ComboBox cbBinningSlot6;
		private System.Windows.Forms.ComboBox cbFilterSlot6;
		private System.Windows.Forms.CheckBox chkBoxSlot6;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot5;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot5;
		private System.Windows.Forms.ComboBox cbBinningSlot5;
		private System.Windows.Forms.ComboBox cbFilterSlot5;
		private System.Windows.Forms.CheckBox chkBoxSlot5;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot4;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot4;
		private System.Windows.Forms.ComboBox cbBinningSlot4;
		private System.Windows.Forms.ComboBox cbFilterSlot4;
		private System.Windows.Forms.CheckBox chkBoxSlot4;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot3;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot3;
		private System.Windows.Forms.ComboBox cbBinningSlot3;
		private System.Windows.Forms.ComboBox cbFilterSlot3;
		private System.Windows.Forms.CheckBox chkBoxSlot3;
		private System.Windows.Forms.NumericUpDown nudExpTimeSlot2;
		private System.Windows.Forms.NumericUpDown nudNumFlatsSlot2;
		private System.Windows.Forms.ComboBox cbBinningSlot2;
		private System.Windows.Forms.ComboBox cbFilterSlot2;
		private System.Windows.Forms.CheckBox chkBoxSlot2;
		private System.Windows.Forms.Button bSequenceOK;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot10;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot9;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot8;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot7;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot6;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot5;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot4;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot3;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot2;
		private System.Windows.Forms.NumericUpDown nudIntensitySlot1;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// The constructor overwrites this with the number of filters passed in.
		/// </summary>
		private int numFilters = 10;        // 10 Filter-Slots voreingestellt

		// Neues Formular
		public SequenceForm(System.Windows.Forms.ComboBox.ObjectCollection filters)
		{
			autoExpose = false;
			// Filters must hold at least one item, because the filter combos get SelectedIndex 0
			// below and an empty ComboBox rejects that index.
			numFilters = filters.Count;
			
			// Windows-Komponenten-Initialisierung
			InitializeComponent();
			
			// Alle Controls als Hashtable-Element ablegen
			controlHashtable = new Hashtable();
			// Hashtable.Add throws on a repeated key, so every control in the group box needs a
			// distinct Name.
			foreach (Control control in gbSequence.Controls)
			{
				controlHashtable.Add( control.Name, control );
			}
			
			// Init Filter-List
			for (int filt=0; filt < numFilters; filt++)
			{
				// 10 Filter-Slots
				for (int iSlot=1; iSlot<11; iSlot++)
				{
					( (ComboBox)controlHashtable[ "cbFilterSlot" + iSlot ] ).Items.Add(filters[filt]);
				}
				
			}
			// Select first dropdown item for all slots
			for (int iSlot=1; iSlot<11; iSlot++)
			{
				( (ComboBox)controlHashtable[ "cbFilterSlot" + iSlot ] ).SelectedIndex = 0;
				( (ComboBox)controlHashtable[ "cbBinningSlot" + iSlot ] ).SelectedIndex = 0;
			}
		}

		// Verwendete Ressourcen freigeben
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Releases the designer container only when disposing explicitly and a
					// container exists.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer verwendeter Code
		// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf 
		// nicht mit dem Code-Editor geändert werden.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceForm));
			this.gbSequence = new System.Windows.Forms.GroupBox();
			this.nudIntensitySlot10 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot9 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot8 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot7 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot6 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot5 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot4 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot3 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot2 = new System.Windows.Forms.NumericUpDown();
			this.nudIntensitySlot1 = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.nudExpTimeSlot10 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot10 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot10 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot10 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot10 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot9 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot9 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot9 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot9 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot9 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot8 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot8 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot8 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot8 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot8 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot7 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot7 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot7 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot7 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot7 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot6 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot6 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot6 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot6 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot6 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot5 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot5 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot5 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot5 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot5 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot4 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot4 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot4 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot4 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot4 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot3 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot3 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot3 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot3 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot3 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot2 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot2 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot2 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot2 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot2 = new System.Windows.Forms.CheckBox();
			this.nudExpTimeSlot1 = new System.Windows.Forms.NumericUpDown();
			this.nudNumFlatsSlot1 = new System.Windows.Forms.NumericUpDown();
			this.cbBinningSlot1 = new System.Windows.Forms.ComboBox();
			this.cbFilterSlot1 = new System.Windows.Forms.ComboBox();
			this.chkBoxSlot1 = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.bSequenceOK = new System.Windows.Forms.Button();
			this.gbSequence.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot1)).BeginInit();
			this.SuspendLayout();
			// 
			// gbSequence
			// 
			this.gbSequence.Controls.Add(this.nudIntensitySlot10);
			this.gbSequence.Controls.Add(this.nudIntensitySlot9);
			this.gbSequence.Controls.Add(this.nudIntensitySlot8);
			this.gbSequence.Controls.Add(this.nudIntensitySlot7);
			this.gbSequence.Controls.Add(this.nudIntensitySlot6);
			this.gbSequence.Controls.Add(this.nudIntensitySlot5);
			this.gbSequence.Controls.Add(this.nudIntensitySlot4);
			this.gbSequence.Controls.Add(this.nudIntensitySlot3);
			this.gbSequence.Controls.Add(this.nudIntensitySlot2);
			this.gbSequence.Controls.Add(this.nudIntensitySlot1);
			this.gbSequence.Controls.Add(this.label6);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot10);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot10);
			this.gbSequence.Controls.Add(this.cbBinningSlot10);
			this.gbSequence.Controls.Add(this.cbFilterSlot10);
			this.gbSequence.Controls.Add(this.chkBoxSlot10);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot9);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot9);
			this.gbSequence.Controls.Add(this.cbBinningSlot9);
			this.gbSequence.Controls.Add(this.cbFilterSlot9);
			this.gbSequence.Controls.Add(this.chkBoxSlot9);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot8);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot8);
			this.gbSequence.Controls.Add(this.cbBinningSlot8);
			this.gbSequence.Controls.Add(this.cbFilterSlot8);
			this.gbSequence.Controls.Add(this.chkBoxSlot8);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot7);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot7);
			this.gbSequence.Controls.Add(this.cbBinningSlot7);
			this.gbSequence.Controls.Add(this.cbFilterSlot7);
			this.gbSequence.Controls.Add(this.chkBoxSlot7);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot6);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot6);
			this.gbSequence.Controls.Add(this.cbBinningSlot6);
			this.gbSequence.Controls.Add(this.cbFilterSlot6);
			this.gbSequence.Controls.Add(this.chkBoxSlot6);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot5);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot5);
			this.gbSequence.Controls.Add(this.cbBinningSlot5);
			this.gbSequence.Controls.Add(this.cbFilterSlot5);
			this.gbSequence.Controls.Add(this.chkBoxSlot5);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot4);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot4);
			this.gbSequence.Controls.Add(this.cbBinningSlot4);
			this.gbSequence.Controls.Add(this.cbFilterSlot4);
			this.gbSequence.Controls.Add(this.chkBoxSlot4);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot3);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot3);
			this.gbSequence.Controls.Add(this.cbBinningSlot3);
			this.gbSequence.Controls.Add(this.cbFilterSlot3);
			this.gbSequence.Controls.Add(this.chkBoxSlot3);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot2);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot2);
			this.gbSequence.Controls.Add(this.cbBinningSlot2);
			this.gbSequence.Controls.Add(this.cbFilterSlot2);
			this.gbSequence.Controls.Add(this.chkBoxSlot2);
			this.gbSequence.Controls.Add(this.nudExpTimeSlot1);
			this.gbSequence.Controls.Add(this.nudNumFlatsSlot1);
			this.gbSequence.Controls.Add(this.cbBinningSlot1);
			this.gbSequence.Controls.Add(this.cbFilterSlot1);
			this.gbSequence.Controls.Add(this.chkBoxSlot1);
			this.gbSequence.Controls.Add(this.label5);
			this.gbSequence.Controls.Add(this.label4);
			this.gbSequence.Controls.Add(this.label3);
			this.gbSequence.Controls.Add(this.label2);
			this.gbSequence.Controls.Add(this.label1);
			this.gbSequence.Location = new System.Drawing.Point(12, 12);
			this.gbSequence.Name = "gbSequence";
			this.gbSequence.Size = new System.Drawing.Size(552, 317);
			this.gbSequence.TabIndex = 0;
			this.gbSequence.TabStop = false;
			this.gbSequence.Text = "Sequenz aufnehmen";
			// 
			// nudIntensitySlot10
			// 
			this.nudIntensitySlot10.Enabled = false;
			this.nudIntensitySlot10.Location = new System.Drawing.Point(200, 281);
			this.nudIntensitySlot10.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot10.Name = "nudIntensitySlot10";
			this.nudIntensitySlot10.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot10.TabIndex = 57;
			this.nudIntensitySlot10.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot9
			// 
			this.nudIntensitySlot9.Enabled = false;
			this.nudIntensitySlot9.Location = new System.Drawing.Point(200, 254);
			this.nudIntensitySlot9.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot9.Name = "nudIntensitySlot9";
			this.nudIntensitySlot9.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot9.TabIndex = 51;
			this.nudIntensitySlot9.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot8
			// 
			this.nudIntensitySlot8.Enabled = false;
			this.nudIntensitySlot8.Location = new System.Drawing.Point(200, 227);
			this.nudIntensitySlot8.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot8.Name = "nudIntensitySlot8";
			this.nudIntensitySlot8.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot8.TabIndex = 45;
			this.nudIntensitySlot8.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot7
			// 
			this.nudIntensitySlot7.Enabled = false;
			this.nudIntensitySlot7.Location = new System.Drawing.Point(200, 200);
			this.nudIntensitySlot7.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot7.Name = "nudIntensitySlot7";
			this.nudIntensitySlot7.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot7.TabIndex = 39;
			this.nudIntensitySlot7.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot6
			// 
			this.nudIntensitySlot6.Enabled = false;
			this.nudIntensitySlot6.Location = new System.Drawing.Point(200, 173);
			this.nudIntensitySlot6.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot6.Name = "nudIntensitySlot6";
			this.nudIntensitySlot6.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot6.TabIndex = 33;
			this.nudIntensitySlot6.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot5
			// 
			this.nudIntensitySlot5.Enabled = false;
			this.nudIntensitySlot5.Location = new System.Drawing.Point(200, 146);
			this.nudIntensitySlot5.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot5.Name = "nudIntensitySlot5";
			this.nudIntensitySlot5.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot5.TabIndex = 27;
			this.nudIntensitySlot5.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot4
			// 
			this.nudIntensitySlot4.Enabled = false;
			this.nudIntensitySlot4.Location = new System.Drawing.Point(200, 119);
			this.nudIntensitySlot4.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot4.Name = "nudIntensitySlot4";
			this.nudIntensitySlot4.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot4.TabIndex = 21;
			this.nudIntensitySlot4.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot3
			// 
			this.nudIntensitySlot3.Enabled = false;
			this.nudIntensitySlot3.Location = new System.Drawing.Point(200, 92);
			this.nudIntensitySlot3.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot3.Name = "nudIntensitySlot3";
			this.nudIntensitySlot3.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot3.TabIndex = 15;
			this.nudIntensitySlot3.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot2
			// 
			this.nudIntensitySlot2.Enabled = false;
			this.nudIntensitySlot2.Location = new System.Drawing.Point(200, 65);
			this.nudIntensitySlot2.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot2.Name = "nudIntensitySlot2";
			this.nudIntensitySlot2.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot2.TabIndex = 9;
			this.nudIntensitySlot2.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// nudIntensitySlot1
			// 
			this.nudIntensitySlot1.Enabled = false;
			this.nudIntensitySlot1.Location = new System.Drawing.Point(200, 38);
			this.nudIntensitySlot1.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this.nudIntensitySlot1.Name = "nudIntensitySlot1";
			this.nudIntensitySlot1.Size = new System.Drawing.Size(69, 20);
			this.nudIntensitySlot1.TabIndex = 3;
			this.nudIntensitySlot1.Value = new decimal(new int[] {
									255,
									0,
									0,
									0});
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(197, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 13);
			this.label6.TabIndex = 51;
			this.label6.Text = "Helligkeit";
			// 
			// nudExpTimeSlot10
			// 
			this.nudExpTimeSlot10.DecimalPlaces = 1;
			this.nudExpTimeSlot10.Enabled = false;
			this.nudExpTimeSlot10.Location = new System.Drawing.Point(275, 281);
			this.nudExpTimeSlot10.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot10.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot10.Name = "nudExpTimeSlot10";
			this.nudExpTimeSlot10.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot10.TabIndex = 58;
			this.nudExpTimeSlot10.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot10
			// 
			this.nudNumFlatsSlot10.Enabled = false;
			this.nudNumFlatsSlot10.Location = new System.Drawing.Point(425, 281);
			this.nudNumFlatsSlot10.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot10.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot10.Name = "nudNumFlatsSlot10";
			this.nudNumFlatsSlot10.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot10.TabIndex = 60;
			this.nudNumFlatsSlot10.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot10
			// 
			this.cbBinningSlot10.Enabled = false;
			this.cbBinningSlot10.FormattingEnabled = true;
			this.cbBinningSlot10.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot10.Location = new System.Drawing.Point(350, 280);
			this.cbBinningSlot10.Name = "cbBinningSlot10";
			this.cbBinningSlot10.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot10.TabIndex = 59;
			// 
			// cbFilterSlot10
			// 
			this.cbFilterSlot10.Enabled = false;
			this.cbFilterSlot10.FormattingEnabled = true;
			this.cbFilterSlot10.Location = new System.Drawing.Point(56, 280);
			this.cbFilterSlot10.Name = "cbFilterSlot10";
			this.cbFilterSlot10.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot10.TabIndex = 56;
			// 
			// chkBoxSlot10
			// 
			this.chkBoxSlot10.AutoSize = true;
			this.chkBoxSlot10.Location = new System.Drawing.Point(9, 284);
			this.chkBoxSlot10.Name = "chkBoxSlot10";
			this.chkBoxSlot10.Size = new System.Drawing.Size(38, 17);
			this.chkBoxSlot10.TabIndex = 55;
			this.chkBoxSlot10.Text = "10";
			this.chkBoxSlot10.UseVisualStyleBackColor = true;
			this.chkBoxSlot10.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot9
			// 
			this.nudExpTimeSlot9.DecimalPlaces = 1;
			this.nudExpTimeSlot9.Enabled = false;
			this.nudExpTimeSlot9.Location = new System.Drawing.Point(275, 254);
			this.nudExpTimeSlot9.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot9.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot9.Name = "nudExpTimeSlot9";
			this.nudExpTimeSlot9.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot9.TabIndex = 52;
			this.nudExpTimeSlot9.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot9
			// 
			this.nudNumFlatsSlot9.Enabled = false;
			this.nudNumFlatsSlot9.Location = new System.Drawing.Point(425, 254);
			this.nudNumFlatsSlot9.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot9.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot9.Name = "nudNumFlatsSlot9";
			this.nudNumFlatsSlot9.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot9.TabIndex = 54;
			this.nudNumFlatsSlot9.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot9
			// 
			this.cbBinningSlot9.Enabled = false;
			this.cbBinningSlot9.FormattingEnabled = true;
			this.cbBinningSlot9.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot9.Location = new System.Drawing.Point(350, 253);
			this.cbBinningSlot9.Name = "cbBinningSlot9";
			this.cbBinningSlot9.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot9.TabIndex = 53;
			// 
			// cbFilterSlot9
			// 
			this.cbFilterSlot9.Enabled = false;
			this.cbFilterSlot9.FormattingEnabled = true;
			this.cbFilterSlot9.Location = new System.Drawing.Point(56, 253);
			this.cbFilterSlot9.Name = "cbFilterSlot9";
			this.cbFilterSlot9.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot9.TabIndex = 50;
			// 
			// chkBoxSlot9
			// 
			this.chkBoxSlot9.AutoSize = true;
			this.chkBoxSlot9.Location = new System.Drawing.Point(9, 257);
			this.chkBoxSlot9.Name = "chkBoxSlot9";
			this.chkBoxSlot9.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot9.TabIndex = 49;
			this.chkBoxSlot9.Text = "9";
			this.chkBoxSlot9.UseVisualStyleBackColor = true;
			this.chkBoxSlot9.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot8
			// 
			this.nudExpTimeSlot8.DecimalPlaces = 1;
			this.nudExpTimeSlot8.Enabled = false;
			this.nudExpTimeSlot8.Location = new System.Drawing.Point(275, 227);
			this.nudExpTimeSlot8.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot8.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot8.Name = "nudExpTimeSlot8";
			this.nudExpTimeSlot8.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot8.TabIndex = 46;
			this.nudExpTimeSlot8.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot8
			// 
			this.nudNumFlatsSlot8.Enabled = false;
			this.nudNumFlatsSlot8.Location = new System.Drawing.Point(425, 227);
			this.nudNumFlatsSlot8.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot8.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot8.Name = "nudNumFlatsSlot8";
			this.nudNumFlatsSlot8.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot8.TabIndex = 48;
			this.nudNumFlatsSlot8.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot8
			// 
			this.cbBinningSlot8.Enabled = false;
			this.cbBinningSlot8.FormattingEnabled = true;
			this.cbBinningSlot8.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot8.Location = new System.Drawing.Point(350, 226);
			this.cbBinningSlot8.Name = "cbBinningSlot8";
			this.cbBinningSlot8.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot8.TabIndex = 47;
			// 
			// cbFilterSlot8
			// 
			this.cbFilterSlot8.Enabled = false;
			this.cbFilterSlot8.FormattingEnabled = true;
			this.cbFilterSlot8.Location = new System.Drawing.Point(56, 226);
			this.cbFilterSlot8.Name = "cbFilterSlot8";
			this.cbFilterSlot8.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot8.TabIndex = 44;
			// 
			// chkBoxSlot8
			// 
			this.chkBoxSlot8.AutoSize = true;
			this.chkBoxSlot8.Location = new System.Drawing.Point(9, 230);
			this.chkBoxSlot8.Name = "chkBoxSlot8";
			this.chkBoxSlot8.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot8.TabIndex = 43;
			this.chkBoxSlot8.Text = "8";
			this.chkBoxSlot8.UseVisualStyleBackColor = true;
			this.chkBoxSlot8.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot7
			// 
			this.nudExpTimeSlot7.DecimalPlaces = 1;
			this.nudExpTimeSlot7.Enabled = false;
			this.nudExpTimeSlot7.Location = new System.Drawing.Point(275, 200);
			this.nudExpTimeSlot7.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot7.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot7.Name = "nudExpTimeSlot7";
			this.nudExpTimeSlot7.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot7.TabIndex = 40;
			this.nudExpTimeSlot7.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot7
			// 
			this.nudNumFlatsSlot7.Enabled = false;
			this.nudNumFlatsSlot7.Location = new System.Drawing.Point(425, 200);
			this.nudNumFlatsSlot7.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot7.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot7.Name = "nudNumFlatsSlot7";
			this.nudNumFlatsSlot7.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot7.TabIndex = 42;
			this.nudNumFlatsSlot7.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot7
			// 
			this.cbBinningSlot7.Enabled = false;
			this.cbBinningSlot7.FormattingEnabled = true;
			this.cbBinningSlot7.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot7.Location = new System.Drawing.Point(350, 199);
			this.cbBinningSlot7.Name = "cbBinningSlot7";
			this.cbBinningSlot7.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot7.TabIndex = 41;
			// 
			// cbFilterSlot7
			// 
			this.cbFilterSlot7.Enabled = false;
			this.cbFilterSlot7.FormattingEnabled = true;
			this.cbFilterSlot7.Location = new System.Drawing.Point(56, 199);
			this.cbFilterSlot7.Name = "cbFilterSlot7";
			this.cbFilterSlot7.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot7.TabIndex = 38;
			// 
			// chkBoxSlot7
			// 
			this.chkBoxSlot7.AutoSize = true;
			this.chkBoxSlot7.Location = new System.Drawing.Point(9, 203);
			this.chkBoxSlot7.Name = "chkBoxSlot7";
			this.chkBoxSlot7.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot7.TabIndex = 37;
			this.chkBoxSlot7.Text = "7";
			this.chkBoxSlot7.UseVisualStyleBackColor = true;
			this.chkBoxSlot7.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot6
			// 
			this.nudExpTimeSlot6.DecimalPlaces = 1;
			this.nudExpTimeSlot6.Enabled = false;
			this.nudExpTimeSlot6.Location = new System.Drawing.Point(275, 173);
			this.nudExpTimeSlot6.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot6.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot6.Name = "nudExpTimeSlot6";
			this.nudExpTimeSlot6.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot6.TabIndex = 34;
			this.nudExpTimeSlot6.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot6
			// 
			this.nudNumFlatsSlot6.Enabled = false;
			this.nudNumFlatsSlot6.Location = new System.Drawing.Point(425, 173);
			this.nudNumFlatsSlot6.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot6.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot6.Name = "nudNumFlatsSlot6";
			this.nudNumFlatsSlot6.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot6.TabIndex = 36;
			this.nudNumFlatsSlot6.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot6
			// 
			this.cbBinningSlot6.Enabled = false;
			this.cbBinningSlot6.FormattingEnabled = true;
			this.cbBinningSlot6.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot6.Location = new System.Drawing.Point(350, 172);
			this.cbBinningSlot6.Name = "cbBinningSlot6";
			this.cbBinningSlot6.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot6.TabIndex = 35;
			// 
			// cbFilterSlot6
			// 
			this.cbFilterSlot6.Enabled = false;
			this.cbFilterSlot6.FormattingEnabled = true;
			this.cbFilterSlot6.Location = new System.Drawing.Point(56, 172);
			this.cbFilterSlot6.Name = "cbFilterSlot6";
			this.cbFilterSlot6.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot6.TabIndex = 32;
			// 
			// chkBoxSlot6
			// 
			this.chkBoxSlot6.AutoSize = true;
			this.chkBoxSlot6.Location = new System.Drawing.Point(9, 176);
			this.chkBoxSlot6.Name = "chkBoxSlot6";
			this.chkBoxSlot6.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot6.TabIndex = 31;
			this.chkBoxSlot6.Text = "6";
			this.chkBoxSlot6.UseVisualStyleBackColor = true;
			this.chkBoxSlot6.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot5
			// 
			this.nudExpTimeSlot5.DecimalPlaces = 1;
			this.nudExpTimeSlot5.Enabled = false;
			this.nudExpTimeSlot5.Location = new System.Drawing.Point(275, 146);
			this.nudExpTimeSlot5.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot5.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot5.Name = "nudExpTimeSlot5";
			this.nudExpTimeSlot5.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot5.TabIndex = 28;
			this.nudExpTimeSlot5.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot5
			// 
			this.nudNumFlatsSlot5.Enabled = false;
			this.nudNumFlatsSlot5.Location = new System.Drawing.Point(425, 146);
			this.nudNumFlatsSlot5.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot5.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot5.Name = "nudNumFlatsSlot5";
			this.nudNumFlatsSlot5.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot5.TabIndex = 30;
			this.nudNumFlatsSlot5.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot5
			// 
			this.cbBinningSlot5.Enabled = false;
			this.cbBinningSlot5.FormattingEnabled = true;
			this.cbBinningSlot5.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot5.Location = new System.Drawing.Point(350, 145);
			this.cbBinningSlot5.Name = "cbBinningSlot5";
			this.cbBinningSlot5.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot5.TabIndex = 29;
			// 
			// cbFilterSlot5
			// 
			this.cbFilterSlot5.Enabled = false;
			this.cbFilterSlot5.FormattingEnabled = true;
			this.cbFilterSlot5.Location = new System.Drawing.Point(56, 145);
			this.cbFilterSlot5.Name = "cbFilterSlot5";
			this.cbFilterSlot5.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot5.TabIndex = 26;
			// 
			// chkBoxSlot5
			// 
			this.chkBoxSlot5.AutoSize = true;
			this.chkBoxSlot5.Location = new System.Drawing.Point(9, 149);
			this.chkBoxSlot5.Name = "chkBoxSlot5";
			this.chkBoxSlot5.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot5.TabIndex = 25;
			this.chkBoxSlot5.Text = "5";
			this.chkBoxSlot5.UseVisualStyleBackColor = true;
			this.chkBoxSlot5.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot4
			// 
			this.nudExpTimeSlot4.DecimalPlaces = 1;
			this.nudExpTimeSlot4.Enabled = false;
			this.nudExpTimeSlot4.Location = new System.Drawing.Point(275, 119);
			this.nudExpTimeSlot4.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot4.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot4.Name = "nudExpTimeSlot4";
			this.nudExpTimeSlot4.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot4.TabIndex = 22;
			this.nudExpTimeSlot4.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot4
			// 
			this.nudNumFlatsSlot4.Enabled = false;
			this.nudNumFlatsSlot4.Location = new System.Drawing.Point(425, 119);
			this.nudNumFlatsSlot4.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot4.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot4.Name = "nudNumFlatsSlot4";
			this.nudNumFlatsSlot4.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot4.TabIndex = 24;
			this.nudNumFlatsSlot4.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot4
			// 
			this.cbBinningSlot4.Enabled = false;
			this.cbBinningSlot4.FormattingEnabled = true;
			this.cbBinningSlot4.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot4.Location = new System.Drawing.Point(350, 118);
			this.cbBinningSlot4.Name = "cbBinningSlot4";
			this.cbBinningSlot4.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot4.TabIndex = 23;
			// 
			// cbFilterSlot4
			// 
			this.cbFilterSlot4.Enabled = false;
			this.cbFilterSlot4.FormattingEnabled = true;
			this.cbFilterSlot4.Location = new System.Drawing.Point(56, 118);
			this.cbFilterSlot4.Name = "cbFilterSlot4";
			this.cbFilterSlot4.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot4.TabIndex = 20;
			// 
			// chkBoxSlot4
			// 
			this.chkBoxSlot4.AutoSize = true;
			this.chkBoxSlot4.Location = new System.Drawing.Point(9, 122);
			this.chkBoxSlot4.Name = "chkBoxSlot4";
			this.chkBoxSlot4.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot4.TabIndex = 19;
			this.chkBoxSlot4.Text = "4";
			this.chkBoxSlot4.UseVisualStyleBackColor = true;
			this.chkBoxSlot4.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot3
			// 
			this.nudExpTimeSlot3.DecimalPlaces = 1;
			this.nudExpTimeSlot3.Enabled = false;
			this.nudExpTimeSlot3.Location = new System.Drawing.Point(275, 92);
			this.nudExpTimeSlot3.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot3.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot3.Name = "nudExpTimeSlot3";
			this.nudExpTimeSlot3.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot3.TabIndex = 16;
			this.nudExpTimeSlot3.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot3
			// 
			this.nudNumFlatsSlot3.Enabled = false;
			this.nudNumFlatsSlot3.Location = new System.Drawing.Point(425, 92);
			this.nudNumFlatsSlot3.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot3.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot3.Name = "nudNumFlatsSlot3";
			this.nudNumFlatsSlot3.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot3.TabIndex = 18;
			this.nudNumFlatsSlot3.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot3
			// 
			this.cbBinningSlot3.Enabled = false;
			this.cbBinningSlot3.FormattingEnabled = true;
			this.cbBinningSlot3.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot3.Location = new System.Drawing.Point(350, 91);
			this.cbBinningSlot3.Name = "cbBinningSlot3";
			this.cbBinningSlot3.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot3.TabIndex = 17;
			// 
			// cbFilterSlot3
			// 
			this.cbFilterSlot3.Enabled = false;
			this.cbFilterSlot3.FormattingEnabled = true;
			this.cbFilterSlot3.Location = new System.Drawing.Point(56, 91);
			this.cbFilterSlot3.Name = "cbFilterSlot3";
			this.cbFilterSlot3.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot3.TabIndex = 14;
			// 
			// chkBoxSlot3
			// 
			this.chkBoxSlot3.AutoSize = true;
			this.chkBoxSlot3.Location = new System.Drawing.Point(9, 95);
			this.chkBoxSlot3.Name = "chkBoxSlot3";
			this.chkBoxSlot3.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot3.TabIndex = 13;
			this.chkBoxSlot3.Text = "3";
			this.chkBoxSlot3.UseVisualStyleBackColor = true;
			this.chkBoxSlot3.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot2
			// 
			this.nudExpTimeSlot2.DecimalPlaces = 1;
			this.nudExpTimeSlot2.Enabled = false;
			this.nudExpTimeSlot2.Location = new System.Drawing.Point(275, 65);
			this.nudExpTimeSlot2.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot2.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot2.Name = "nudExpTimeSlot2";
			this.nudExpTimeSlot2.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot2.TabIndex = 10;
			this.nudExpTimeSlot2.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot2
			// 
			this.nudNumFlatsSlot2.Enabled = false;
			this.nudNumFlatsSlot2.Location = new System.Drawing.Point(425, 65);
			this.nudNumFlatsSlot2.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot2.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot2.Name = "nudNumFlatsSlot2";
			this.nudNumFlatsSlot2.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot2.TabIndex = 12;
			this.nudNumFlatsSlot2.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot2
			// 
			this.cbBinningSlot2.Enabled = false;
			this.cbBinningSlot2.FormattingEnabled = true;
			this.cbBinningSlot2.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot2.Location = new System.Drawing.Point(350, 64);
			this.cbBinningSlot2.Name = "cbBinningSlot2";
			this.cbBinningSlot2.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot2.TabIndex = 11;
			// 
			// cbFilterSlot2
			// 
			this.cbFilterSlot2.Enabled = false;
			this.cbFilterSlot2.FormattingEnabled = true;
			this.cbFilterSlot2.Location = new System.Drawing.Point(56, 64);
			this.cbFilterSlot2.Name = "cbFilterSlot2";
			this.cbFilterSlot2.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot2.TabIndex = 8;
			// 
			// chkBoxSlot2
			// 
			this.chkBoxSlot2.AutoSize = true;
			this.chkBoxSlot2.Location = new System.Drawing.Point(9, 68);
			this.chkBoxSlot2.Name = "chkBoxSlot2";
			this.chkBoxSlot2.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot2.TabIndex = 7;
			this.chkBoxSlot2.Text = "2";
			this.chkBoxSlot2.UseVisualStyleBackColor = true;
			this.chkBoxSlot2.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// nudExpTimeSlot1
			// 
			this.nudExpTimeSlot1.DecimalPlaces = 1;
			this.nudExpTimeSlot1.Enabled = false;
			this.nudExpTimeSlot1.Increment = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot1.Location = new System.Drawing.Point(275, 38);
			this.nudExpTimeSlot1.Maximum = new decimal(new int[] {
									600,
									0,
									0,
									65536});
			this.nudExpTimeSlot1.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.nudExpTimeSlot1.Name = "nudExpTimeSlot1";
			this.nudExpTimeSlot1.Size = new System.Drawing.Size(69, 20);
			this.nudExpTimeSlot1.TabIndex = 4;
			this.nudExpTimeSlot1.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// nudNumFlatsSlot1
			// 
			this.nudNumFlatsSlot1.Enabled = false;
			this.nudNumFlatsSlot1.Location = new System.Drawing.Point(425, 38);
			this.nudNumFlatsSlot1.Maximum = new decimal(new int[] {
									1000,
									0,
									0,
									0});
			this.nudNumFlatsSlot1.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumFlatsSlot1.Name = "nudNumFlatsSlot1";
			this.nudNumFlatsSlot1.Size = new System.Drawing.Size(69, 20);
			this.nudNumFlatsSlot1.TabIndex = 6;
			this.nudNumFlatsSlot1.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// cbBinningSlot1
			// 
			this.cbBinningSlot1.Enabled = false;
			this.cbBinningSlot1.FormattingEnabled = true;
			this.cbBinningSlot1.Items.AddRange(new object[] {
									"1 x 1",
									"2 x 2",
									"3 x 3"});
			this.cbBinningSlot1.Location = new System.Drawing.Point(350, 37);
			this.cbBinningSlot1.Name = "cbBinningSlot1";
			this.cbBinningSlot1.Size = new System.Drawing.Size(69, 21);
			this.cbBinningSlot1.TabIndex = 5;
			// 
			// cbFilterSlot1
			// 
			this.cbFilterSlot1.Enabled = false;
			this.cbFilterSlot1.FormattingEnabled = true;
			this.cbFilterSlot1.Location = new System.Drawing.Point(56, 37);
			this.cbFilterSlot1.Name = "cbFilterSlot1";
			this.cbFilterSlot1.Size = new System.Drawing.Size(130, 21);
			this.cbFilterSlot1.TabIndex = 2;
			// 
			// chkBoxSlot1
			// 
			this.chkBoxSlot1.AutoSize = true;
			this.chkBoxSlot1.Location = new System.Drawing.Point(9, 41);
			this.chkBoxSlot1.Name = "chkBoxSlot1";
			this.chkBoxSlot1.Size = new System.Drawing.Size(32, 17);
			this.chkBoxSlot1.TabIndex = 1;
			this.chkBoxSlot1.Text = "1";
			this.chkBoxSlot1.UseVisualStyleBackColor = true;
			this.chkBoxSlot1.CheckedChanged+= new System.EventHandler(this.CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(422, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Anzahl";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(347, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Binning";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(272, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Dauer";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(53, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Filter";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "#";
			// 
			// bSequenceOK
			// 
			this.bSequenceOK.Location = new System.Drawing.Point(202, 354);
			this.bSequenceOK.Name = "bSequenceOK";
			this.bSequenceOK.Size = new System.Drawing.Size(80, 23);
			this.bSequenceOK.TabIndex = 1;
			this.bSequenceOK.Text = "OK";
			this.bSequenceOK.UseVisualStyleBackColor = true;
			this.bSequenceOK.Click+= new System.EventHandler(this.bSequenceOK_Click);
			// 
			// SequenceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 403);
			this.Controls.Add(this.bSequenceOK);
			this.Controls.Add(this.gbSequence);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SequenceForm";
			this.Text = "Sequence";
			this.gbSequence.ResumeLayout(false);
			this.gbSequence.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIntensitySlot1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExpTimeSlot1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNumFlatsSlot1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		// SlotActive?
		public bool isSlotActive(int slotnum)
		{
			// Valid slot numbers are 1 to 10; any other number finds no hashtable entry, and the
			// property access then fails on null. The same holds for every accessor below.
			return ((CheckBox)controlHashtable[ "chkBoxSlot" + slotnum ]).Checked;
		}
		
		// SlotActive setzen
		public void setSlotActive(int slotnum, bool active)
		{
			((CheckBox)controlHashtable[ "chkBoxSlot" + slotnum ]).Checked = active;
		}
		
		// Filterindex
		public int getFilterIndex(int slotnum)
		{
			// Index into the filter list in the order it was passed to the constructor, so 0 is
			// the first filter.
			return ((ComboBox)controlHashtable[ "cbFilterSlot" + slotnum ]).SelectedIndex;
		}
		
		// Filterindex setzen
		public void setFilterIndex(int slotnum, int index)
		{
			((ComboBox)controlHashtable[ "cbFilterSlot" + slotnum ]).SelectedIndex = index;
		}
		
		// Intensität
		public int getIntensity(int slotnum)
		{
			// The range is 0 to 255, with 255 as the default; the decimal cast to int drops any
			// fraction.
			return (int)((NumericUpDown)controlHashtable[ "nudIntensitySlot" + slotnum ]).Value;
		}
		
		// Intensität setzen
		public void setIntensity(int slotnum, int intensity)
		{
			((NumericUpDown)controlHashtable[ "nudIntensitySlot" + slotnum ]).Value = intensity;
		}
		
		// Belichtungszeit
		public double getExposureTime(int slotnum)
		{
			// Limited to 0.1 to 60.0 in steps of one decimal place, with 1.0 as the default.
			// Setting a value outside these limits through setExposureTime throws.
			return (double)((NumericUpDown)controlHashtable[ "nudExpTimeSlot" + slotnum ]).Value;
		}
		
		// Belichtungszeit setzen
		public void setExposureTime(int slotnum, decimal exptime)
		{
			((NumericUpDown)controlHashtable[ "nudExpTimeSlot" + slotnum ]).Value = exptime;
		}
		
		// binning
		public int getBinning(int slotnum)
		{
			// Returns 0, 1 or 2 for "1 x 1", "2 x 2" or "3 x 3".
			return ((ComboBox)controlHashtable[ "cbBinningSlot" + slotnum ]).SelectedIndex;
		}
		
		// binning setzen
		public void setBinning(int slotnum, int index)
		{
			((ComboBox)controlHashtable[ "cbBinningSlot" + slotnum ]).SelectedIndex = index;
		}
		
		// numexposures
		public int getNumExposures(int slotnum)
		{
			// The count runs from 1 to 1000 and defaults to 1.
			return (int)((NumericUpDown)controlHashtable[ "nudNumFlatsSlot" + slotnum ]).Value;
		}
		
		// numexp setzen
		public void setNumExposures(int slotnum, int numexp)
		{
			((NumericUpDown)controlHashtable[ "nudNumFlatsSlot" + slotnum ]).Value = numexp;
		}
		
		// Autoexpose?
		public bool AutoExpose
		{
			get { return autoExpose; }
			set
			{
				autoExpose = value;
				// Reapplies the brightness rule to all ten slots, because toggling AutoExpose
				// changes it for checked slots without firing any checkbox event. For example,
				// with slot 3 checked, setting true disables its brightness input and setting
				// false enables it again.
				for (int slot=1; slot<11; slot++)
				{
					((NumericUpDown)controlHashtable[ "nudIntensitySlot" + slot ]).Enabled =
						! autoExpose && ((CheckBox)controlHashtable[ "chkBoxSlot" + slot ]).Checked;
				}
			}
		}
		
		// OK-Button geklickt
		private void bSequenceOK_Click(object sender, System.EventArgs e)
		{
			// Closes the form without checking any values; callers read the slots through the
			// getters.
			this.Close();
		}
		
		// Event wenn Checkbox geändert wurde
		private void CheckedChanged(object sender, System.EventArgs e)
		{
			// Recovers the slot number by stripping the name prefix, so "chkBoxSlot7" gives 7. The
			// checkbox names must keep this exact prefix or the conversion fails. setSlotActive
			// fires this handler only when the checked state actually changes.
			int slot = Convert.ToInt32(((CheckBox)sender).Name.Replace("chkBoxSlot",""));
			((ComboBox)controlHashtable[ "cbFilterSlot" + slot ]).Enabled = ((CheckBox)sender).Checked;
			((NumericUpDown)controlHashtable[ "nudExpTimeSlot" + slot ]).Enabled = ((CheckBox)sender).Checked;
			((NumericUpDown)controlHashtable[ "nudIntensitySlot" + slot ]).Enabled = !autoExpose && ((CheckBox)sender).Checked;
			((ComboBox)controlHashtable[ "cbBinningSlot" + slot ]).Enabled = ((CheckBox)sender).Checked;
			((NumericUpDown)controlHashtable[ "nudNumFlatsSlot" + slot ]).Enabled = ((CheckBox)sender).Checked;
		}
	}
}
