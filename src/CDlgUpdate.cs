/*
 * A Windows Forms dialog that lists the .csv files of one folder and hands the chosen file to the
 * shared CUtility object to install as product data. The folder comes from the constructor
 * argument or, if that is empty, from the current user's Personal shell folder in the registry,
 * and it is kept in m_szDefaultPath. Load and the folder-browse button both show a shortened path,
 * rebuild the list through FindFilesByExtension and select the first entry. Install turns the
 * selected name back into a full path and reports the result code from UpdateProductData. Control
 * texts and the download address are swapped for XML translations at Load, keeping the resource
 * text when no translation is found.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;


namespace Honeywell.ValveTool
{

	public class CDlgUpdate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Native folder picker; btSearch_Click passes it a 256-byte unmanaged buffer that it frees
		/// right after the call, and takes the returned string as the new folder.
		/// </summary>
		[DllImport("Utility.dll")]
		public static extern string GetFolder(IntPtr strtext,string szT1,string strRootFolder,string strStartFolder,IntPtr hwnd);
		
		
		/// <summary>
		/// Limits for RefreshPathLength: paths up to 40 characters are shown unchanged, and the
		/// first 3 characters (drive prefix such as "C:\") are always kept.
		/// </summary>
		private const int					FILELENGTH					= 40;
		private const int					SUBSTRING_POSITION			= 3;
		private const int					SUBSTRING_SIZE				= 6;
		private System.Windows.Forms.Label lblUpdateText;
		private System.Windows.Forms.Label lblUpdateVersion;
		private System.Windows.Forms.Label lblUpdateSearch;

		private System.Windows.Forms.Button btUpdateSearch;
		private System.Windows.Forms.Button btUpdateOK;
		private System.Windows.Forms.Button btUpdateCancel;
		private System.Windows.Forms.GroupBox grbUpdate;
		private System.Windows.Forms.ListBox lbUpdate;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btUpdateInstall;
		private System.Windows.Forms.Label lblRevisionNumber;
		private System.Windows.Forms.Label lblPossibleUpdates;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblUpdatePath;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btUpdateHelp;
		private string						m_strSelectFolder			= "Select Folder";
		private string						m_strRegistry				= "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders";
		private string						m_strRegistryPersonal		= "Personal";
		private string						m_strSoftwareWWW			= "http://downloads.example/building/cooling/flica/software.htm";
		private string						m_szDefaultPath				= "";
		private CUtility					m_cuUtility					= null;
		private Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML m_clXML = null;

		public CDlgUpdate(CUtility cUtility, string strStartingCSVFolderPath, Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML xlXML)
		{
			m_cuUtility					= cUtility;
			m_clXML						= xlXML;
			m_szDefaultPath				= strStartingCSVFolderPath;
		
			// An empty folder falls back to the Personal value under the current user's Shell
			// Folders key; the current empty string is the default if that value is missing.
			if(m_szDefaultPath == "" )
			{
				RegistryKey rkBase		= Registry.CurrentUser;
				RegistryKey rkSub		= rkBase.OpenSubKey(m_strRegistry); 
				m_szDefaultPath			= (string)rkSub.GetValue(m_strRegistryPersonal,m_szDefaultPath);
				rkSub.Close();
			}
			// The tooltip can only be set after InitializeComponent creates toolTip1, and it
			// replaces the resource tooltip that was just assigned to the path label.
			InitializeComponent();
			toolTip1.SetToolTip(this.lblUpdatePath, m_szDefaultPath);
		}

		/// <summary>
		/// Returns the last folder used, which the browse button may have changed while the dialog
		/// was open.
		/// </summary>
		public string GetDefaultPath()
		{
			return m_szDefaultPath;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CDlgUpdate));
			this.lblUpdateText = new System.Windows.Forms.Label();
			this.lblUpdateVersion = new System.Windows.Forms.Label();
			this.lblUpdateSearch = new System.Windows.Forms.Label();
			this.btUpdateSearch = new System.Windows.Forms.Button();
			this.btUpdateOK = new System.Windows.Forms.Button();
			this.btUpdateCancel = new System.Windows.Forms.Button();
			this.grbUpdate = new System.Windows.Forms.GroupBox();
			this.lblUpdatePath = new System.Windows.Forms.Label();
			this.btSearch = new System.Windows.Forms.Button();
			this.btUpdateInstall = new System.Windows.Forms.Button();
			this.lbUpdate = new System.Windows.Forms.ListBox();
			this.lblPossibleUpdates = new System.Windows.Forms.Label();
			this.btUpdateHelp = new System.Windows.Forms.Button();
			this.lblRevisionNumber = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.grbUpdate.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUpdateText
			// 
			this.lblUpdateText.AccessibleDescription = ((string)(resources.GetObject("lblUpdateText.AccessibleDescription")));
			this.lblUpdateText.AccessibleName = ((string)(resources.GetObject("lblUpdateText.AccessibleName")));
			this.lblUpdateText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUpdateText.Anchor")));
			this.lblUpdateText.AutoSize = ((bool)(resources.GetObject("lblUpdateText.AutoSize")));
			this.lblUpdateText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUpdateText.Dock")));
			this.lblUpdateText.Enabled = ((bool)(resources.GetObject("lblUpdateText.Enabled")));
			this.lblUpdateText.Font = ((System.Drawing.Font)(resources.GetObject("lblUpdateText.Font")));
			this.lblUpdateText.Image = ((System.Drawing.Image)(resources.GetObject("lblUpdateText.Image")));
			this.lblUpdateText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdateText.ImageAlign")));
			this.lblUpdateText.ImageIndex = ((int)(resources.GetObject("lblUpdateText.ImageIndex")));
			this.lblUpdateText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUpdateText.ImeMode")));
			this.lblUpdateText.Location = ((System.Drawing.Point)(resources.GetObject("lblUpdateText.Location")));
			this.lblUpdateText.Name = "lblUpdateText";
			this.lblUpdateText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUpdateText.RightToLeft")));
			this.lblUpdateText.Size = ((System.Drawing.Size)(resources.GetObject("lblUpdateText.Size")));
			this.lblUpdateText.TabIndex = ((int)(resources.GetObject("lblUpdateText.TabIndex")));
			this.lblUpdateText.Text = resources.GetString("lblUpdateText.Text");
			this.lblUpdateText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdateText.TextAlign")));
			this.toolTip1.SetToolTip(this.lblUpdateText, resources.GetString("lblUpdateText.ToolTip"));
			this.lblUpdateText.Visible = ((bool)(resources.GetObject("lblUpdateText.Visible")));
			// 
			// lblUpdateVersion
			// 
			this.lblUpdateVersion.AccessibleDescription = ((string)(resources.GetObject("lblUpdateVersion.AccessibleDescription")));
			this.lblUpdateVersion.AccessibleName = ((string)(resources.GetObject("lblUpdateVersion.AccessibleName")));
			this.lblUpdateVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUpdateVersion.Anchor")));
			this.lblUpdateVersion.AutoSize = ((bool)(resources.GetObject("lblUpdateVersion.AutoSize")));
			this.lblUpdateVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUpdateVersion.Dock")));
			this.lblUpdateVersion.Enabled = ((bool)(resources.GetObject("lblUpdateVersion.Enabled")));
			this.lblUpdateVersion.Font = ((System.Drawing.Font)(resources.GetObject("lblUpdateVersion.Font")));
			this.lblUpdateVersion.Image = ((System.Drawing.Image)(resources.GetObject("lblUpdateVersion.Image")));
			this.lblUpdateVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdateVersion.ImageAlign")));
			this.lblUpdateVersion.ImageIndex = ((int)(resources.GetObject("lblUpdateVersion.ImageIndex")));
			this.lblUpdateVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUpdateVersion.ImeMode")));
			this.lblUpdateVersion.Location = ((System.Drawing.Point)(resources.GetObject("lblUpdateVersion.Location")));
			this.lblUpdateVersion.Name = "lblUpdateVersion";
			this.lblUpdateVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUpdateVersion.RightToLeft")));
			this.lblUpdateVersion.Size = ((System.Drawing.Size)(resources.GetObject("lblUpdateVersion.Size")));
			this.lblUpdateVersion.TabIndex = ((int)(resources.GetObject("lblUpdateVersion.TabIndex")));
			this.lblUpdateVersion.Text = resources.GetString("lblUpdateVersion.Text");
			this.lblUpdateVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdateVersion.TextAlign")));
			this.toolTip1.SetToolTip(this.lblUpdateVersion, resources.GetString("lblUpdateVersion.ToolTip"));
			this.lblUpdateVersion.Visible = ((bool)(resources.GetObject("lblUpdateVersion.Visible")));
			// 
			// lblUpdateSearch
			// 
			this.lblUpdateSearch.AccessibleDescription = ((string)(resources.GetObject("lblUpdateSearch.AccessibleDescription")));
			this.lblUpdateSearch.AccessibleName = ((string)(resources.GetObject("lblUpdateSearch.AccessibleName")));
			this.lblUpdateSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUpdateSearch.Anchor")));
			this.lblUpdateSearch.AutoSize = ((bool)(resources.GetObject("lblUpdateSearch.AutoSize")));
			this.lblUpdateSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUpdateSearch.Dock")));
			this.lblUpdateSearch.Enabled = ((bool)(resources.GetObject("lblUpdateSearch.Enabled")));
			this.lblUpdateSearch.Font = ((System.Drawing.Font)(resources.GetObject("lblUpdateSearch.Font")));
			this.lblUpdateSearch.Image = ((System.Drawing.Image)(resources.GetObject("lblUpdateSearch.Image")));
			this.lblUpdateSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdateSearch.ImageAlign")));
			this.lblUpdateSearch.ImageIndex = ((int)(resources.GetObject("lblUpdateSearch.ImageIndex")));
			this.lblUpdateSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUpdateSearch.ImeMode")));
			this.lblUpdateSearch.Location = ((System.Drawing.Point)(resources.GetObject("lblUpdateSearch.Location")));
			this.lblUpdateSearch.Name = "lblUpdateSearch";
			this.lblUpdateSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUpdateSearch.RightToLeft")));
			this.lblUpdateSearch.Size = ((System.Drawing.Size)(resources.GetObject("lblUpdateSearch.Size")));
			this.lblUpdateSearch.TabIndex = ((int)(resources.GetObject("lblUpdateSearch.TabIndex")));
			this.lblUpdateSearch.Text = resources.GetString("lblUpdateSearch.Text");
			this.lblUpdateSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdateSearch.TextAlign")));
			this.toolTip1.SetToolTip(this.lblUpdateSearch, resources.GetString("lblUpdateSearch.ToolTip"));
			this.lblUpdateSearch.Visible = ((bool)(resources.GetObject("lblUpdateSearch.Visible")));
			// 
			// btUpdateSearch
			// 
			this.btUpdateSearch.AccessibleDescription = ((string)(resources.GetObject("btUpdateSearch.AccessibleDescription")));
			this.btUpdateSearch.AccessibleName = ((string)(resources.GetObject("btUpdateSearch.AccessibleName")));
			this.btUpdateSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btUpdateSearch.Anchor")));
			this.btUpdateSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUpdateSearch.BackgroundImage")));
			this.btUpdateSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btUpdateSearch.Dock")));
			this.btUpdateSearch.Enabled = ((bool)(resources.GetObject("btUpdateSearch.Enabled")));
			this.btUpdateSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btUpdateSearch.FlatStyle")));
			this.btUpdateSearch.Font = ((System.Drawing.Font)(resources.GetObject("btUpdateSearch.Font")));
			this.btUpdateSearch.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateSearch.Image")));
			this.btUpdateSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateSearch.ImageAlign")));
			this.btUpdateSearch.ImageIndex = ((int)(resources.GetObject("btUpdateSearch.ImageIndex")));
			this.btUpdateSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btUpdateSearch.ImeMode")));
			this.btUpdateSearch.Location = ((System.Drawing.Point)(resources.GetObject("btUpdateSearch.Location")));
			this.btUpdateSearch.Name = "btUpdateSearch";
			this.btUpdateSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btUpdateSearch.RightToLeft")));
			this.btUpdateSearch.Size = ((System.Drawing.Size)(resources.GetObject("btUpdateSearch.Size")));
			this.btUpdateSearch.TabIndex = ((int)(resources.GetObject("btUpdateSearch.TabIndex")));
			this.btUpdateSearch.Text = resources.GetString("btUpdateSearch.Text");
			this.btUpdateSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateSearch.TextAlign")));
			this.toolTip1.SetToolTip(this.btUpdateSearch, resources.GetString("btUpdateSearch.ToolTip"));
			this.btUpdateSearch.Visible = ((bool)(resources.GetObject("btUpdateSearch.Visible")));
			this.btUpdateSearch.Click += new System.EventHandler(this.btUpdateSearch_Click);
			// 
			// btUpdateOK
			// 
			this.btUpdateOK.AccessibleDescription = ((string)(resources.GetObject("btUpdateOK.AccessibleDescription")));
			this.btUpdateOK.AccessibleName = ((string)(resources.GetObject("btUpdateOK.AccessibleName")));
			this.btUpdateOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btUpdateOK.Anchor")));
			this.btUpdateOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUpdateOK.BackgroundImage")));
			this.btUpdateOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btUpdateOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btUpdateOK.Dock")));
			this.btUpdateOK.Enabled = ((bool)(resources.GetObject("btUpdateOK.Enabled")));
			this.btUpdateOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btUpdateOK.FlatStyle")));
			this.btUpdateOK.Font = ((System.Drawing.Font)(resources.GetObject("btUpdateOK.Font")));
			this.btUpdateOK.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateOK.Image")));
			this.btUpdateOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateOK.ImageAlign")));
			this.btUpdateOK.ImageIndex = ((int)(resources.GetObject("btUpdateOK.ImageIndex")));
			this.btUpdateOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btUpdateOK.ImeMode")));
			this.btUpdateOK.Location = ((System.Drawing.Point)(resources.GetObject("btUpdateOK.Location")));
			this.btUpdateOK.Name = "btUpdateOK";
			this.btUpdateOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btUpdateOK.RightToLeft")));
			this.btUpdateOK.Size = ((System.Drawing.Size)(resources.GetObject("btUpdateOK.Size")));
			this.btUpdateOK.TabIndex = ((int)(resources.GetObject("btUpdateOK.TabIndex")));
			this.btUpdateOK.Text = resources.GetString("btUpdateOK.Text");
			this.btUpdateOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateOK.TextAlign")));
			this.toolTip1.SetToolTip(this.btUpdateOK, resources.GetString("btUpdateOK.ToolTip"));
			this.btUpdateOK.Visible = ((bool)(resources.GetObject("btUpdateOK.Visible")));
			this.btUpdateOK.Click += new System.EventHandler(this.btUpdateOK_Click);
			// 
			// btUpdateCancel
			// 
			this.btUpdateCancel.AccessibleDescription = ((string)(resources.GetObject("btUpdateCancel.AccessibleDescription")));
			this.btUpdateCancel.AccessibleName = ((string)(resources.GetObject("btUpdateCancel.AccessibleName")));
			this.btUpdateCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btUpdateCancel.Anchor")));
			this.btUpdateCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUpdateCancel.BackgroundImage")));
			this.btUpdateCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btUpdateCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btUpdateCancel.Dock")));
			this.btUpdateCancel.Enabled = ((bool)(resources.GetObject("btUpdateCancel.Enabled")));
			this.btUpdateCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btUpdateCancel.FlatStyle")));
			this.btUpdateCancel.Font = ((System.Drawing.Font)(resources.GetObject("btUpdateCancel.Font")));
			this.btUpdateCancel.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateCancel.Image")));
			this.btUpdateCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateCancel.ImageAlign")));
			this.btUpdateCancel.ImageIndex = ((int)(resources.GetObject("btUpdateCancel.ImageIndex")));
			this.btUpdateCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btUpdateCancel.ImeMode")));
			this.btUpdateCancel.Location = ((System.Drawing.Point)(resources.GetObject("btUpdateCancel.Location")));
			this.btUpdateCancel.Name = "btUpdateCancel";
			this.btUpdateCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btUpdateCancel.RightToLeft")));
			this.btUpdateCancel.Size = ((System.Drawing.Size)(resources.GetObject("btUpdateCancel.Size")));
			this.btUpdateCancel.TabIndex = ((int)(resources.GetObject("btUpdateCancel.TabIndex")));
			this.btUpdateCancel.Text = resources.GetString("btUpdateCancel.Text");
			this.btUpdateCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateCancel.TextAlign")));
			this.toolTip1.SetToolTip(this.btUpdateCancel, resources.GetString("btUpdateCancel.ToolTip"));
			this.btUpdateCancel.Visible = ((bool)(resources.GetObject("btUpdateCancel.Visible")));
			// 
			// grbUpdate
			// 
			this.grbUpdate.AccessibleDescription = ((string)(resources.GetObject("grbUpdate.AccessibleDescription")));
			this.grbUpdate.AccessibleName = ((string)(resources.GetObject("grbUpdate.AccessibleName")));
			this.grbUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grbUpdate.Anchor")));
			this.grbUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grbUpdate.BackgroundImage")));
			this.grbUpdate.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblUpdatePath,
																					this.btSearch,
																					this.btUpdateInstall,
																					this.lbUpdate,
																					this.lblPossibleUpdates,
																					this.btUpdateHelp});
			this.grbUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grbUpdate.Dock")));
			this.grbUpdate.Enabled = ((bool)(resources.GetObject("grbUpdate.Enabled")));
			this.grbUpdate.Font = ((System.Drawing.Font)(resources.GetObject("grbUpdate.Font")));
			this.grbUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grbUpdate.ImeMode")));
			this.grbUpdate.Location = ((System.Drawing.Point)(resources.GetObject("grbUpdate.Location")));
			this.grbUpdate.Name = "grbUpdate";
			this.grbUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grbUpdate.RightToLeft")));
			this.grbUpdate.Size = ((System.Drawing.Size)(resources.GetObject("grbUpdate.Size")));
			this.grbUpdate.TabIndex = ((int)(resources.GetObject("grbUpdate.TabIndex")));
			this.grbUpdate.TabStop = false;
			this.grbUpdate.Text = resources.GetString("grbUpdate.Text");
			this.toolTip1.SetToolTip(this.grbUpdate, resources.GetString("grbUpdate.ToolTip"));
			this.grbUpdate.Visible = ((bool)(resources.GetObject("grbUpdate.Visible")));
			// 
			// lblUpdatePath
			// 
			this.lblUpdatePath.AccessibleDescription = ((string)(resources.GetObject("lblUpdatePath.AccessibleDescription")));
			this.lblUpdatePath.AccessibleName = ((string)(resources.GetObject("lblUpdatePath.AccessibleName")));
			this.lblUpdatePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUpdatePath.Anchor")));
			this.lblUpdatePath.AutoSize = ((bool)(resources.GetObject("lblUpdatePath.AutoSize")));
			this.lblUpdatePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUpdatePath.Dock")));
			this.lblUpdatePath.Enabled = ((bool)(resources.GetObject("lblUpdatePath.Enabled")));
			this.lblUpdatePath.Font = ((System.Drawing.Font)(resources.GetObject("lblUpdatePath.Font")));
			this.lblUpdatePath.Image = ((System.Drawing.Image)(resources.GetObject("lblUpdatePath.Image")));
			this.lblUpdatePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdatePath.ImageAlign")));
			this.lblUpdatePath.ImageIndex = ((int)(resources.GetObject("lblUpdatePath.ImageIndex")));
			this.lblUpdatePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUpdatePath.ImeMode")));
			this.lblUpdatePath.Location = ((System.Drawing.Point)(resources.GetObject("lblUpdatePath.Location")));
			this.lblUpdatePath.Name = "lblUpdatePath";
			this.lblUpdatePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUpdatePath.RightToLeft")));
			this.lblUpdatePath.Size = ((System.Drawing.Size)(resources.GetObject("lblUpdatePath.Size")));
			this.lblUpdatePath.TabIndex = ((int)(resources.GetObject("lblUpdatePath.TabIndex")));
			this.lblUpdatePath.Text = resources.GetString("lblUpdatePath.Text");
			this.lblUpdatePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUpdatePath.TextAlign")));
			this.toolTip1.SetToolTip(this.lblUpdatePath, resources.GetString("lblUpdatePath.ToolTip"));
			this.lblUpdatePath.Visible = ((bool)(resources.GetObject("lblUpdatePath.Visible")));
			// 
			// btSearch
			// 
			this.btSearch.AccessibleDescription = ((string)(resources.GetObject("btSearch.AccessibleDescription")));
			this.btSearch.AccessibleName = ((string)(resources.GetObject("btSearch.AccessibleName")));
			this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSearch.Anchor")));
			this.btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSearch.BackgroundImage")));
			this.btSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSearch.Dock")));
			this.btSearch.Enabled = ((bool)(resources.GetObject("btSearch.Enabled")));
			this.btSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSearch.FlatStyle")));
			this.btSearch.Font = ((System.Drawing.Font)(resources.GetObject("btSearch.Font")));
			this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
			this.btSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.ImageAlign")));
			this.btSearch.ImageIndex = ((int)(resources.GetObject("btSearch.ImageIndex")));
			this.btSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSearch.ImeMode")));
			this.btSearch.Location = ((System.Drawing.Point)(resources.GetObject("btSearch.Location")));
			this.btSearch.Name = "btSearch";
			this.btSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSearch.RightToLeft")));
			this.btSearch.Size = ((System.Drawing.Size)(resources.GetObject("btSearch.Size")));
			this.btSearch.TabIndex = ((int)(resources.GetObject("btSearch.TabIndex")));
			this.btSearch.Text = resources.GetString("btSearch.Text");
			this.btSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.TextAlign")));
			this.toolTip1.SetToolTip(this.btSearch, resources.GetString("btSearch.ToolTip"));
			this.btSearch.Visible = ((bool)(resources.GetObject("btSearch.Visible")));
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// btUpdateInstall
			// 
			this.btUpdateInstall.AccessibleDescription = ((string)(resources.GetObject("btUpdateInstall.AccessibleDescription")));
			this.btUpdateInstall.AccessibleName = ((string)(resources.GetObject("btUpdateInstall.AccessibleName")));
			this.btUpdateInstall.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btUpdateInstall.Anchor")));
			this.btUpdateInstall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUpdateInstall.BackgroundImage")));
			this.btUpdateInstall.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btUpdateInstall.Dock")));
			this.btUpdateInstall.Enabled = ((bool)(resources.GetObject("btUpdateInstall.Enabled")));
			this.btUpdateInstall.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btUpdateInstall.FlatStyle")));
			this.btUpdateInstall.Font = ((System.Drawing.Font)(resources.GetObject("btUpdateInstall.Font")));
			this.btUpdateInstall.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateInstall.Image")));
			this.btUpdateInstall.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateInstall.ImageAlign")));
			this.btUpdateInstall.ImageIndex = ((int)(resources.GetObject("btUpdateInstall.ImageIndex")));
			this.btUpdateInstall.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btUpdateInstall.ImeMode")));
			this.btUpdateInstall.Location = ((System.Drawing.Point)(resources.GetObject("btUpdateInstall.Location")));
			this.btUpdateInstall.Name = "btUpdateInstall";
			this.btUpdateInstall.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btUpdateInstall.RightToLeft")));
			this.btUpdateInstall.Size = ((System.Drawing.Size)(resources.GetObject("btUpdateInstall.Size")));
			this.btUpdateInstall.TabIndex = ((int)(resources.GetObject("btUpdateInstall.TabIndex")));
			this.btUpdateInstall.Text = resources.GetString("btUpdateInstall.Text");
			this.btUpdateInstall.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateInstall.TextAlign")));
			this.toolTip1.SetToolTip(this.btUpdateInstall, resources.GetString("btUpdateInstall.ToolTip"));
			this.btUpdateInstall.Visible = ((bool)(resources.GetObject("btUpdateInstall.Visible")));
			this.btUpdateInstall.Click += new System.EventHandler(this.btUpdateInstall_Click);
			// 
			// lbUpdate
			// 
			this.lbUpdate.AccessibleDescription = ((string)(resources.GetObject("lbUpdate.AccessibleDescription")));
			this.lbUpdate.AccessibleName = ((string)(resources.GetObject("lbUpdate.AccessibleName")));
			this.lbUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbUpdate.Anchor")));
			this.lbUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbUpdate.BackgroundImage")));
			this.lbUpdate.ColumnWidth = ((int)(resources.GetObject("lbUpdate.ColumnWidth")));
			this.lbUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbUpdate.Dock")));
			this.lbUpdate.Enabled = ((bool)(resources.GetObject("lbUpdate.Enabled")));
			this.lbUpdate.Font = ((System.Drawing.Font)(resources.GetObject("lbUpdate.Font")));
			this.lbUpdate.HorizontalExtent = ((int)(resources.GetObject("lbUpdate.HorizontalExtent")));
			this.lbUpdate.HorizontalScrollbar = ((bool)(resources.GetObject("lbUpdate.HorizontalScrollbar")));
			this.lbUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbUpdate.ImeMode")));
			this.lbUpdate.IntegralHeight = ((bool)(resources.GetObject("lbUpdate.IntegralHeight")));
			this.lbUpdate.ItemHeight = ((int)(resources.GetObject("lbUpdate.ItemHeight")));
			this.lbUpdate.Location = ((System.Drawing.Point)(resources.GetObject("lbUpdate.Location")));
			this.lbUpdate.Name = "lbUpdate";
			this.lbUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbUpdate.RightToLeft")));
			this.lbUpdate.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbUpdate.ScrollAlwaysVisible")));
			this.lbUpdate.Size = ((System.Drawing.Size)(resources.GetObject("lbUpdate.Size")));
			this.lbUpdate.TabIndex = ((int)(resources.GetObject("lbUpdate.TabIndex")));
			this.toolTip1.SetToolTip(this.lbUpdate, resources.GetString("lbUpdate.ToolTip"));
			this.lbUpdate.Visible = ((bool)(resources.GetObject("lbUpdate.Visible")));
			// 
			// lblPossibleUpdates
			// 
			this.lblPossibleUpdates.AccessibleDescription = ((string)(resources.GetObject("lblPossibleUpdates.AccessibleDescription")));
			this.lblPossibleUpdates.AccessibleName = ((string)(resources.GetObject("lblPossibleUpdates.AccessibleName")));
			this.lblPossibleUpdates.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPossibleUpdates.Anchor")));
			this.lblPossibleUpdates.AutoSize = ((bool)(resources.GetObject("lblPossibleUpdates.AutoSize")));
			this.lblPossibleUpdates.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPossibleUpdates.Dock")));
			this.lblPossibleUpdates.Enabled = ((bool)(resources.GetObject("lblPossibleUpdates.Enabled")));
			this.lblPossibleUpdates.Font = ((System.Drawing.Font)(resources.GetObject("lblPossibleUpdates.Font")));
			this.lblPossibleUpdates.Image = ((System.Drawing.Image)(resources.GetObject("lblPossibleUpdates.Image")));
			this.lblPossibleUpdates.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPossibleUpdates.ImageAlign")));
			this.lblPossibleUpdates.ImageIndex = ((int)(resources.GetObject("lblPossibleUpdates.ImageIndex")));
			this.lblPossibleUpdates.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPossibleUpdates.ImeMode")));
			this.lblPossibleUpdates.Location = ((System.Drawing.Point)(resources.GetObject("lblPossibleUpdates.Location")));
			this.lblPossibleUpdates.Name = "lblPossibleUpdates";
			this.lblPossibleUpdates.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPossibleUpdates.RightToLeft")));
			this.lblPossibleUpdates.Size = ((System.Drawing.Size)(resources.GetObject("lblPossibleUpdates.Size")));
			this.lblPossibleUpdates.TabIndex = ((int)(resources.GetObject("lblPossibleUpdates.TabIndex")));
			this.lblPossibleUpdates.Text = resources.GetString("lblPossibleUpdates.Text");
			this.lblPossibleUpdates.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPossibleUpdates.TextAlign")));
			this.toolTip1.SetToolTip(this.lblPossibleUpdates, resources.GetString("lblPossibleUpdates.ToolTip"));
			this.lblPossibleUpdates.Visible = ((bool)(resources.GetObject("lblPossibleUpdates.Visible")));
			// 
			// btUpdateHelp
			// 
			this.btUpdateHelp.AccessibleDescription = ((string)(resources.GetObject("btUpdateHelp.AccessibleDescription")));
			this.btUpdateHelp.AccessibleName = ((string)(resources.GetObject("btUpdateHelp.AccessibleName")));
			this.btUpdateHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btUpdateHelp.Anchor")));
			this.btUpdateHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUpdateHelp.BackgroundImage")));
			this.btUpdateHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btUpdateHelp.Dock")));
			this.btUpdateHelp.Enabled = ((bool)(resources.GetObject("btUpdateHelp.Enabled")));
			this.btUpdateHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btUpdateHelp.FlatStyle")));
			this.btUpdateHelp.Font = ((System.Drawing.Font)(resources.GetObject("btUpdateHelp.Font")));
			this.btUpdateHelp.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateHelp.Image")));
			this.btUpdateHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateHelp.ImageAlign")));
			this.btUpdateHelp.ImageIndex = ((int)(resources.GetObject("btUpdateHelp.ImageIndex")));
			this.btUpdateHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btUpdateHelp.ImeMode")));
			this.btUpdateHelp.Location = ((System.Drawing.Point)(resources.GetObject("btUpdateHelp.Location")));
			this.btUpdateHelp.Name = "btUpdateHelp";
			this.btUpdateHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btUpdateHelp.RightToLeft")));
			this.btUpdateHelp.Size = ((System.Drawing.Size)(resources.GetObject("btUpdateHelp.Size")));
			this.btUpdateHelp.TabIndex = ((int)(resources.GetObject("btUpdateHelp.TabIndex")));
			this.btUpdateHelp.Text = resources.GetString("btUpdateHelp.Text");
			this.btUpdateHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateHelp.TextAlign")));
			this.toolTip1.SetToolTip(this.btUpdateHelp, resources.GetString("btUpdateHelp.ToolTip"));
			this.btUpdateHelp.Visible = ((bool)(resources.GetObject("btUpdateHelp.Visible")));
			this.btUpdateHelp.Click += new System.EventHandler(this.btUpdateHelp_Click);
			// 
			// lblRevisionNumber
			// 
			this.lblRevisionNumber.AccessibleDescription = ((string)(resources.GetObject("lblRevisionNumber.AccessibleDescription")));
			this.lblRevisionNumber.AccessibleName = ((string)(resources.GetObject("lblRevisionNumber.AccessibleName")));
			this.lblRevisionNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRevisionNumber.Anchor")));
			this.lblRevisionNumber.AutoSize = ((bool)(resources.GetObject("lblRevisionNumber.AutoSize")));
			this.lblRevisionNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRevisionNumber.Dock")));
			this.lblRevisionNumber.Enabled = ((bool)(resources.GetObject("lblRevisionNumber.Enabled")));
			this.lblRevisionNumber.Font = ((System.Drawing.Font)(resources.GetObject("lblRevisionNumber.Font")));
			this.lblRevisionNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblRevisionNumber.Image")));
			this.lblRevisionNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRevisionNumber.ImageAlign")));
			this.lblRevisionNumber.ImageIndex = ((int)(resources.GetObject("lblRevisionNumber.ImageIndex")));
			this.lblRevisionNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRevisionNumber.ImeMode")));
			this.lblRevisionNumber.Location = ((System.Drawing.Point)(resources.GetObject("lblRevisionNumber.Location")));
			this.lblRevisionNumber.Name = "lblRevisionNumber";
			this.lblRevisionNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRevisionNumber.RightToLeft")));
			this.lblRevisionNumber.Size = ((System.Drawing.Size)(resources.GetObject("lblRevisionNumber.Size")));
			this.lblRevisionNumber.TabIndex = ((int)(resources.GetObject("lblRevisionNumber.TabIndex")));
			this.lblRevisionNumber.Text = resources.GetString("lblRevisionNumber.Text");
			this.lblRevisionNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRevisionNumber.TextAlign")));
			this.toolTip1.SetToolTip(this.lblRevisionNumber, resources.GetString("lblRevisionNumber.ToolTip"));
			this.lblRevisionNumber.Visible = ((bool)(resources.GetObject("lblRevisionNumber.Visible")));
			// 
			// CDlgUpdate
			// 
			this.AcceptButton = this.btUpdateOK;
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btUpdateCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblRevisionNumber,
																		  this.grbUpdate,
																		  this.btUpdateOK,
																		  this.btUpdateCancel,
																		  this.btUpdateSearch,
																		  this.lblUpdateSearch,
																		  this.lblUpdateVersion,
																		  this.lblUpdateText});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CDlgUpdate";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.CDlgUpdate_Load);
			this.grbUpdate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		

		private void btUpdateOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Browses for a new folder, stores it as the shared path, shows the full path as tooltip
		/// and a shortened one as label text, then relists its .csv files.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			btUpdateOK.Focus();
			Cursor = Cursors.AppStarting;
			
			IntPtr hWnd					= this.Handle;

			IntPtr pBuffer				= Marshal.AllocHGlobal(256);
			m_szDefaultPath				= GetFolder(pBuffer, m_strSelectFolder, null, m_szDefaultPath, hWnd);
			Marshal.FreeHGlobal(pBuffer);
			lblUpdatePath.Text			= m_szDefaultPath;
			toolTip1.SetToolTip(this.lblUpdatePath, m_szDefaultPath);
			lblUpdatePath.Text			= RefreshPathLength(lblUpdatePath.Text);

			FindFilesByExtension(m_szDefaultPath, lbUpdate,".csv");
			if(lbUpdate.Items.Count >0)
			{
				lbUpdate.SelectedIndex	= 0;
				btUpdateInstall.Enabled = true;
			}
			Cursor						= Cursors.Default;
		}
		/// <summary>
		/// Shortens long paths by replacing everything between the drive prefix and the last folder
		/// with "...". Example: "C:\Data\Projects\Valves\Updates\Current\Files" (45 characters) has
		/// its last backslash at 39, so characters 3 to 38 become "...", giving "C:\...\Files"; the
		/// next backslash from 3 is at 6, so 6 minus SUBSTRING_SIZE is 0 and nothing is removed.
		/// </summary>
		private string RefreshPathLength(string strFolderPath)
		{
			int i; 
			string szTemp;

			// A path whose last backslash comes at SUBSTRING_POSITION or earlier has nothing
			// between the drive prefix and its last folder, and stays as it is.
			if (strFolderPath.Length > FILELENGTH && strFolderPath.LastIndexOf("\\") > SUBSTRING_POSITION)
			{
				i						= strFolderPath.LastIndexOf("\\");
				// Reads the label rather than the argument; both callers set the label to the same
				// string just before calling.
				szTemp					= lblUpdatePath.Text.Substring(SUBSTRING_POSITION,i-SUBSTRING_POSITION);
				strFolderPath			= strFolderPath.Replace(szTemp,"...");
				i						= strFolderPath.IndexOf("\\",SUBSTRING_POSITION);
				if ((i-SUBSTRING_SIZE)>0)
					strFolderPath		= strFolderPath.Remove(SUBSTRING_SIZE,i-SUBSTRING_SIZE);
			}
			return strFolderPath;
		}

		/// <summary>
		/// Clears the list and disables Install first, so any later failure leaves both empty and
		/// off; an empty folder string lists nothing. Extensions match case-insensitively, and
		/// names are listed without extension, so "Valves.CSV" appears as "Valves".
		/// </summary>
		private void FindFilesByExtension(string szFolder, ListBox control, string szExtension)
		{
			control.Items.Clear();
			btUpdateInstall.Enabled = false;
			if (szFolder != "")
			{
				DirectoryInfo info		= new DirectoryInfo(@szFolder);
				FileInfo[] infos		= new FileInfo[0];
				// A folder that no longer exists or cannot be read leaves the list empty.
				try
				{
					infos				= info.GetFiles();
				}
				catch(DirectoryNotFoundException)
				{
				}
				catch(UnauthorizedAccessException)
				{
				}

				for (int i=0;i<infos.GetLength(0);i++)
				{
					try
					{
						if (infos[i].Extension.ToLower()==szExtension.ToLower())
							control.Items.Add(infos[i].Name.Substring(0, infos[i].Name.Length - infos[i].Extension.Length));
					}
					catch(System.Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Opens the download page, whose address InitializeControls may have replaced with a
		/// translated one. A Win32Exception is shown only when its code equals NOBROWSER; other
		/// Win32 errors pass silently.
		/// </summary>
		private void btUpdateSearch_Click(object sender, System.EventArgs e)
		{
			
			btUpdateOK.Focus();
			
			try
			{
				Process.Start(m_strSoftwareWWW);
			}
			catch(Win32Exception ex)
			{
				if( ex.ErrorCode == CUtility.CApplicationConstants.NOBROWSER)
					MessageBox.Show(ex.Message, ex.Source);
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message, ex.Source);
			}
		}

		private void btUpdateInstall_Click(object sender, System.EventArgs e)
		{
			btUpdateOK.Focus();
			if (lbUpdate.SelectedItem == null)
				return;
			// The file path is rebuilt from the current folder and the listed name, with ".csv"
			// added back.
			string strDocFileName			= m_szDefaultPath + "\\" + lbUpdate.SelectedItem.ToString()+".csv";
			string strMessage				= "";
			string strTitle					= "";
			
			int iDBCheckReturn				= m_cuUtility.UpdateProductData(this,
																			strDocFileName,
																			m_cuUtility.GetDBName(),
																			m_cuUtility.GetUserName(),
																			m_cuUtility.GetPasswordName());							

			// Files rejected for a wrong header, a failed update manager or an unknown document
			// are removed from the list; a version mismatch keeps the entry. The user-forbidden
			// and message codes show nothing here. "%s" in each error text is replaced by the full
			// file path.
			switch(iDBCheckReturn)
			{
				case (int)GlobalDefinitionsUtility.ECurrUpdate.ECHECKCOUNT:						//Incorrect header in document
				case (int)GlobalDefinitionsUtility.ECurrUpdate.EUPDATEMANAGER:
						m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strValveToolClient_NotCorrectFile, 
													ref strMessage,
													ref strTitle);
						strMessage				= strMessage.Replace("%s", strDocFileName);
						m_cuUtility.GetShowMessage().ShowMessageBox(strMessage,
																	strTitle,
																	MessageBoxButtons.OK,
																	MessageBoxIcon.Stop);
						lbUpdate.Items.RemoveAt(lbUpdate.SelectedIndex);
						break;
				case (int)GlobalDefinitionsUtility.ECurrUpdate.EUPDATENOTOK:						// Not the correct executable version
						m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strDatabaseError_BadVersionLangDep, 
													ref strMessage,
													ref strTitle);
						strMessage				= strMessage.Replace("%s", strDocFileName);
						m_cuUtility.GetShowMessage().ShowMessageBox(strMessage,
																	strTitle,
																	MessageBoxButtons.OK,
																	MessageBoxIcon.Stop);
						break;
				case (int)GlobalDefinitionsUtility.ECurrUpdate.EUPDATEFORBIDENBYUSER:
						break;
				case (int)GlobalDefinitionsUtility.ECurrUpdate.EUPDATEMESSAGE:
						break;
				case (int)GlobalDefinitionsUtility.ECurrUpdate.EUPDATEUNCORRECT:					//Not the correct  unknown document.
						m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strValveToolClient_UnkLaguage, 
													ref strMessage,
													ref strTitle);
						strMessage				= strMessage.Replace("%s", strDocFileName);
						m_cuUtility.GetShowMessage().ShowMessageBox(strMessage,
																	strTitle,
																	MessageBoxButtons.OK,
																	MessageBoxIcon.Stop);
						lbUpdate.Items.RemoveAt(lbUpdate.SelectedIndex);
						break;
				case (int)GlobalDefinitionsUtility.ECurrUpdate.EUPDATECORRECT:						
						m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strUpdateMsg_SucInst, 
													ref strMessage,
													ref strTitle);
						m_cuUtility.GetShowMessage().ShowMessageBox(strMessage,
																	strTitle,
																	MessageBoxButtons.OK,
																	MessageBoxIcon.Information);
						// After a successful install the version label is read again from the
						// database.
						lblUpdateVersion.Text	= m_cuUtility.GetDBVersion();			//Get right the new version number
						break;
			}

			// Selects the first remaining entry so Install can be clicked again without a new
			// search.
			if(lbUpdate.Items.Count >0)
			{
				lbUpdate.SelectedIndex		= 0;
				btUpdateInstall.Enabled		= true;
			}
		}

		/// <summary>
		/// Same path display and file listing as the browse button, without asking for a folder;
		/// InitializeControls runs last so translated texts replace the resource ones.
		/// </summary>
		private void CDlgUpdate_Load(object sender, System.EventArgs e)
		{
			lblUpdatePath.Text			= m_szDefaultPath;
			toolTip1.SetToolTip(this.lblUpdatePath, m_szDefaultPath);
			lblUpdatePath.Text			= RefreshPathLength(lblUpdatePath.Text);
			FindFilesByExtension(m_szDefaultPath, lbUpdate, ".csv");
			if(lbUpdate.Items.Count >0)
			{
				lbUpdate.SelectedIndex	= 0;
				btUpdateInstall.Enabled = true;
			}
			InitializeControls();
		}

		/// <summary>
		/// Each control text is looked up by the control's Name; the window title and download
		/// address use attribute keys instead.
		/// </summary>
		private void InitializeControls()
		{
			Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML.CAttributes cAttributes	
																		= new Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML.CAttributes();
			this.Text					= Translate(cAttributes.m_strAttributTitle, this.Text);
			lblUpdateText.Text			= Translate(lblUpdateText.Name.ToString(), lblUpdateText.Text);
			lblRevisionNumber.Text		= Translate(lblRevisionNumber.Name.ToString(), lblRevisionNumber.Text);
			lblUpdateSearch.Text		= Translate(lblUpdateSearch.Name.ToString(), lblUpdateSearch.Text);
			grbUpdate.Text				= Translate(grbUpdate.Name.ToString(), grbUpdate.Text);
			btUpdateOK.Text				= Translate(btUpdateOK.Name.ToString(), btUpdateOK.Text);
			btUpdateCancel.Text			= Translate(btUpdateCancel.Name.ToString(), btUpdateCancel.Text);
			lblPossibleUpdates.Text		= Translate(lblPossibleUpdates.Name.ToString(), lblPossibleUpdates.Text);
			btSearch.Text				= Translate(btSearch.Name.ToString(), btSearch.Text);
			btUpdateInstall.Text		= Translate(btUpdateInstall.Name.ToString(), btUpdateInstall.Text);
			btUpdateSearch.Text			= Translate(btUpdateSearch.Name.ToString(), btUpdateSearch.Text);
			m_strSoftwareWWW			= Translate(cAttributes.m_strDownloadPage, m_strSoftwareWWW);
			lblUpdateVersion.Text		= m_cuUtility.GetDBVersion();			//Get right the new version number (language dependent)
		}

		/// <summary>
		/// Asks the XML loader for the UPDATE section entry named strTextNameToTranslate and
		/// returns the first result; if the lookup reports false, the text passed in is returned
		/// unchanged.
		/// </summary>
		private string Translate(string strTextNameToTranslate, string strOriginalValue)
		{
			Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML.CAttributes cAttributes
																	= new Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML.CAttributes();
			ArrayList cNodesUpdateDlg					= new ArrayList();
			if (m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.UPDATE,
												cAttributes.m_strAttributMain,
												strTextNameToTranslate,
												cAttributes.m_strAttributControl,
												"",
												ref cNodesUpdateDlg) == true)
			{
				return cNodesUpdateDlg[0].ToString();
				
			}
			return strOriginalValue;
		}

		/// <summary>
		/// Opens help in a browser, keyed by the form's Name, "CDlgUpdate".
		/// </summary>
		private void btUpdateHelp_Click(object sender, System.EventArgs e)
		{
			btUpdateOK.Focus();
			m_cuUtility.RunBrowser(this.Name.ToString(), this);
		}
	}
}
