using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.XPath;
using System.Resources;
using System.Text;
using Honeywell.ValveTool.LCTFromXML;


namespace Honeywell.ValveTool
{
	/// <summary>
	/// This Window displays the About Dialog.
	/// </summary>
	public class CDlgAbout:System.Windows.Forms.Form
	{
		internal System.Windows.Forms.GroupBox grbAllAbout;
		internal System.Windows.Forms.LinkLabel lblEmail;
		internal System.Windows.Forms.Label lblEmailHead;
		internal System.Windows.Forms.Label lblTown;
		internal System.Windows.Forms.Label lblStreet;
		internal System.Windows.Forms.Label lblAdressHead;
		internal System.Windows.Forms.Label lblDatabaseVersion;
		internal System.Windows.Forms.Label lblDatabaseVersionHead;
		internal System.Windows.Forms.Label lblProgramVersionHead;
		internal System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.ListBox ltbEula;
		internal System.Windows.Forms.Label lblProgramVersion;
		private CUtility m_cuUtility = null;
		private CLoadControlTextsFromXML m_clXML = null;
		private System.ComponentModel.Container components = null;

		public CDlgAbout(CUtility cUtility, CLoadControlTextsFromXML clXML)
		{
			m_cuUtility = cUtility;
			m_clXML = clXML;
            //
            // Required for Windows 
            //
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Erstellt sämtliche Komponenten des Dialogs.
        /// </summary>
        private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(CDlgAbout));
			this.grbAllAbout = new System.Windows.Forms.GroupBox();
			this.ltbEula = new System.Windows.Forms.ListBox();
			this.lblEmail = new System.Windows.Forms.LinkLabel();
			this.lblEmailHead = new System.Windows.Forms.Label();
			this.lblTown = new System.Windows.Forms.Label();
			this.lblStreet = new System.Windows.Forms.Label();
			this.lblAdressHead = new System.Windows.Forms.Label();
			this.lblDatabaseVersion = new System.Windows.Forms.Label();
			this.lblProgramVersion = new System.Windows.Forms.Label();
			this.lblDatabaseVersionHead = new System.Windows.Forms.Label();
			this.lblProgramVersionHead = new System.Windows.Forms.Label();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.grbAllAbout.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbAllAbout
			// 
			this.grbAllAbout.AccessibleDescription = ((string)(resources.GetObject("grbAllAbout.AccessibleDescription")));
			this.grbAllAbout.AccessibleName = ((string)(resources.GetObject("grbAllAbout.AccessibleName")));
			this.grbAllAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grbAllAbout.Anchor")));
			this.grbAllAbout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbAllAbout.BackgroundImage")));
			this.grbAllAbout.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.ltbEula, this.lblEmail, this.lblEmailHead, this.lblTown, this.lblStreet, this.lblAdressHead, this.lblDatabaseVersion, this.lblProgramVersion, this.lblDatabaseVersionHead, this.lblProgramVersionHead, this.lblCompanyName}
				);
			this.grbAllAbout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grbAllAbout.Dock")));
			this.grbAllAbout.Enabled = ((bool)(resources.GetObject("grbAllAbout.Enabled")));
			this.grbAllAbout.Font = ((System.Drawing.Font)(resources.GetObject("grbAllAbout.Font")));
			this.grbAllAbout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grbAllAbout.ImeMode")));
			this.grbAllAbout.Location = ((System.Drawing.Point)(resources.GetObject("grbAllAbout.Location")));
			this.grbAllAbout.Name = "grbAllAbout";
			this.grbAllAbout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grbAllAbout.RightToLeft")));
			this.grbAllAbout.Size = ((System.Drawing.Size)(resources.GetObject("grbAllAbout.Size")));
			this.grbAllAbout.TabIndex = ((int)(resources.GetObject("grbAllAbout.TabIndex")));
			this.grbAllAbout.TabStop = false;
			this.grbAllAbout.Text = resources.GetString("grbAllAbout.Text");
			this.grbAllAbout.Visible = ((bool)(resources.GetObject("grbAllAbout.Visible")));
			// 
			// ltbEula
			// 
			this.ltbEula.AccessibleDescription = ((string)(resources.GetObject("ltbEula.AccessibleDescription")));
			this.ltbEula.AccessibleName = ((string)(resources.GetObject("ltbEula.AccessibleName")));
			this.ltbEula.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ltbEula.Anchor")));
			this.ltbEula.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ltbEula.BackgroundImage")));
			this.ltbEula.ColumnWidth = ((int)(resources.GetObject("ltbEula.ColumnWidth")));
			this.ltbEula.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ltbEula.Dock")));
			this.ltbEula.Enabled = ((bool)(resources.GetObject("ltbEula.Enabled")));
			this.ltbEula.Font = ((System.Drawing.Font)(resources.GetObject("ltbEula.Font")));
			this.ltbEula.HorizontalExtent = ((int)(resources.GetObject("ltbEula.HorizontalExtent")));
			this.ltbEula.HorizontalScrollbar = ((bool)(resources.GetObject("ltbEula.HorizontalScrollbar")));
			this.ltbEula.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ltbEula.ImeMode")));
			this.ltbEula.IntegralHeight = ((bool)(resources.GetObject("ltbEula.IntegralHeight")));
			this.ltbEula.ItemHeight = ((int)(resources.GetObject("ltbEula.ItemHeight")));
			this.ltbEula.Items.AddRange(new object[] {
                                                         resources.GetString("ltbEula.Items.Items"),
                                                         resources.GetString("ltbEula.Items.Items1"),
                                                         resources.GetString("ltbEula.Items.Items2"),
                                                         resources.GetString("ltbEula.Items.Items3"),
                                                         resources.GetString("ltbEula.Items.Items4"),
                                                         resources.GetString("ltbEula.Items.Items5"),
                                                         resources.GetString("ltbEula.Items.Items6"),
                                                         resources.GetString("ltbEula.Items.Items7"),
                                                         resources.GetString("ltbEula.Items.Items8"),
                                                         resources.GetString("ltbEula.Items.Items9"),
                                                         resources.GetString("ltbEula.Items.Items10"),
                                                         resources.GetString("ltbEula.Items.Items11"),
                                                         resources.GetString("ltbEula.Items.Items12"),
                                                         resources.GetString("ltbEula.Items.Items13"),
                                                         resources.GetString("ltbEula.Items.Items14"),
                                                         resources.GetString("ltbEula.Items.Items15"),
                                                         resources.GetString("ltbEula.Items.Items16"),
                                                         resources.GetString("ltbEula.Items.Items17"),
                                                         resources.GetString("ltbEula.Items.Items18")}
				);
			this.ltbEula.Location = ((System.Drawing.Point)(resources.GetObject("ltbEula.Location")));
			this.ltbEula.Name = "ltbEula";
			this.ltbEula.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ltbEula.RightToLeft")));
			this.ltbEula.ScrollAlwaysVisible = ((bool)(resources.GetObject("ltbEula.ScrollAlwaysVisible")));
			this.ltbEula.Size = ((System.Drawing.Size)(resources.GetObject("ltbEula.Size")));
			this.ltbEula.TabIndex = ((int)(resources.GetObject("ltbEula.TabIndex")));
			this.ltbEula.Visible = ((bool)(resources.GetObject("ltbEula.Visible")));
			// 
			// lblEmail
			// 
			this.lblEmail.AccessibleDescription = ((string)(resources.GetObject("lblEmail.AccessibleDescription")));
			this.lblEmail.AccessibleName = ((string)(resources.GetObject("lblEmail.AccessibleName")));
			this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmail.Anchor")));
			this.lblEmail.AutoSize = ((bool)(resources.GetObject("lblEmail.AutoSize")));
			this.lblEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmail.Dock")));
			this.lblEmail.Enabled = ((bool)(resources.GetObject("lblEmail.Enabled")));
			this.lblEmail.Font = ((System.Drawing.Font)(resources.GetObject("lblEmail.Font")));
			this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
			this.lblEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.ImageAlign")));
			this.lblEmail.ImageIndex = ((int)(resources.GetObject("lblEmail.ImageIndex")));
			this.lblEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmail.ImeMode")));
			this.lblEmail.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lblEmail.LinkArea")));
			this.lblEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblEmail.Location")));
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmail.RightToLeft")));
			this.lblEmail.Size = ((System.Drawing.Size)(resources.GetObject("lblEmail.Size")));
			this.lblEmail.TabIndex = ((int)(resources.GetObject("lblEmail.TabIndex")));
			this.lblEmail.TabStop = true;
			this.lblEmail.Text = resources.GetString("lblEmail.Text");
			this.lblEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.TextAlign")));
			this.lblEmail.Visible = ((bool)(resources.GetObject("lblEmail.Visible")));
			this.lblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEmail_LinkClicked);
			// 
			// lblEmailHead
			// 
			this.lblEmailHead.AccessibleDescription = ((string)(resources.GetObject("lblEmailHead.AccessibleDescription")));
			this.lblEmailHead.AccessibleName = ((string)(resources.GetObject("lblEmailHead.AccessibleName")));
			this.lblEmailHead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmailHead.Anchor")));
			this.lblEmailHead.AutoSize = ((bool)(resources.GetObject("lblEmailHead.AutoSize")));
			this.lblEmailHead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmailHead.Dock")));
			this.lblEmailHead.Enabled = ((bool)(resources.GetObject("lblEmailHead.Enabled")));
			this.lblEmailHead.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailHead.Font")));
			this.lblEmailHead.Image = ((System.Drawing.Image)(resources.GetObject("lblEmailHead.Image")));
			this.lblEmailHead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailHead.ImageAlign")));
			this.lblEmailHead.ImageIndex = ((int)(resources.GetObject("lblEmailHead.ImageIndex")));
			this.lblEmailHead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmailHead.ImeMode")));
			this.lblEmailHead.Location = ((System.Drawing.Point)(resources.GetObject("lblEmailHead.Location")));
			this.lblEmailHead.Name = "lblEmailHead";
			this.lblEmailHead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmailHead.RightToLeft")));
			this.lblEmailHead.Size = ((System.Drawing.Size)(resources.GetObject("lblEmailHead.Size")));
			this.lblEmailHead.TabIndex = ((int)(resources.GetObject("lblEmailHead.TabIndex")));
			this.lblEmailHead.Text = resources.GetString("lblEmailHead.Text");
			this.lblEmailHead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailHead.TextAlign")));
			this.lblEmailHead.Visible = ((bool)(resources.GetObject("lblEmailHead.Visible")));
			// 
			// lblTown
			// 
			this.lblTown.AccessibleDescription = ((string)(resources.GetObject("lblTown.AccessibleDescription")));
			this.lblTown.AccessibleName = ((string)(resources.GetObject("lblTown.AccessibleName")));
			this.lblTown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTown.Anchor")));
			this.lblTown.AutoSize = ((bool)(resources.GetObject("lblTown.AutoSize")));
			this.lblTown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTown.Dock")));
			this.lblTown.Enabled = ((bool)(resources.GetObject("lblTown.Enabled")));
			this.lblTown.Font = ((System.Drawing.Font)(resources.GetObject("lblTown.Font")));
			this.lblTown.Image = ((System.Drawing.Image)(resources.GetObject("lblTown.Image")));
			this.lblTown.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTown.ImageAlign")));
			this.lblTown.ImageIndex = ((int)(resources.GetObject("lblTown.ImageIndex")));
			this.lblTown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTown.ImeMode")));
			this.lblTown.Location = ((System.Drawing.Point)(resources.GetObject("lblTown.Location")));
			this.lblTown.Name = "lblTown";
			this.lblTown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTown.RightToLeft")));
			this.lblTown.Size = ((System.Drawing.Size)(resources.GetObject("lblTown.Size")));
			this.lblTown.TabIndex = ((int)(resources.GetObject("lblTown.TabIndex")));
			this.lblTown.Text = resources.GetString("lblTown.Text");
			this.lblTown.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTown.TextAlign")));
			this.lblTown.Visible = ((bool)(resources.GetObject("lblTown.Visible")));
			// 
			// lblStreet
			// 
			this.lblStreet.AccessibleDescription = ((string)(resources.GetObject("lblStreet.AccessibleDescription")));
			this.lblStreet.AccessibleName = ((string)(resources.GetObject("lblStreet.AccessibleName")));
			this.lblStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStreet.Anchor")));
			this.lblStreet.AutoSize = ((bool)(resources.GetObject("lblStreet.AutoSize")));
			this.lblStreet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStreet.Dock")));
			this.lblStreet.Enabled = ((bool)(resources.GetObject("lblStreet.Enabled")));
			this.lblStreet.Font = ((System.Drawing.Font)(resources.GetObject("lblStreet.Font")));
			this.lblStreet.Image = ((System.Drawing.Image)(resources.GetObject("lblStreet.Image")));
			this.lblStreet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStreet.ImageAlign")));
			this.lblStreet.ImageIndex = ((int)(resources.GetObject("lblStreet.ImageIndex")));
			this.lblStreet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStreet.ImeMode")));
			this.lblStreet.Location = ((System.Drawing.Point)(resources.GetObject("lblStreet.Location")));
			this.lblStreet.Name = "lblStreet";
			this.lblStreet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStreet.RightToLeft")));
			this.lblStreet.Size = ((System.Drawing.Size)(resources.GetObject("lblStreet.Size")));
			this.lblStreet.TabIndex = ((int)(resources.GetObject("lblStreet.TabIndex")));
			this.lblStreet.Text = resources.GetString("lblStreet.Text");
			this.lblStreet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStreet.TextAlign")));
			this.lblStreet.Visible = ((bool)(resources.GetObject("lblStreet.Visible")));
			// 
			// lblAdressHead
			// 
			this.lblAdressHead.AccessibleDescription = ((string)(resources.GetObject("lblAdressHead.AccessibleDescription")));
			this.lblAdressHead.AccessibleName = ((string)(resources.GetObject("lblAdressHead.AccessibleName")));
			this.lblAdressHead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAdressHead.Anchor")));
			this.lblAdressHead.AutoSize = ((bool)(resources.GetObject("lblAdressHead.AutoSize")));
			this.lblAdressHead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAdressHead.Dock")));
			this.lblAdressHead.Enabled = ((bool)(resources.GetObject("lblAdressHead.Enabled")));
			this.lblAdressHead.Font = ((System.Drawing.Font)(resources.GetObject("lblAdressHead.Font")));
			this.lblAdressHead.Image = ((System.Drawing.Image)(resources.GetObject("lblAdressHead.Image")));
			this.lblAdressHead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAdressHead.ImageAlign")));
			this.lblAdressHead.ImageIndex = ((int)(resources.GetObject("lblAdressHead.ImageIndex")));
			this.lblAdressHead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAdressHead.ImeMode")));
			this.lblAdressHead.Location = ((System.Drawing.Point)(resources.GetObject("lblAdressHead.Location")));
			this.lblAdressHead.Name = "lblAdressHead";
			this.lblAdressHead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAdressHead.RightToLeft")));
			this.lblAdressHead.Size = ((System.Drawing.Size)(resources.GetObject("lblAdressHead.Size")));
			this.lblAdressHead.TabIndex = ((int)(resources.GetObject("lblAdressHead.TabIndex")));
			this.lblAdressHead.Text = resources.GetString("lblAdressHead.Text");
			this.lblAdressHead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAdressHead.TextAlign")));
			this.lblAdressHead.Visible = ((bool)(resources.GetObject("lblAdressHead.Visible")));
			// 
			// lblDatabaseVersion
			// 
			this.lblDatabaseVersion.AccessibleDescription = ((string)(resources.GetObject("lblDatabaseVersion.AccessibleDescription")));
			this.lblDatabaseVersion.AccessibleName = ((string)(resources.GetObject("lblDatabaseVersion.AccessibleName")));
			this.lblDatabaseVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDatabaseVersion.Anchor")));
			this.lblDatabaseVersion.AutoSize = ((bool)(resources.GetObject("lblDatabaseVersion.AutoSize")));
			this.lblDatabaseVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDatabaseVersion.Dock")));
			this.lblDatabaseVersion.Enabled = ((bool)(resources.GetObject("lblDatabaseVersion.Enabled")));
			this.lblDatabaseVersion.Font = ((System.Drawing.Font)(resources.GetObject("lblDatabaseVersion.Font")));
			this.lblDatabaseVersion.Image = ((System.Drawing.Image)(resources.GetObject("lblDatabaseVersion.Image")));
			this.lblDatabaseVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabaseVersion.ImageAlign")));
			this.lblDatabaseVersion.ImageIndex = ((int)(resources.GetObject("lblDatabaseVersion.ImageIndex")));
			this.lblDatabaseVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDatabaseVersion.ImeMode")));
			this.lblDatabaseVersion.Location = ((System.Drawing.Point)(resources.GetObject("lblDatabaseVersion.Location")));
			this.lblDatabaseVersion.Name = "lblDatabaseVersion";
			this.lblDatabaseVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDatabaseVersion.RightToLeft")));
			this.lblDatabaseVersion.Size = ((System.Drawing.Size)(resources.GetObject("lblDatabaseVersion.Size")));
			this.lblDatabaseVersion.TabIndex = ((int)(resources.GetObject("lblDatabaseVersion.TabIndex")));
			this.lblDatabaseVersion.Text = resources.GetString("lblDatabaseVersion.Text");
			this.lblDatabaseVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabaseVersion.TextAlign")));
			this.lblDatabaseVersion.Visible = ((bool)(resources.GetObject("lblDatabaseVersion.Visible")));
			// 
			// lblProgramVersion
			// 
			this.lblProgramVersion.AccessibleDescription = ((string)(resources.GetObject("lblProgramVersion.AccessibleDescription")));
			this.lblProgramVersion.AccessibleName = ((string)(resources.GetObject("lblProgramVersion.AccessibleName")));
			this.lblProgramVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProgramVersion.Anchor")));
			this.lblProgramVersion.AutoSize = ((bool)(resources.GetObject("lblProgramVersion.AutoSize")));
			this.lblProgramVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProgramVersion.Dock")));
			this.lblProgramVersion.Enabled = ((bool)(resources.GetObject("lblProgramVersion.Enabled")));
			this.lblProgramVersion.Font = ((System.Drawing.Font)(resources.GetObject("lblProgramVersion.Font")));
			this.lblProgramVersion.Image = ((System.Drawing.Image)(resources.GetObject("lblProgramVersion.Image")));
			this.lblProgramVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProgramVersion.ImageAlign")));
			this.lblProgramVersion.ImageIndex = ((int)(resources.GetObject("lblProgramVersion.ImageIndex")));
			this.lblProgramVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProgramVersion.ImeMode")));
			this.lblProgramVersion.Location = ((System.Drawing.Point)(resources.GetObject("lblProgramVersion.Location")));
			this.lblProgramVersion.Name = "lblProgramVersion";
			this.lblProgramVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProgramVersion.RightToLeft")));
			this.lblProgramVersion.Size = ((System.Drawing.Size)(resources.GetObject("lblProgramVersion.Size")));
			this.lblProgramVersion.TabIndex = ((int)(resources.GetObject("lblProgramVersion.TabIndex")));
			this.lblProgramVersion.Text = resources.GetString("lblProgramVersion.Text");
			this.lblProgramVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProgramVersion.TextAlign")));
			this.lblProgramVersion.Visible = ((bool)(resources.GetObject("lblProgramVersion.Visible")));
			// 
			// lblDatabaseVersionHead
			// 
			this.lblDatabaseVersionHead.AccessibleDescription = ((string)(resources.GetObject("lblDatabaseVersionHead.AccessibleDescription")));
			this.lblDatabaseVersionHead.AccessibleName = ((string)(resources.GetObject("lblDatabaseVersionHead.AccessibleName")));
			this.lblDatabaseVersionHead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDatabaseVersionHead.Anchor")));
			this.lblDatabaseVersionHead.AutoSize = ((bool)(resources.GetObject("lblDatabaseVersionHead.AutoSize")));
			this.lblDatabaseVersionHead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDatabaseVersionHead.Dock")));
			this.lblDatabaseVersionHead.Enabled = ((bool)(resources.GetObject("lblDatabaseVersionHead.Enabled")));
			this.lblDatabaseVersionHead.Font = ((System.Drawing.Font)(resources.GetObject("lblDatabaseVersionHead.Font")));
			this.lblDatabaseVersionHead.Image = ((System.Drawing.Image)(resources.GetObject("lblDatabaseVersionHead.Image")));
			this.lblDatabaseVersionHead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabaseVersionHead.ImageAlign")));
			this.lblDatabaseVersionHead.ImageIndex = ((int)(resources.GetObject("lblDatabaseVersionHead.ImageIndex")));
			this.lblDatabaseVersionHead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDatabaseVersionHead.ImeMode")));
			this.lblDatabaseVersionHead.Location = ((System.Drawing.Point)(resources.GetObject("lblDatabaseVersionHead.Location")));
			this.lblDatabaseVersionHead.Name = "lblDatabaseVersionHead";
			this.lblDatabaseVersionHead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDatabaseVersionHead.RightToLeft")));
			this.lblDatabaseVersionHead.Size = ((System.Drawing.Size)(resources.GetObject("lblDatabaseVersionHead.Size")));
			this.lblDatabaseVersionHead.TabIndex = ((int)(resources.GetObject("lblDatabaseVersionHead.TabIndex")));
			this.lblDatabaseVersionHead.Text = resources.GetString("lblDatabaseVersionHead.Text");
			this.lblDatabaseVersionHead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabaseVersionHead.TextAlign")));
			this.lblDatabaseVersionHead.Visible = ((bool)(resources.GetObject("lblDatabaseVersionHead.Visible")));
			// 
			// lblProgramVersionHead
			// 
			this.lblProgramVersionHead.AccessibleDescription = ((string)(resources.GetObject("lblProgramVersionHead.AccessibleDescription")));
			this.lblProgramVersionHead.AccessibleName = ((string)(resources.GetObject("lblProgramVersionHead.AccessibleName")));
			this.lblProgramVersionHead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProgramVersionHead.Anchor")));
			this.lblProgramVersionHead.AutoSize = ((bool)(resources.GetObject("lblProgramVersionHead.AutoSize")));
			this.lblProgramVersionHead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProgramVersionHead.Dock")));
			this.lblProgramVersionHead.Enabled = ((bool)(resources.GetObject("lblProgramVersionHead.Enabled")));
			this.lblProgramVersionHead.Font = ((System.Drawing.Font)(resources.GetObject("lblProgramVersionHead.Font")));
			this.lblProgramVersionHead.Image = ((System.Drawing.Image)(resources.GetObject("lblProgramVersionHead.Image")));
			this.lblProgramVersionHead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProgramVersionHead.ImageAlign")));
			this.lblProgramVersionHead.ImageIndex = ((int)(resources.GetObject("lblProgramVersionHead.ImageIndex")));
			this.lblProgramVersionHead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProgramVersionHead.ImeMode")));
			this.lblProgramVersionHead.Location = ((System.Drawing.Point)(resources.GetObject("lblProgramVersionHead.Location")));
			this.lblProgramVersionHead.Name = "lblProgramVersionHead";
			this.lblProgramVersionHead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProgramVersionHead.RightToLeft")));
			this.lblProgramVersionHead.Size = ((System.Drawing.Size)(resources.GetObject("lblProgramVersionHead.Size")));
			this.lblProgramVersionHead.TabIndex = ((int)(resources.GetObject("lblProgramVersionHead.TabIndex")));
			this.lblProgramVersionHead.Text = resources.GetString("lblProgramVersionHead.Text");
			this.lblProgramVersionHead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProgramVersionHead.TextAlign")));
			this.lblProgramVersionHead.Visible = ((bool)(resources.GetObject("lblProgramVersionHead.Visible")));
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.AccessibleDescription = ((string)(resources.GetObject("lblCompanyName.AccessibleDescription")));
			this.lblCompanyName.AccessibleName = ((string)(resources.GetObject("lblCompanyName.AccessibleName")));
			this.lblCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyName.Anchor")));
			this.lblCompanyName.AutoSize = ((bool)(resources.GetObject("lblCompanyName.AutoSize")));
			this.lblCompanyName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyName.Dock")));
			this.lblCompanyName.Enabled = ((bool)(resources.GetObject("lblCompanyName.Enabled")));
			this.lblCompanyName.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyName.Font")));
			this.lblCompanyName.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyName.Image")));
			this.lblCompanyName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyName.ImageAlign")));
			this.lblCompanyName.ImageIndex = ((int)(resources.GetObject("lblCompanyName.ImageIndex")));
			this.lblCompanyName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyName.ImeMode")));
			this.lblCompanyName.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyName.Location")));
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyName.RightToLeft")));
			this.lblCompanyName.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyName.Size")));
			this.lblCompanyName.TabIndex = ((int)(resources.GetObject("lblCompanyName.TabIndex")));
			this.lblCompanyName.Text = resources.GetString("lblCompanyName.Text");
			this.lblCompanyName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyName.TextAlign")));
			this.lblCompanyName.Visible = ((bool)(resources.GetObject("lblCompanyName.Visible")));
			// 
			// CDlgAbout
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.grbAllAbout}
				);
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CDlgAbout";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.CDlgAbout_Load);
			this.grbAllAbout.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
        /// <summary>
        /// Das Form wird geladen. Alle Controls initialisieren.
        /// </summary>
        /// <param name="sender">Quelle sender</param>
        /// <param name="e">Quelle e</param>
        private void CDlgAbout_Load(object sender, System.EventArgs e)
		{
			InitializeControls();
		}

        /// <summary>
        /// Initialisiert passend zum Zustand des Programms alle Controls im Dialog.
        /// </summary>
        private void InitializeControls()
		{
			// ------------------------------------------------------------
			// Holt alle Texte aus dem XML-Control-Texts-Document

			// Alle Attribute-Namen als Structs
			CLoadControlTextsFromXML.CAttributes cAttributName = new CLoadControlTextsFromXML.CAttributes();
			// Titel des Windows
			this.Text = Translate(cAttributName.m_strAttributTitle, this.Text);
			// GroupBox, alle Info Felder und deren Header für About (sind alle vom gleichen Typ: type="ac")
			this.grbAllAbout.Text = Translate(grbAllAbout.Name.ToString(),	grbAllAbout.Text);
			this.lblCompanyName.Text = Translate(lblCompanyName.Name.ToString(),  lblCompanyName.Text);
			this.lblProgramVersionHead.Text = Translate(lblProgramVersionHead.Name.ToString(),  lblProgramVersionHead.Text);
			this.lblDatabaseVersionHead.Text = Translate(lblDatabaseVersionHead.Name.ToString(),  lblDatabaseVersionHead.Text);
			this.lblAdressHead.Text = Translate(lblAdressHead.Name.ToString(),  lblAdressHead.Text);
			this.lblStreet.Text = Translate(lblStreet.Name.ToString(),  lblStreet.Text);
			this.lblTown.Text = Translate(lblTown.Name.ToString(),  lblTown.Text);
			this.lblEmailHead.Text = Translate(lblEmailHead.Name.ToString(),  lblEmailHead.Text);

			// Label-Feld von Programm-Version ausfüllen
			this.lblProgramVersion.Text = m_cuUtility.GetAppVersion();
			// Label-Feld von Database-Version ausfüllen
			this.lblDatabaseVersion.Text = m_cuUtility.GetDBVersion();
			// Label-Feld von Kontakt-E-Mail ausfüllen
			this.lblEmail.Text = m_cuUtility.GetContactEmal();

		}
		/// <summary>
		/// Übersetzt einen Text, der Original ist noch nicht übersetz.
		///	Der übersetze Text wird hier übergeben. Abhängig von der gewünschten DllZielSprache wird
		/// vom LoadControlTextsFromXML. Der entsprechende Textstring ausgelesen.
		/// Rückgabe ist der übersetzte Text als string.
		/// </summary>
		/// <param name="strTextNameToTranslate">Der zu übersetzende Text als String</param>
		/// <param name="strOriginalValue">Der original Text als String (der in Englisch)</param>
		private string Translate(string strTextNameToTranslate, string strOriginalValue)
		{
			CLoadControlTextsFromXML.CAttributes cAttributName = new CLoadControlTextsFromXML.CAttributes();
			ArrayList strarrValues = new ArrayList();
			if(m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.ABOUT, cAttributName.m_strAttributMain,
				strTextNameToTranslate, cAttributName.m_strAttributControl, "", ref strarrValues))
				return strarrValues[CUtility.CApplicationConstants.ABOUT_XML_TEXT_LINE].ToString();
			else	return strOriginalValue;
		}
        /// <summary>
        /// Der Mail-Link wird angeclickt -> Ruft das Mailprogramm auf.
        /// </summary>
        /// <param name="sender">Quelle sender</param>
        /// <param name="e">Quelle e</param>
        private void lblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(CUtility.CApplicationConstants.MAILTO + this.lblEmail.Text); 
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				if(ex.ErrorCode == CUtility.CApplicationConstants.NOBROWSER)
					MessageBox.Show(ex.Message, ex.Source);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, exc.Source);
			}
		}
	}
}
