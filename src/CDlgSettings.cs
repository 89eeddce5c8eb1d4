/*
 * Shows a settings dialog for program language, temperature unit, pressure unit and the unit in
 * the power group. When the form loads, InitializeControls replaces each caption with a text from
 * the XML text loader if one is found and keeps the resource caption otherwise. It then fills each
 * drop-down list from a list returned by CUtility and preselects the entry that matches the
 * current setting. The OK and Cancel buttons close the dialog through their DialogResult values.
 * The public getters read the selections back from the combo boxes, and the help buttons open help
 * through CUtility.RunBrowser.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Honeywell.ValveTool 
{
	public class CDlgSettings : System.Windows.Forms.Form
	{
		#region Eigene Variablen


		/// <summary>
		/// Supplies the unit and language lists, the current settings and the help browser; it is
		/// used on Load, in the getters and in RunHelp, so it must not be null.
		/// </summary>
		private CUtility m_cuUtility						= null;
		/// <summary>
		/// Text loader queried by Translate for every caption shown on Load.
		/// </summary>
		private LCTFromXML.CLoadControlTextsFromXML m_clXML = null;
		#endregion

		#region Felder
		private System.Windows.Forms.TabControl tabControlProgram;
		private System.Windows.Forms.Button btSettingsCancel;
		private System.Windows.Forms.Button btSettingsOK;
		private System.Windows.Forms.TabPage tabPageProgrammSettings;
		private System.Windows.Forms.GroupBox grbProgLanguage;
		private System.Windows.Forms.GroupBox grbProgTemperature;
		private System.Windows.Forms.ComboBox cboProgLanguage;
		private System.Windows.Forms.ComboBox cboProgTemperature;
		private System.Windows.Forms.ComboBox cboProgVolage;
		private System.Windows.Forms.ComboBox cboProgPrint;
		private System.Windows.Forms.Button btSetTemperatureHelp;
		private System.Windows.Forms.Button btSetLanguageHelp;
		private System.Windows.Forms.GroupBox grbPressureUnit;
		private System.Windows.Forms.Button btSetPressureHelp;
		private System.Windows.Forms.GroupBox grbPowerUnit;
		private System.Windows.Forms.Button btPowerUnitHelp;
	

		// Pflichtfeld des Designers.
		private System.ComponentModel.Container components		= null;
		#endregion 
		public string m_strPressure								= null;
		public string m_strTemperature							= null;
		public string m_strLanguage								= null;
		public string m_strVoltage								= null;

		#region Konstruktor
	
		/// <summary>
		/// Both references are stored before InitializeComponent, and neither is used until the
		/// Load event fires.
		/// </summary>
		public CDlgSettings(CUtility cUtility,LCTFromXML.CLoadControlTextsFromXML cXML)
		{
			// Erforderlich für die Windows Form-Designerunterstützung
			m_cuUtility = cUtility;
			m_clXML = cXML;
			InitializeComponent();
		}
		#endregion
		#region Destruktor
		/// <summary>
		/// Die verwendeten Ressoucen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion
	

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CDlgSettings));
			this.tabControlProgram = new System.Windows.Forms.TabControl();
			this.tabPageProgrammSettings = new System.Windows.Forms.TabPage();
			this.grbPressureUnit = new System.Windows.Forms.GroupBox();
			this.cboProgPrint = new System.Windows.Forms.ComboBox();
			this.btSetPressureHelp = new System.Windows.Forms.Button();
			this.grbProgTemperature = new System.Windows.Forms.GroupBox();
			this.cboProgTemperature = new System.Windows.Forms.ComboBox();
			this.btSetTemperatureHelp = new System.Windows.Forms.Button();
			this.grbPowerUnit = new System.Windows.Forms.GroupBox();
			this.cboProgVolage = new System.Windows.Forms.ComboBox();
			this.btPowerUnitHelp = new System.Windows.Forms.Button();
			this.grbProgLanguage = new System.Windows.Forms.GroupBox();
			this.cboProgLanguage = new System.Windows.Forms.ComboBox();
			this.btSetLanguageHelp = new System.Windows.Forms.Button();
			this.btSettingsCancel = new System.Windows.Forms.Button();
			this.btSettingsOK = new System.Windows.Forms.Button();
			this.tabControlProgram.SuspendLayout();
			this.tabPageProgrammSettings.SuspendLayout();
			this.grbPressureUnit.SuspendLayout();
			this.grbProgTemperature.SuspendLayout();
			this.grbPowerUnit.SuspendLayout();
			this.grbProgLanguage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlProgram
			// 
			this.tabControlProgram.AccessibleDescription = ((string)(resources.GetObject("tabControlProgram.AccessibleDescription")));
			this.tabControlProgram.AccessibleName = ((string)(resources.GetObject("tabControlProgram.AccessibleName")));
			this.tabControlProgram.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControlProgram.Alignment")));
			this.tabControlProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlProgram.Anchor")));
			this.tabControlProgram.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControlProgram.Appearance")));
			this.tabControlProgram.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControlProgram.BackgroundImage")));
			this.tabControlProgram.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.tabPageProgrammSettings});
			this.tabControlProgram.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlProgram.Dock")));
			this.tabControlProgram.Enabled = ((bool)(resources.GetObject("tabControlProgram.Enabled")));
			this.tabControlProgram.Font = ((System.Drawing.Font)(resources.GetObject("tabControlProgram.Font")));
			this.tabControlProgram.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlProgram.ImeMode")));
			this.tabControlProgram.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControlProgram.ItemSize")));
			this.tabControlProgram.Location = ((System.Drawing.Point)(resources.GetObject("tabControlProgram.Location")));
			this.tabControlProgram.Name = "tabControlProgram";
			this.tabControlProgram.Padding = ((System.Drawing.Point)(resources.GetObject("tabControlProgram.Padding")));
			this.tabControlProgram.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlProgram.RightToLeft")));
			this.tabControlProgram.SelectedIndex = 0;
			this.tabControlProgram.ShowToolTips = ((bool)(resources.GetObject("tabControlProgram.ShowToolTips")));
			this.tabControlProgram.Size = ((System.Drawing.Size)(resources.GetObject("tabControlProgram.Size")));
			this.tabControlProgram.TabIndex = ((int)(resources.GetObject("tabControlProgram.TabIndex")));
			this.tabControlProgram.Text = resources.GetString("tabControlProgram.Text");
			this.tabControlProgram.Visible = ((bool)(resources.GetObject("tabControlProgram.Visible")));
			// 
			// tabPageProgrammSettings
			// 
			this.tabPageProgrammSettings.AccessibleDescription = ((string)(resources.GetObject("tabPageProgrammSettings.AccessibleDescription")));
			this.tabPageProgrammSettings.AccessibleName = ((string)(resources.GetObject("tabPageProgrammSettings.AccessibleName")));
			this.tabPageProgrammSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageProgrammSettings.Anchor")));
			this.tabPageProgrammSettings.AutoScroll = ((bool)(resources.GetObject("tabPageProgrammSettings.AutoScroll")));
			this.tabPageProgrammSettings.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageProgrammSettings.AutoScrollMargin")));
			this.tabPageProgrammSettings.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageProgrammSettings.AutoScrollMinSize")));
			this.tabPageProgrammSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageProgrammSettings.BackgroundImage")));
			this.tabPageProgrammSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.grbPressureUnit,
																								  this.grbProgTemperature,
																								  this.grbPowerUnit,
																								  this.grbProgLanguage});
			this.tabPageProgrammSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageProgrammSettings.Dock")));
			this.tabPageProgrammSettings.Enabled = ((bool)(resources.GetObject("tabPageProgrammSettings.Enabled")));
			this.tabPageProgrammSettings.Font = ((System.Drawing.Font)(resources.GetObject("tabPageProgrammSettings.Font")));
			this.tabPageProgrammSettings.ImageIndex = ((int)(resources.GetObject("tabPageProgrammSettings.ImageIndex")));
			this.tabPageProgrammSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageProgrammSettings.ImeMode")));
			this.tabPageProgrammSettings.Location = ((System.Drawing.Point)(resources.GetObject("tabPageProgrammSettings.Location")));
			this.tabPageProgrammSettings.Name = "tabPageProgrammSettings";
			this.tabPageProgrammSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageProgrammSettings.RightToLeft")));
			this.tabPageProgrammSettings.Size = ((System.Drawing.Size)(resources.GetObject("tabPageProgrammSettings.Size")));
			this.tabPageProgrammSettings.TabIndex = ((int)(resources.GetObject("tabPageProgrammSettings.TabIndex")));
			this.tabPageProgrammSettings.Text = resources.GetString("tabPageProgrammSettings.Text");
			this.tabPageProgrammSettings.ToolTipText = resources.GetString("tabPageProgrammSettings.ToolTipText");
			this.tabPageProgrammSettings.Visible = ((bool)(resources.GetObject("tabPageProgrammSettings.Visible")));
			// 
			// grbPressureUnit
			// 
			this.grbPressureUnit.AccessibleDescription = ((string)(resources.GetObject("grbPressureUnit.AccessibleDescription")));
			this.grbPressureUnit.AccessibleName = ((string)(resources.GetObject("grbPressureUnit.AccessibleName")));
			this.grbPressureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grbPressureUnit.Anchor")));
			this.grbPressureUnit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbPressureUnit.BackgroundImage")));
			this.grbPressureUnit.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.cboProgPrint,
																						  this.btSetPressureHelp});
			this.grbPressureUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grbPressureUnit.Dock")));
			this.grbPressureUnit.Enabled = ((bool)(resources.GetObject("grbPressureUnit.Enabled")));
			this.grbPressureUnit.Font = ((System.Drawing.Font)(resources.GetObject("grbPressureUnit.Font")));
			this.grbPressureUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grbPressureUnit.ImeMode")));
			this.grbPressureUnit.Location = ((System.Drawing.Point)(resources.GetObject("grbPressureUnit.Location")));
			this.grbPressureUnit.Name = "grbPressureUnit";
			this.grbPressureUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grbPressureUnit.RightToLeft")));
			this.grbPressureUnit.Size = ((System.Drawing.Size)(resources.GetObject("grbPressureUnit.Size")));
			this.grbPressureUnit.TabIndex = ((int)(resources.GetObject("grbPressureUnit.TabIndex")));
			this.grbPressureUnit.TabStop = false;
			this.grbPressureUnit.Text = resources.GetString("grbPressureUnit.Text");
			this.grbPressureUnit.Visible = ((bool)(resources.GetObject("grbPressureUnit.Visible")));
			// 
			// cboProgPrint
			// 
			this.cboProgPrint.AccessibleDescription = ((string)(resources.GetObject("cboProgPrint.AccessibleDescription")));
			this.cboProgPrint.AccessibleName = ((string)(resources.GetObject("cboProgPrint.AccessibleName")));
			this.cboProgPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboProgPrint.Anchor")));
			this.cboProgPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboProgPrint.BackgroundImage")));
			this.cboProgPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboProgPrint.Dock")));
			this.cboProgPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProgPrint.Enabled = ((bool)(resources.GetObject("cboProgPrint.Enabled")));
			this.cboProgPrint.Font = ((System.Drawing.Font)(resources.GetObject("cboProgPrint.Font")));
			this.cboProgPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboProgPrint.ImeMode")));
			this.cboProgPrint.IntegralHeight = ((bool)(resources.GetObject("cboProgPrint.IntegralHeight")));
			this.cboProgPrint.ItemHeight = ((int)(resources.GetObject("cboProgPrint.ItemHeight")));
			this.cboProgPrint.Items.AddRange(new object[] {
															  resources.GetString("cboProgPrint.Items.Items")});
			this.cboProgPrint.Location = ((System.Drawing.Point)(resources.GetObject("cboProgPrint.Location")));
			this.cboProgPrint.MaxDropDownItems = ((int)(resources.GetObject("cboProgPrint.MaxDropDownItems")));
			this.cboProgPrint.MaxLength = ((int)(resources.GetObject("cboProgPrint.MaxLength")));
			this.cboProgPrint.Name = "cboProgPrint";
			this.cboProgPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboProgPrint.RightToLeft")));
			this.cboProgPrint.Size = ((System.Drawing.Size)(resources.GetObject("cboProgPrint.Size")));
			this.cboProgPrint.TabIndex = ((int)(resources.GetObject("cboProgPrint.TabIndex")));
			this.cboProgPrint.Text = resources.GetString("cboProgPrint.Text");
			this.cboProgPrint.Visible = ((bool)(resources.GetObject("cboProgPrint.Visible")));
			// 
			// btSetPressureHelp
			// 
			this.btSetPressureHelp.AccessibleDescription = ((string)(resources.GetObject("btSetPressureHelp.AccessibleDescription")));
			this.btSetPressureHelp.AccessibleName = ((string)(resources.GetObject("btSetPressureHelp.AccessibleName")));
			this.btSetPressureHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSetPressureHelp.Anchor")));
			this.btSetPressureHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSetPressureHelp.BackgroundImage")));
			this.btSetPressureHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSetPressureHelp.Dock")));
			this.btSetPressureHelp.Enabled = ((bool)(resources.GetObject("btSetPressureHelp.Enabled")));
			this.btSetPressureHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSetPressureHelp.FlatStyle")));
			this.btSetPressureHelp.Font = ((System.Drawing.Font)(resources.GetObject("btSetPressureHelp.Font")));
			this.btSetPressureHelp.Image = ((System.Drawing.Image)(resources.GetObject("btSetPressureHelp.Image")));
			this.btSetPressureHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSetPressureHelp.ImageAlign")));
			this.btSetPressureHelp.ImageIndex = ((int)(resources.GetObject("btSetPressureHelp.ImageIndex")));
			this.btSetPressureHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSetPressureHelp.ImeMode")));
			this.btSetPressureHelp.Location = ((System.Drawing.Point)(resources.GetObject("btSetPressureHelp.Location")));
			this.btSetPressureHelp.Name = "btSetPressureHelp";
			this.btSetPressureHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSetPressureHelp.RightToLeft")));
			this.btSetPressureHelp.Size = ((System.Drawing.Size)(resources.GetObject("btSetPressureHelp.Size")));
			this.btSetPressureHelp.TabIndex = ((int)(resources.GetObject("btSetPressureHelp.TabIndex")));
			this.btSetPressureHelp.Text = resources.GetString("btSetPressureHelp.Text");
			this.btSetPressureHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSetPressureHelp.TextAlign")));
			this.btSetPressureHelp.Visible = ((bool)(resources.GetObject("btSetPressureHelp.Visible")));
			this.btSetPressureHelp.Click += new System.EventHandler(this.btSetPressureHelp_Click);
			// 
			// grbProgTemperature
			// 
			this.grbProgTemperature.AccessibleDescription = ((string)(resources.GetObject("grbProgTemperature.AccessibleDescription")));
			this.grbProgTemperature.AccessibleName = ((string)(resources.GetObject("grbProgTemperature.AccessibleName")));
			this.grbProgTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grbProgTemperature.Anchor")));
			this.grbProgTemperature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbProgTemperature.BackgroundImage")));
			this.grbProgTemperature.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.cboProgTemperature,
																							 this.btSetTemperatureHelp});
			this.grbProgTemperature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grbProgTemperature.Dock")));
			this.grbProgTemperature.Enabled = ((bool)(resources.GetObject("grbProgTemperature.Enabled")));
			this.grbProgTemperature.Font = ((System.Drawing.Font)(resources.GetObject("grbProgTemperature.Font")));
			this.grbProgTemperature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grbProgTemperature.ImeMode")));
			this.grbProgTemperature.Location = ((System.Drawing.Point)(resources.GetObject("grbProgTemperature.Location")));
			this.grbProgTemperature.Name = "grbProgTemperature";
			this.grbProgTemperature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grbProgTemperature.RightToLeft")));
			this.grbProgTemperature.Size = ((System.Drawing.Size)(resources.GetObject("grbProgTemperature.Size")));
			this.grbProgTemperature.TabIndex = ((int)(resources.GetObject("grbProgTemperature.TabIndex")));
			this.grbProgTemperature.TabStop = false;
			this.grbProgTemperature.Text = resources.GetString("grbProgTemperature.Text");
			this.grbProgTemperature.Visible = ((bool)(resources.GetObject("grbProgTemperature.Visible")));
			// 
			// cboProgTemperature
			// 
			this.cboProgTemperature.AccessibleDescription = ((string)(resources.GetObject("cboProgTemperature.AccessibleDescription")));
			this.cboProgTemperature.AccessibleName = ((string)(resources.GetObject("cboProgTemperature.AccessibleName")));
			this.cboProgTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboProgTemperature.Anchor")));
			this.cboProgTemperature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboProgTemperature.BackgroundImage")));
			this.cboProgTemperature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboProgTemperature.Dock")));
			this.cboProgTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProgTemperature.Enabled = ((bool)(resources.GetObject("cboProgTemperature.Enabled")));
			this.cboProgTemperature.Font = ((System.Drawing.Font)(resources.GetObject("cboProgTemperature.Font")));
			this.cboProgTemperature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboProgTemperature.ImeMode")));
			this.cboProgTemperature.IntegralHeight = ((bool)(resources.GetObject("cboProgTemperature.IntegralHeight")));
			this.cboProgTemperature.ItemHeight = ((int)(resources.GetObject("cboProgTemperature.ItemHeight")));
			this.cboProgTemperature.Items.AddRange(new object[] {
																   resources.GetString("cboProgTemperature.Items.Items")});
			this.cboProgTemperature.Location = ((System.Drawing.Point)(resources.GetObject("cboProgTemperature.Location")));
			this.cboProgTemperature.MaxDropDownItems = ((int)(resources.GetObject("cboProgTemperature.MaxDropDownItems")));
			this.cboProgTemperature.MaxLength = ((int)(resources.GetObject("cboProgTemperature.MaxLength")));
			this.cboProgTemperature.Name = "cboProgTemperature";
			this.cboProgTemperature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboProgTemperature.RightToLeft")));
			this.cboProgTemperature.Size = ((System.Drawing.Size)(resources.GetObject("cboProgTemperature.Size")));
			this.cboProgTemperature.TabIndex = ((int)(resources.GetObject("cboProgTemperature.TabIndex")));
			this.cboProgTemperature.Text = resources.GetString("cboProgTemperature.Text");
			this.cboProgTemperature.Visible = ((bool)(resources.GetObject("cboProgTemperature.Visible")));
			// 
			// btSetTemperatureHelp
			// 
			this.btSetTemperatureHelp.AccessibleDescription = ((string)(resources.GetObject("btSetTemperatureHelp.AccessibleDescription")));
			this.btSetTemperatureHelp.AccessibleName = ((string)(resources.GetObject("btSetTemperatureHelp.AccessibleName")));
			this.btSetTemperatureHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSetTemperatureHelp.Anchor")));
			this.btSetTemperatureHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSetTemperatureHelp.BackgroundImage")));
			this.btSetTemperatureHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSetTemperatureHelp.Dock")));
			this.btSetTemperatureHelp.Enabled = ((bool)(resources.GetObject("btSetTemperatureHelp.Enabled")));
			this.btSetTemperatureHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSetTemperatureHelp.FlatStyle")));
			this.btSetTemperatureHelp.Font = ((System.Drawing.Font)(resources.GetObject("btSetTemperatureHelp.Font")));
			this.btSetTemperatureHelp.Image = ((System.Drawing.Image)(resources.GetObject("btSetTemperatureHelp.Image")));
			this.btSetTemperatureHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSetTemperatureHelp.ImageAlign")));
			this.btSetTemperatureHelp.ImageIndex = ((int)(resources.GetObject("btSetTemperatureHelp.ImageIndex")));
			this.btSetTemperatureHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSetTemperatureHelp.ImeMode")));
			this.btSetTemperatureHelp.Location = ((System.Drawing.Point)(resources.GetObject("btSetTemperatureHelp.Location")));
			this.btSetTemperatureHelp.Name = "btSetTemperatureHelp";
			this.btSetTemperatureHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSetTemperatureHelp.RightToLeft")));
			this.btSetTemperatureHelp.Size = ((System.Drawing.Size)(resources.GetObject("btSetTemperatureHelp.Size")));
			this.btSetTemperatureHelp.TabIndex = ((int)(resources.GetObject("btSetTemperatureHelp.TabIndex")));
			this.btSetTemperatureHelp.Text = resources.GetString("btSetTemperatureHelp.Text");
			this.btSetTemperatureHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSetTemperatureHelp.TextAlign")));
			this.btSetTemperatureHelp.Visible = ((bool)(resources.GetObject("btSetTemperatureHelp.Visible")));
			this.btSetTemperatureHelp.Click += new System.EventHandler(this.btSetTemperatureHelp_Click);
			// 
			// grbPowerUnit
			// 
			this.grbPowerUnit.AccessibleDescription = ((string)(resources.GetObject("grbPowerUnit.AccessibleDescription")));
			this.grbPowerUnit.AccessibleName = ((string)(resources.GetObject("grbPowerUnit.AccessibleName")));
			this.grbPowerUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grbPowerUnit.Anchor")));
			this.grbPowerUnit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbPowerUnit.BackgroundImage")));
			this.grbPowerUnit.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.cboProgVolage,
																					   this.btPowerUnitHelp});
			this.grbPowerUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grbPowerUnit.Dock")));
			this.grbPowerUnit.Enabled = ((bool)(resources.GetObject("grbPowerUnit.Enabled")));
			this.grbPowerUnit.Font = ((System.Drawing.Font)(resources.GetObject("grbPowerUnit.Font")));
			this.grbPowerUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grbPowerUnit.ImeMode")));
			this.grbPowerUnit.Location = ((System.Drawing.Point)(resources.GetObject("grbPowerUnit.Location")));
			this.grbPowerUnit.Name = "grbPowerUnit";
			this.grbPowerUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grbPowerUnit.RightToLeft")));
			this.grbPowerUnit.Size = ((System.Drawing.Size)(resources.GetObject("grbPowerUnit.Size")));
			this.grbPowerUnit.TabIndex = ((int)(resources.GetObject("grbPowerUnit.TabIndex")));
			this.grbPowerUnit.TabStop = false;
			this.grbPowerUnit.Text = resources.GetString("grbPowerUnit.Text");
			this.grbPowerUnit.Visible = ((bool)(resources.GetObject("grbPowerUnit.Visible")));
			// 
			// cboProgVolage
			// 
			this.cboProgVolage.AccessibleDescription = ((string)(resources.GetObject("cboProgVolage.AccessibleDescription")));
			this.cboProgVolage.AccessibleName = ((string)(resources.GetObject("cboProgVolage.AccessibleName")));
			this.cboProgVolage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboProgVolage.Anchor")));
			this.cboProgVolage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboProgVolage.BackgroundImage")));
			this.cboProgVolage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboProgVolage.Dock")));
			this.cboProgVolage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProgVolage.Enabled = ((bool)(resources.GetObject("cboProgVolage.Enabled")));
			this.cboProgVolage.Font = ((System.Drawing.Font)(resources.GetObject("cboProgVolage.Font")));
			this.cboProgVolage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboProgVolage.ImeMode")));
			this.cboProgVolage.IntegralHeight = ((bool)(resources.GetObject("cboProgVolage.IntegralHeight")));
			this.cboProgVolage.ItemHeight = ((int)(resources.GetObject("cboProgVolage.ItemHeight")));
			this.cboProgVolage.Items.AddRange(new object[] {
															   resources.GetString("cboProgVolage.Items.Items")});
			this.cboProgVolage.Location = ((System.Drawing.Point)(resources.GetObject("cboProgVolage.Location")));
			this.cboProgVolage.MaxDropDownItems = ((int)(resources.GetObject("cboProgVolage.MaxDropDownItems")));
			this.cboProgVolage.MaxLength = ((int)(resources.GetObject("cboProgVolage.MaxLength")));
			this.cboProgVolage.Name = "cboProgVolage";
			this.cboProgVolage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboProgVolage.RightToLeft")));
			this.cboProgVolage.Size = ((System.Drawing.Size)(resources.GetObject("cboProgVolage.Size")));
			this.cboProgVolage.TabIndex = ((int)(resources.GetObject("cboProgVolage.TabIndex")));
			this.cboProgVolage.Text = resources.GetString("cboProgVolage.Text");
			this.cboProgVolage.Visible = ((bool)(resources.GetObject("cboProgVolage.Visible")));
			// 
			// btPowerUnitHelp
			// 
			this.btPowerUnitHelp.AccessibleDescription = ((string)(resources.GetObject("btPowerUnitHelp.AccessibleDescription")));
			this.btPowerUnitHelp.AccessibleName = ((string)(resources.GetObject("btPowerUnitHelp.AccessibleName")));
			this.btPowerUnitHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btPowerUnitHelp.Anchor")));
			this.btPowerUnitHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPowerUnitHelp.BackgroundImage")));
			this.btPowerUnitHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btPowerUnitHelp.Dock")));
			this.btPowerUnitHelp.Enabled = ((bool)(resources.GetObject("btPowerUnitHelp.Enabled")));
			this.btPowerUnitHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btPowerUnitHelp.FlatStyle")));
			this.btPowerUnitHelp.Font = ((System.Drawing.Font)(resources.GetObject("btPowerUnitHelp.Font")));
			this.btPowerUnitHelp.Image = ((System.Drawing.Image)(resources.GetObject("btPowerUnitHelp.Image")));
			this.btPowerUnitHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btPowerUnitHelp.ImageAlign")));
			this.btPowerUnitHelp.ImageIndex = ((int)(resources.GetObject("btPowerUnitHelp.ImageIndex")));
			this.btPowerUnitHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btPowerUnitHelp.ImeMode")));
			this.btPowerUnitHelp.Location = ((System.Drawing.Point)(resources.GetObject("btPowerUnitHelp.Location")));
			this.btPowerUnitHelp.Name = "btPowerUnitHelp";
			this.btPowerUnitHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btPowerUnitHelp.RightToLeft")));
			this.btPowerUnitHelp.Size = ((System.Drawing.Size)(resources.GetObject("btPowerUnitHelp.Size")));
			this.btPowerUnitHelp.TabIndex = ((int)(resources.GetObject("btPowerUnitHelp.TabIndex")));
			this.btPowerUnitHelp.Text = resources.GetString("btPowerUnitHelp.Text");
			this.btPowerUnitHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btPowerUnitHelp.TextAlign")));
			this.btPowerUnitHelp.Visible = ((bool)(resources.GetObject("btPowerUnitHelp.Visible")));
			this.btPowerUnitHelp.Click += new System.EventHandler(this.btPowerUnitHelp_Click);
			// 
			// grbProgLanguage
			// 
			this.grbProgLanguage.AccessibleDescription = ((string)(resources.GetObject("grbProgLanguage.AccessibleDescription")));
			this.grbProgLanguage.AccessibleName = ((string)(resources.GetObject("grbProgLanguage.AccessibleName")));
			this.grbProgLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grbProgLanguage.Anchor")));
			this.grbProgLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbProgLanguage.BackgroundImage")));
			this.grbProgLanguage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.cboProgLanguage,
																						  this.btSetLanguageHelp});
			this.grbProgLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grbProgLanguage.Dock")));
			this.grbProgLanguage.Enabled = ((bool)(resources.GetObject("grbProgLanguage.Enabled")));
			this.grbProgLanguage.Font = ((System.Drawing.Font)(resources.GetObject("grbProgLanguage.Font")));
			this.grbProgLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grbProgLanguage.ImeMode")));
			this.grbProgLanguage.Location = ((System.Drawing.Point)(resources.GetObject("grbProgLanguage.Location")));
			this.grbProgLanguage.Name = "grbProgLanguage";
			this.grbProgLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grbProgLanguage.RightToLeft")));
			this.grbProgLanguage.Size = ((System.Drawing.Size)(resources.GetObject("grbProgLanguage.Size")));
			this.grbProgLanguage.TabIndex = ((int)(resources.GetObject("grbProgLanguage.TabIndex")));
			this.grbProgLanguage.TabStop = false;
			this.grbProgLanguage.Text = resources.GetString("grbProgLanguage.Text");
			this.grbProgLanguage.Visible = ((bool)(resources.GetObject("grbProgLanguage.Visible")));
			// 
			// cboProgLanguage
			// 
			this.cboProgLanguage.AccessibleDescription = ((string)(resources.GetObject("cboProgLanguage.AccessibleDescription")));
			this.cboProgLanguage.AccessibleName = ((string)(resources.GetObject("cboProgLanguage.AccessibleName")));
			this.cboProgLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboProgLanguage.Anchor")));
			this.cboProgLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboProgLanguage.BackgroundImage")));
			this.cboProgLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboProgLanguage.Dock")));
			this.cboProgLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProgLanguage.Enabled = ((bool)(resources.GetObject("cboProgLanguage.Enabled")));
			this.cboProgLanguage.Font = ((System.Drawing.Font)(resources.GetObject("cboProgLanguage.Font")));
			this.cboProgLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboProgLanguage.ImeMode")));
			this.cboProgLanguage.IntegralHeight = ((bool)(resources.GetObject("cboProgLanguage.IntegralHeight")));
			this.cboProgLanguage.ItemHeight = ((int)(resources.GetObject("cboProgLanguage.ItemHeight")));
			this.cboProgLanguage.Items.AddRange(new object[] {
																 resources.GetString("cboProgLanguage.Items.Items")});
			this.cboProgLanguage.Location = ((System.Drawing.Point)(resources.GetObject("cboProgLanguage.Location")));
			this.cboProgLanguage.MaxDropDownItems = ((int)(resources.GetObject("cboProgLanguage.MaxDropDownItems")));
			this.cboProgLanguage.MaxLength = ((int)(resources.GetObject("cboProgLanguage.MaxLength")));
			this.cboProgLanguage.Name = "cboProgLanguage";
			this.cboProgLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboProgLanguage.RightToLeft")));
			this.cboProgLanguage.Size = ((System.Drawing.Size)(resources.GetObject("cboProgLanguage.Size")));
			this.cboProgLanguage.TabIndex = ((int)(resources.GetObject("cboProgLanguage.TabIndex")));
			this.cboProgLanguage.Text = resources.GetString("cboProgLanguage.Text");
			this.cboProgLanguage.Visible = ((bool)(resources.GetObject("cboProgLanguage.Visible")));
			// 
			// btSetLanguageHelp
			// 
			this.btSetLanguageHelp.AccessibleDescription = ((string)(resources.GetObject("btSetLanguageHelp.AccessibleDescription")));
			this.btSetLanguageHelp.AccessibleName = ((string)(resources.GetObject("btSetLanguageHelp.AccessibleName")));
			this.btSetLanguageHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSetLanguageHelp.Anchor")));
			this.btSetLanguageHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSetLanguageHelp.BackgroundImage")));
			this.btSetLanguageHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSetLanguageHelp.Dock")));
			this.btSetLanguageHelp.Enabled = ((bool)(resources.GetObject("btSetLanguageHelp.Enabled")));
			this.btSetLanguageHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSetLanguageHelp.FlatStyle")));
			this.btSetLanguageHelp.Font = ((System.Drawing.Font)(resources.GetObject("btSetLanguageHelp.Font")));
			this.btSetLanguageHelp.Image = ((System.Drawing.Image)(resources.GetObject("btSetLanguageHelp.Image")));
			this.btSetLanguageHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSetLanguageHelp.ImageAlign")));
			this.btSetLanguageHelp.ImageIndex = ((int)(resources.GetObject("btSetLanguageHelp.ImageIndex")));
			this.btSetLanguageHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSetLanguageHelp.ImeMode")));
			this.btSetLanguageHelp.Location = ((System.Drawing.Point)(resources.GetObject("btSetLanguageHelp.Location")));
			this.btSetLanguageHelp.Name = "btSetLanguageHelp";
			this.btSetLanguageHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSetLanguageHelp.RightToLeft")));
			this.btSetLanguageHelp.Size = ((System.Drawing.Size)(resources.GetObject("btSetLanguageHelp.Size")));
			this.btSetLanguageHelp.TabIndex = ((int)(resources.GetObject("btSetLanguageHelp.TabIndex")));
			this.btSetLanguageHelp.Text = resources.GetString("btSetLanguageHelp.Text");
			this.btSetLanguageHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSetLanguageHelp.TextAlign")));
			this.btSetLanguageHelp.Visible = ((bool)(resources.GetObject("btSetLanguageHelp.Visible")));
			this.btSetLanguageHelp.Click += new System.EventHandler(this.btSetLanguageHelp_Click);
			// 
			// btSettingsCancel
			// 
			this.btSettingsCancel.AccessibleDescription = ((string)(resources.GetObject("btSettingsCancel.AccessibleDescription")));
			this.btSettingsCancel.AccessibleName = ((string)(resources.GetObject("btSettingsCancel.AccessibleName")));
			this.btSettingsCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSettingsCancel.Anchor")));
			this.btSettingsCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSettingsCancel.BackgroundImage")));
			this.btSettingsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btSettingsCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSettingsCancel.Dock")));
			this.btSettingsCancel.Enabled = ((bool)(resources.GetObject("btSettingsCancel.Enabled")));
			this.btSettingsCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSettingsCancel.FlatStyle")));
			this.btSettingsCancel.Font = ((System.Drawing.Font)(resources.GetObject("btSettingsCancel.Font")));
			this.btSettingsCancel.Image = ((System.Drawing.Image)(resources.GetObject("btSettingsCancel.Image")));
			this.btSettingsCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSettingsCancel.ImageAlign")));
			this.btSettingsCancel.ImageIndex = ((int)(resources.GetObject("btSettingsCancel.ImageIndex")));
			this.btSettingsCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSettingsCancel.ImeMode")));
			this.btSettingsCancel.Location = ((System.Drawing.Point)(resources.GetObject("btSettingsCancel.Location")));
			this.btSettingsCancel.Name = "btSettingsCancel";
			this.btSettingsCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSettingsCancel.RightToLeft")));
			this.btSettingsCancel.Size = ((System.Drawing.Size)(resources.GetObject("btSettingsCancel.Size")));
			this.btSettingsCancel.TabIndex = ((int)(resources.GetObject("btSettingsCancel.TabIndex")));
			this.btSettingsCancel.Text = resources.GetString("btSettingsCancel.Text");
			this.btSettingsCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSettingsCancel.TextAlign")));
			this.btSettingsCancel.Visible = ((bool)(resources.GetObject("btSettingsCancel.Visible")));
			// 
			// btSettingsOK
			// 
			this.btSettingsOK.AccessibleDescription = ((string)(resources.GetObject("btSettingsOK.AccessibleDescription")));
			this.btSettingsOK.AccessibleName = ((string)(resources.GetObject("btSettingsOK.AccessibleName")));
			this.btSettingsOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSettingsOK.Anchor")));
			this.btSettingsOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSettingsOK.BackgroundImage")));
			this.btSettingsOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSettingsOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSettingsOK.Dock")));
			this.btSettingsOK.Enabled = ((bool)(resources.GetObject("btSettingsOK.Enabled")));
			this.btSettingsOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSettingsOK.FlatStyle")));
			this.btSettingsOK.Font = ((System.Drawing.Font)(resources.GetObject("btSettingsOK.Font")));
			this.btSettingsOK.Image = ((System.Drawing.Image)(resources.GetObject("btSettingsOK.Image")));
			this.btSettingsOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSettingsOK.ImageAlign")));
			this.btSettingsOK.ImageIndex = ((int)(resources.GetObject("btSettingsOK.ImageIndex")));
			this.btSettingsOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSettingsOK.ImeMode")));
			this.btSettingsOK.Location = ((System.Drawing.Point)(resources.GetObject("btSettingsOK.Location")));
			this.btSettingsOK.Name = "btSettingsOK";
			this.btSettingsOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSettingsOK.RightToLeft")));
			this.btSettingsOK.Size = ((System.Drawing.Size)(resources.GetObject("btSettingsOK.Size")));
			this.btSettingsOK.TabIndex = ((int)(resources.GetObject("btSettingsOK.TabIndex")));
			this.btSettingsOK.Text = resources.GetString("btSettingsOK.Text");
			this.btSettingsOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSettingsOK.TextAlign")));
			this.btSettingsOK.Visible = ((bool)(resources.GetObject("btSettingsOK.Visible")));
			// 
			// CDlgSettings
			// 
			this.AcceptButton = this.btSettingsOK;
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btSettingsCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btSettingsOK,
																		  this.btSettingsCancel,
																		  this.tabControlProgram});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CDlgSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.CDlgSettings_Load);
			this.tabControlProgram.ResumeLayout(false);
			this.tabPageProgrammSettings.ResumeLayout(false);
			this.grbPressureUnit.ResumeLayout(false);
			this.grbProgTemperature.ResumeLayout(false);
			this.grbPowerUnit.ResumeLayout(false);
			this.grbProgLanguage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Eigene Funktionen

		/// <summary>
		/// Setzen der kontroll-Daten aus XML-Datei
		/// </summary>
		private void InitializeControls()
		{
			LCTFromXML.CLoadControlTextsFromXML.CAttributes clcAttribute = new LCTFromXML.CLoadControlTextsFromXML.CAttributes();
			
			
			// The form title is looked up under the title attribute name rather than a control
			// name, with the resource title as fallback.
			this.Text = this.Translate(clcAttribute.m_strAttributTitle,this.Text);

			// Each caption is looked up by the control's Name, so renaming a control in the
			// designer breaks its translation lookup.
			grbPressureUnit.Text         = this.Translate(grbPressureUnit.Name.ToString(),grbPressureUnit.Text);
			btSettingsCancel.Text        = this.Translate(btSettingsCancel.Name.ToString(),btSettingsCancel.Text);
			btSettingsOK.Text            = this.Translate(btSettingsOK.Name.ToString(),btSettingsOK.Text);
			tabPageProgrammSettings.Text = this.Translate(tabPageProgrammSettings.Name.ToString(),tabPageProgrammSettings.Text);
			grbProgLanguage.Text         = this.Translate(grbProgLanguage.Name.ToString(),grbProgLanguage.Text);
			grbPowerUnit.Text            = this.Translate(grbPowerUnit.Name.ToString(),grbPowerUnit.Text);
			grbProgTemperature.Text      = this.Translate(grbProgTemperature.Name.ToString(),grbProgTemperature.Text);
			btSetPressureHelp.Text       = this.Translate(btSetPressureHelp.Name.ToString(),btSetPressureHelp.Text);
			btSetTemperatureHelp.Text    = this.Translate(btSetTemperatureHelp.Name.ToString(),btSetTemperatureHelp.Text);
			btPowerUnitHelp.Text         = this.Translate(btPowerUnitHelp.Name.ToString(),btPowerUnitHelp.Text);
			btSetLanguageHelp.Text       = this.Translate(btSetLanguageHelp.Name.ToString(),btSetLanguageHelp.Text);

			
			// Clearing first removes the single placeholder item the designer loaded from
			// resources, so list index i equals combo index i in the loop below.
			this.cboProgLanguage.Items.Clear();
						
			string[] arrLocaleLCID;
			// Expects the stored language in the "value;name" form built by GetLanguage; element 1
			// is the display name compared below, and a string without ';' makes that index throw.
			arrLocaleLCID = m_cuUtility.GetLanguage().Split(new Char[] {';'});

			// Adds every key in list order; if no key equals the stored setting, SelectedIndex
			// stays -1 and the DropDownList shows no entry.
			for (int i=0;i < m_cuUtility.GetSettingLanguages().Count;i++)
			{
				cboProgLanguage.Items.Add(m_cuUtility.GetSettingLanguages().GetKey(i));

				if (m_cuUtility.GetSettingLanguages().GetKey(i).ToString() == arrLocaleLCID[1])
				cboProgLanguage.SelectedIndex = i;
			}

			this.cboProgTemperature.Items.Clear();
			// Same fill-and-preselect pattern, compared against the current temperature setting.
			for (int i=0;i < m_cuUtility.GetTemperatureUnits().Count;i++)
			{
				cboProgTemperature.Items.Add(m_cuUtility.GetTemperatureUnits().GetKey(i));

				if (m_cuUtility.GetTemperatureUnits().GetKey(i).ToString() == m_cuUtility.GetTemperature())
					cboProgTemperature.SelectedIndex = i;
			}

			this.cboProgPrint.Items.Clear();
			// Pressure units go into cboProgPrint, preselecting the one equal to the current
			// pressure setting.
			for (int i=0;i < m_cuUtility.GetPressureUnits().Count;i++)
			{
				cboProgPrint.Items.Add(m_cuUtility.GetPressureUnits().GetKey(i));

				if (m_cuUtility.GetPressureUnits().GetKey(i).ToString() == m_cuUtility.GetPressure())
					cboProgPrint.SelectedIndex = i;
			}
			this.cboProgVolage.Items.Clear();
			// The power group lists the demand units and preselects the one equal to GetPower.
			for (int i=0;i < m_cuUtility.GetDemandUnits().Count;i++)
			{
				cboProgVolage.Items.Add(m_cuUtility.GetDemandUnits().GetKey(i));

				if (m_cuUtility.GetDemandUnits().GetKey(i).ToString() == m_cuUtility.GetPower())
					cboProgVolage.SelectedIndex = i;
			}
		}

		/// <summary>
		/// Gibt den uebersetzten Text des Kontrollelementes aus der XML-Datei zurück, sonst den Originaltext
		/// </summary>
		/// <param name="strTextNameToTranslate">Name(Key) des CT-Elementes im Dokument</param>
		/// <param name="strOriginalValue">Originaltext (-before)</param>
		private string Translate(string strTextNameToTranslate,string strOriginalValue)
		{
			// Searches the SETTINGS section for a control entry with this name; when found, the
			// text sits at index SETTING_XML_TEXT_LINE of the returned list.
			LCTFromXML.CLoadControlTextsFromXML.CAttributes clcAttribute = new LCTFromXML.CLoadControlTextsFromXML.CAttributes();
			ArrayList arlValue									= new ArrayList();

			// Hole den Originaltext aus dem XML
			if (m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.SETTINGS,
											clcAttribute.m_strAttributMain,
											strTextNameToTranslate,
											clcAttribute.m_strAttributControl,
											"",
											ref arlValue))	// Kontrollelement ueberschreibt, wenn vorhanden
				return arlValue[CUtility.CApplicationConstants.SETTING_XML_TEXT_LINE].ToString();
			else
				return strOriginalValue;
		}

		/// <summary>
		/// Gibt die gewaehlte Localisation anhand des uebergebenen schluessels zurueck
		/// </summary>
		/// <param name="strKey"></param>
		/// <returns></returns>
		public string GetLanguageLCID(string strKey)
		{
			// Looks up the value stored for a display name in the language list.
			return m_cuUtility.GetSettingLanguages()[strKey].ToString();
		}

		/// <summary>
		/// Gibt die eingestellte Einheit des Drucks zurück (:=mbar,mbar,mmWs,hPa,kPa,psi,inWs,inHg,mmHg,mmHg,Torr)
		/// </summary>
		/// <returns></returns>
		public string GetPressure()
		{
			// Returns the visible text of the selected pressure entry, or an empty string if
			// nothing is selected.
			return cboProgPrint.Text;
		}

		/// <summary>
		/// Gibt die eingestellte Einheit der Temperatur zurück (:=°C,°F,K)
		/// </summary>
		/// <returns></returns>
		public string GetTemperature()
		{
			return cboProgTemperature.Text;
		}

		/// <summary>
		/// Gibt die aktuelle Localisation zur Darstellung des Programmes zurueck
		/// </summary>
		/// <returns></returns>
		public string GetLanguage()
		{
			// Builds "value;name" from the selected language. For a key K with value V it returns
			// "V;K", which InitializeControls splits and reads back at index 1 as K.
			return m_cuUtility.GetSettingLanguages()[cboProgLanguage.Text].ToString() + ";" + cboProgLanguage.Text;
		}

		/// <summary>
		/// Gibt die aktuelle Spannung zurueck
		/// </summary>
		/// <returns></returns>
		public string GetVoltage()
		{
			// Returns the entry selected in the power group combo box.
			return cboProgVolage.Text;
		}
		
		#endregion	

		#region Eigene Ereignisse
		private void CDlgSettings_Load(object sender, System.EventArgs e)
		{
			// Captions and lists are filled at Load, after both constructor references are set.
			this.InitializeControls();	
		}

		private void btSetTemperatureHelp_Click(object sender, System.EventArgs e)
		{
			// All four help buttons pass the form's Name, so each opens the same help tag.
			this.RunHelp(this.Name.ToString());
		}

		private void btSetLanguageHelp_Click(object sender, System.EventArgs e)
		{
			this.RunHelp(this.Name.ToString());
		}

		private void btSetPressureHelp_Click(object sender, System.EventArgs e)
		{
			this.RunHelp(this.Name.ToString());
		}

		private void btPowerUnitHelp_Click(object sender, System.EventArgs e)
		{
			this.RunHelp(this.Name.ToString());
		}		
		#endregion														  

		#region Interne Funktionen

		/// <summary>
		/// Browser bringt die Hilfedatei
		/// </summary>
		/// <param name="strHelpTagName">Hilfe-tag Name</param>
		private void RunHelp(string strHelpTagName)
		{
			// Moves focus to the OK button, then hands the tag and this form to
			// CUtility.RunBrowser.
			btSettingsOK.Focus();
			m_cuUtility.RunBrowser(strHelpTagName,this);
		}
		#endregion
	}	
}
