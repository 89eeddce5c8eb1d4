/*
 * A help dialog that hosts a web browser control and shows a language-specific XML help file from
 * the Help folder under the application startup path. The constructor stores the utility, logic
 * part and XML text loader, builds the form, adds the browser control and applies the dialog
 * title. On Load the title is applied again and SetXMLFile navigates, appending the logic part as
 * an anchor so the page opens at that section. Public callers can also call SetXMLFile later to
 * jump to another section.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Honeywell.ValveTool
{
	public class CDlgBrowser : System.Windows.Forms.Form
	{
		/// <summary>
		/// Section anchor used on Load, without the leading '#'.
		/// </summary>
		private string m_strLogiPart = "";
		private Honeywell.ValveTool.WebBrowser.WebBrowser m_WebBrowser;
		private System.ComponentModel.Container components = null;
		private CUtility m_cuUtility = null;
		private Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML m_clXML = null;

		/// <summary>
		/// Fields are assigned before the Initialize calls because InitializeControls reads m_clXML
		/// and SetXMLFile reads m_cuUtility.
		/// </summary>
		public CDlgBrowser(CUtility cUtility, string strLogicPart, Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML cXML)
		{
			m_cuUtility		= cUtility;
			m_strLogiPart	= strLogicPart;
			m_clXML			= cXML;
			InitializeComponent();
			InitializeWebControl();
			InitializeControls();
		}
		public void SetXMLFile(string strLogicPart)
		{
			Honeywell.ValveTool.WebBrowser.IWebBrowser axWebBrowser = m_WebBrowser.control;
			// An empty part gives no fragment. For example, "Valve" becomes "#Valve", so the URL
			// ends ".xml#Valve".
			if(strLogicPart!="")strLogicPart = "#"+strLogicPart;
			object _obj=new object();
			string strLanguage = m_cuUtility.GetLanguage();
			char[] separators;
			string[] split;
			string strFile;
			System.IO.FileStream sr = null;
			separators	= new char[] {';'}; 
			// The language setting is a ';'-separated list, and the field at index LANG_LCID names
			// the help file.
			split		= strLanguage.Split(separators);
			strFile		= split[CUtility.CApplicationConstants.LANG_LCID] + ".xml";
			try
            {
                // The file is opened and closed at once only to test that it exists and can be
                // read.
                sr = new System.IO.FileStream(Application.StartupPath + "\\Help\\" + strFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr.Close();
			}
			catch(System.Exception)
			{
				// On any failure the built-in default language string is parsed the same way. The
				// fallback file is not probed.
				strLanguage	= CUtility.CApplicationConstants.LANGUAGE;
				split		= strLanguage.Split(separators);
				strFile		= split[CUtility.CApplicationConstants.LANG_LCID] + ".xml";
			}
			// One placeholder object fills every by-reference optional argument of the Navigate
			// call.
			axWebBrowser.Navigate(Application.StartupPath + "\\Help\\" + strFile + strLogicPart, ref _obj, ref _obj, ref _obj, ref _obj);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows.Forms designer code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CDlgBrowser));
            // 
            // CDlgBrowser
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(606, 491);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CDlgBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.Load += new System.EventHandler(this.CDlgBrowser_Load);

		}

		private void InitializeControls()
		{
			ArrayList alPart		= new ArrayList();
			Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML.CAttributes cAttributes	= new Honeywell.ValveTool.LCTFromXML.CLoadControlTextsFromXML.CAttributes();
			// The title changes only when the BROWSER node is found. Otherwise the designer's
			// "Help" remains.
			if(m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.BROWSER, cAttributes.m_strAttributMain, cAttributes.m_strAttributTitle, cAttributes.m_strAttributControl, "", ref alPart))
			{ 
				this.Text = alPart[CUtility.CApplicationConstants.BROWSER_XML_TEXT_LINE].ToString();
			}
		}

		public void InitializeWebControl()
		{
			// Created in code rather than in InitializeComponent. It is placed at (4, 20) with
			// size 600x460 inside the 606x491 client area.
			this.m_WebBrowser = new Honeywell.ValveTool.WebBrowser.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.m_WebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// _WebBrowser
			// 
			this.m_WebBrowser.Enabled = true;
			this.m_WebBrowser.Location = new System.Drawing.Point(4, 20);
			this.m_WebBrowser.Name = "m_WebBrowser";
			this.m_WebBrowser.Size = new System.Drawing.Size(600, 460);
			this.m_WebBrowser.TabIndex = 0;
			this.Controls.Add(this.m_WebBrowser);
			((System.ComponentModel.ISupportInitialize)(this.m_WebBrowser)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void CDlgBrowser_Load(object sender, System.EventArgs e)
		{
			InitializeControls();
			SetXMLFile(m_strLogiPart);
		}
	}
}
