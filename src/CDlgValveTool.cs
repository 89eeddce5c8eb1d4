/*
 * Builds and drives the main window where refrigeration valves are chosen and listed. Main shows a
 * splash, creates the shared CUtility and calls Start, which connects the database before the form
 * is built; the constructor then lays out the controls, translates their texts and fills the
 * selection lists. Choosing a refrigerant reloads the temperature lists and the charge types, and
 * choosing a charge type reloads the MOP list. Each calculate button reads its inputs, lets
 * CUtility check and calculate, and fills a fresh DataTable that the grid shows; the grid's
 * selection handler and the copy and catalogue buttons read that same table. m_bLoading mutes most
 * change handlers while lists are refilled.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Honeywell.ValveTool.LCTFromXML;

namespace Honeywell.ValveTool
{
	/// <summary>
	/// The main window: the menu, the valve selection for expansion and solenoid valves and the
	/// results grid. Its texts come from the language file's DlgValveTool section.
	/// </summary>
	public class CDlgValveTool : System.Windows.Forms.Form
	{
		/// <summary>
		/// The result table always has this many columns, c0 to c14: c14 is the bool tick column
		/// and the rest are strings. Only c0, the header columns and c14 get a grid column style,
		/// so any other column is kept in the table but not shown in the grid.
		/// </summary>
		private const int GRID_COLUMNS = 15;

		/// <summary>
		/// Main creates this object and disposes it only after Application.Run returns, so it
		/// outlives the window.
		/// </summary>
		private CUtility m_cuUtility = null;
		private CLoadControlTextsFromXML m_clXML = null;
		/// <summary>
		/// Null until the first calculation or settings change. NewResultTable replaces it on every
		/// calculation, and GetResultTable hands out whichever table is current.
		/// </summary>
		private DataTable m_dtResult = null;
		/// <summary>
		/// True while the current table holds solenoid valve results. dgResult_CurrentCellChanged
		/// only recalculates a valve when this is set.
		/// </summary>
		private bool m_bMagResult = false;
		/// <summary>
		/// Set while LoadSelectionLists refills lists, so that the liquid, valve type and line type
		/// handlers do nothing on half-filled lists. The charge type handler does not check it.
		/// </summary>
		private bool m_bLoading = false;

		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuData;
		private System.Windows.Forms.MenuItem menuSettings;
		private System.Windows.Forms.MenuItem menuDbUpdate;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuOnlineHelp;
		private System.Windows.Forms.MenuItem menuOnlineKatalog;
		private System.Windows.Forms.MenuItem menuContact;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.Label lblLiquid;
		private System.Windows.Forms.ComboBox cboLiquid;
		private System.Windows.Forms.TabControl tabValve;
		private System.Windows.Forms.TabPage tabExp;
		private System.Windows.Forms.TabPage tabMag;
		private System.Windows.Forms.Label lblChargeType;
		private System.Windows.Forms.ComboBox cboChargeType;
		private System.Windows.Forms.Label lblMOP;
		private System.Windows.Forms.ComboBox cboMOP;
		private System.Windows.Forms.Label lblValveType;
		private System.Windows.Forms.ComboBox cboValveType;
		private System.Windows.Forms.Label lblPressure;
		private System.Windows.Forms.ComboBox cboPressure;
		private System.Windows.Forms.Label lblConstruction;
		private System.Windows.Forms.ComboBox cboConstruction;
		private System.Windows.Forms.Label lblConnection;
		private System.Windows.Forms.ComboBox cboConnection;
		private System.Windows.Forms.Label lblEvaporation;
		private System.Windows.Forms.DomainUpDown dmuEvaporation;
		private System.Windows.Forms.Label lblCondensation;
		private System.Windows.Forms.DomainUpDown dmuCondensation;
		private System.Windows.Forms.Label lblSubcooling;
		private System.Windows.Forms.DomainUpDown dmuSubcooling;
		private System.Windows.Forms.RadioButton rbCapacity;
		private System.Windows.Forms.TextBox txtCapacity;
		private System.Windows.Forms.RadioButton rbValveSize;
		private System.Windows.Forms.ComboBox cboValveSize;
		private System.Windows.Forms.Label lblPressureDrop;
		private System.Windows.Forms.DomainUpDown dmuPressureDrop;
		private System.Windows.Forms.Button btExpCalculate;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label lblSizeValue;
		private System.Windows.Forms.Label lblCapacity;
		private System.Windows.Forms.Label lblCapacityValue;
		private System.Windows.Forms.Label lblDegreeOfLoad;
		private System.Windows.Forms.Label lblDegreeOfLoadValue;
		private System.Windows.Forms.Label lblLineType;
		private System.Windows.Forms.ComboBox cboLineType;
		private System.Windows.Forms.Label lblVoltage;
		private System.Windows.Forms.ComboBox cboVoltage;
		private System.Windows.Forms.Label lblMagConnection;
		private System.Windows.Forms.ComboBox cboMagConnection;
		private System.Windows.Forms.Label lblMagEvaporation;
		private System.Windows.Forms.DomainUpDown dmuMagEvaporation;
		private System.Windows.Forms.Label lblMagCondensation;
		private System.Windows.Forms.DomainUpDown dmuMagCondensation;
		private System.Windows.Forms.Label lblMagSubcooling;
		private System.Windows.Forms.DomainUpDown dmuMagSubcooling;
		private System.Windows.Forms.Label lblMagCapacity;
		private System.Windows.Forms.TextBox txtMagCapacity;
		private System.Windows.Forms.Label lblMagPressureDrop;
		private System.Windows.Forms.DomainUpDown dmuMagPressureDrop;
		private System.Windows.Forms.Label lblHotGas;
		private System.Windows.Forms.DomainUpDown dmuHotGas;
		private System.Windows.Forms.Button btMagCalculate;
		private System.Windows.Forms.Label lblMagValve;
		private System.Windows.Forms.Label lblMagValveValue;
		private CDataGrid dgResult;
		private System.Windows.Forms.Button btCopy;
		private System.Windows.Forms.Button btCatalogue;

		/// <summary>
		/// The program's start: splash, CUtility with settings, language file, units and messages,
		/// the database, then the main window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// The splash is refreshed so that it paints at once, because no message loop runs
			// until Application.Run. It is passed to CUtility's constructor.
			CSplashScreen cSplash = new CSplashScreen();
			cSplash.Show();
			cSplash.Refresh();

			CUtility cUtility = new CUtility(cSplash);
			CDlgValveTool dlgValveTool = Start(cUtility);

			// A null window means the start failed and its message was already shown, so no
			// message loop is started and only CUtility is disposed.
			if(dlgValveTool != null)
				Application.Run(dlgValveTool);

			// Application.Run blocks until the window closes, so this runs after the program's
			// work is done.
			cUtility.Dispose();
		}

		/// <summary>
		/// Connects the database and creates the main window; null when CUtility's start or the
		/// connection failed, after its message was shown.
		/// </summary>
		public static CDlgValveTool Start(CUtility cUtility)
		{
			// CUtility clears its language list when its start fails; it has shown why.
			if(cUtility.GetSettingLanguages().Count == 0)
				return null;

			// The database name, user and password come from CUtility's constants.
			if(!cUtility.SetConnectionInfo(CUtility.CApplicationConstants.DATABASE_NAME, CUtility.CApplicationConstants.DATABASE_USER_NAME, CUtility.CApplicationConstants.DEFAULT_USER_PASSWORD))
			{
				string strText = "", strCaption = "";

				// The error's text and caption are looked up in the language file under the
				// cannot-connect key and then shown as an error box.
				cUtility.GetErrorMessage(cUtility.GetXMLAttrib().m_strDatabaseError_DbCannotConnect, ref strText, ref strCaption);
				cUtility.GetShowMessage().ShowMessageBox(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}

			// The connection is set up first because the constructor's LoadSelectionLists reads
			// its lists from the database.
			return new CDlgValveTool(cUtility);
		}

		public CDlgValveTool(CUtility cUtility)
		{
			m_cuUtility = cUtility;
			m_clXML = cUtility.GetActualXML();
			InitializeComponent();
			InitializeControls();
			LoadSelectionLists();
		}

		#region Windows.Forms designer code
		/// <summary>
		/// The label is placed 3 pixels below the given y, so that its text lines up with a combo
		/// box or up-down created at the same y.
		/// </summary>
		private Label NewLabel(Control cParent, string strName, int x, int y, int w)
		{
			Label lblNew = new Label();
			lblNew.Name = strName;
			lblNew.Location = new Point(x, y + 3);
			lblNew.Size = new Size(w, 18);
			cParent.Controls.Add(lblNew);
			return lblNew;
		}

		/// <summary>
		/// DropDownList lets the user only pick listed items, so Text is always one of the items or
		/// empty. Where a list starts with an empty item, LoadSelectionLists selects index 0, which
		/// is that empty item.
		/// </summary>
		private ComboBox NewComboBox(Control cParent, string strName, int x, int y, int w, string[] strItems)
		{
			ComboBox cboNew = new ComboBox();
			cboNew.Name = strName;
			cboNew.DropDownStyle = ComboBoxStyle.DropDownList;
			cboNew.Location = new Point(x, y);
			cboNew.Size = new Size(w, 21);
			if(strItems != null)
				cboNew.Items.AddRange(strItems);
			cParent.Controls.Add(cboNew);
			return cboNew;
		}

		/// <summary>
		/// Every up-down gets the same 100 by 20 size. RenewDomainUpDown relies on this because it
		/// rebuilds one from its position alone.
		/// </summary>
		private DomainUpDown NewDomainUpDown(Control cParent, string strName, int x, int y)
		{
			DomainUpDown dmuNew = new DomainUpDown();
			dmuNew.Name = strName;
			dmuNew.Location = new Point(x, y);
			dmuNew.Size = new Size(100, 20);
			cParent.Controls.Add(dmuNew);
			return dmuNew;
		}

		/// <summary>
		/// The click handler is attached here, so callers pass the handler instead of wiring it
		/// afterwards.
		/// </summary>
		private Button NewButton(Control cParent, string strName, int x, int y, EventHandler ehClick)
		{
			Button btNew = new Button();
			btNew.Name = strName;
			btNew.Location = new Point(x, y);
			btNew.Size = new Size(100, 24);
			btNew.Click += ehClick;
			cParent.Controls.Add(btNew);
			return btNew;
		}

		/// <summary>
		/// The item's name equals its starting text, and that name is the key TranslateMenu looks
		/// up. The key is therefore what shows if the language file has no entry for it.
		/// </summary>
		private MenuItem NewMenuItem(string strName, EventHandler ehClick)
		{
			MenuItem menuNew = new MenuItem(strName);
			menuNew.Name = strName;
			if(ehClick != null)
				menuNew.Click += ehClick;
			return menuNew;
		}

		/// <summary>
		/// Controls get only names, positions and sizes here. Their visible texts are filled later
		/// by InitializeControls, which looks each name up as a key.
		/// </summary>
		private void InitializeComponent()
		{
			string[] strAll = new string[] {""};
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.menuSettings = NewMenuItem("menuSettings", new EventHandler(this.menuSettings_Click));
			this.menuDbUpdate = NewMenuItem("menuDbUpdate", new EventHandler(this.menuDbUpdate_Click));
			this.menuExit = NewMenuItem("menuExit", new EventHandler(this.menuExit_Click));
			this.menuData = new MenuItem("menuData", new MenuItem[] {this.menuSettings, this.menuDbUpdate, new MenuItem("-"), this.menuExit});
			this.menuData.Name = "menuData";
			this.menuOnlineHelp = NewMenuItem("menuOnlineHelp", new EventHandler(this.menuOnlineHelp_Click));
			this.menuOnlineKatalog = NewMenuItem("menuOnlineKatalog", new EventHandler(this.menuOnlineKatalog_Click));
			this.menuContact = NewMenuItem("menuContact", new EventHandler(this.menuContact_Click));
			this.menuAbout = NewMenuItem("menuAbout", new EventHandler(this.menuAbout_Click));
			this.menuHelp = new MenuItem("menuHelp", new MenuItem[] {this.menuOnlineHelp, this.menuOnlineKatalog, this.menuContact, new MenuItem("-"), this.menuAbout});
			this.menuHelp.Name = "menuHelp";
			this.mainMenu = new MainMenu(new MenuItem[] {this.menuData, this.menuHelp});
			// 
			// refrigerant and the two kinds of valve
			// 
			this.lblLiquid = NewLabel(this, "lblLiquid", 12, 10, 140);
			this.cboLiquid = NewComboBox(this, "cboLiquid", 160, 10, 150, null);
			this.cboLiquid.SelectedIndexChanged += new EventHandler(this.cboLiquid_SelectedIndexChanged);
			this.tabValve = new TabControl();
			this.tabValve.Location = new Point(8, 40);
			this.tabValve.Size = new Size(784, 250);
			this.tabExp = new TabPage();
			this.tabExp.Name = "tabExp";
			this.tabMag = new TabPage();
			this.tabMag.Name = "tabMag";
			this.tabValve.Controls.AddRange(new Control[] {this.tabExp, this.tabMag});
			this.Controls.Add(this.tabValve);
			// 
			// tabExp
			// 
			this.lblChargeType = NewLabel(tabExp, "lblChargeType", 8, 10, 140);
			this.cboChargeType = NewComboBox(tabExp, "cboChargeType", 150, 10, 150, null);
			this.cboChargeType.SelectedIndexChanged += new EventHandler(this.cboChargeType_SelectedIndexChanged);
			this.lblMOP = NewLabel(tabExp, "lblMOP", 8, 38, 140);
			this.cboMOP = NewComboBox(tabExp, "cboMOP", 150, 38, 150, null);
			this.lblValveType = NewLabel(tabExp, "lblValveType", 8, 66, 140);
			this.cboValveType = NewComboBox(tabExp, "cboValveType", 150, 66, 150, new string[] {"", CUtility.CApplicationConstants.THERMO_TYPE, CUtility.CApplicationConstants.AUTOMATIC_TYPE});
			this.cboValveType.SelectedIndexChanged += new EventHandler(this.cboValveType_SelectedIndexChanged);
			this.lblPressure = NewLabel(tabExp, "lblPressure", 8, 94, 140);
			this.cboPressure = NewComboBox(tabExp, "cboPressure", 150, 94, 150, new string[] {"", CUtility.CApplicationConstants.INSIDE_PRES, CUtility.CApplicationConstants.OUTSIDE_PRES});
			this.lblConstruction = NewLabel(tabExp, "lblConstruction", 8, 122, 140);
			this.cboConstruction = NewComboBox(tabExp, "cboConstruction", 150, 122, 150, new string[] {"", "D", "E"});
			this.lblConnection = NewLabel(tabExp, "lblConnection", 8, 150, 140);
			this.cboConnection = NewComboBox(tabExp, "cboConnection", 150, 150, 150, new string[] {"", CUtility.CApplicationConstants.LOSTCON, CUtility.CApplicationConstants.RINGCON});
			this.lblEvaporation = NewLabel(tabExp, "lblEvaporation", 320, 10, 170);
			this.dmuEvaporation = NewDomainUpDown(tabExp, "dmuEvaporation", 490, 10);
			this.lblCondensation = NewLabel(tabExp, "lblCondensation", 320, 38, 170);
			this.dmuCondensation = NewDomainUpDown(tabExp, "dmuCondensation", 490, 38);
			this.lblSubcooling = NewLabel(tabExp, "lblSubcooling", 320, 66, 170);
			this.dmuSubcooling = NewDomainUpDown(tabExp, "dmuSubcooling", 490, 66);
			this.rbCapacity = new RadioButton();
			this.rbCapacity.Name = "rbCapacity";
			this.rbCapacity.Location = new Point(320, 94);
			this.rbCapacity.Size = new Size(170, 20);
			this.rbCapacity.Checked = true;
			this.txtCapacity = new TextBox();
			this.txtCapacity.Name = "txtCapacity";
			this.txtCapacity.Location = new Point(490, 94);
			this.txtCapacity.Size = new Size(100, 20);
			this.rbValveSize = new RadioButton();
			this.rbValveSize.Name = "rbValveSize";
			this.rbValveSize.Location = new Point(320, 122);
			this.rbValveSize.Size = new Size(170, 20);
			this.tabExp.Controls.AddRange(new Control[] {this.rbCapacity, this.txtCapacity, this.rbValveSize});
			this.cboValveSize = NewComboBox(tabExp, "cboValveSize", 490, 122, 100, null);
			this.lblPressureDrop = NewLabel(tabExp, "lblPressureDrop", 320, 150, 170);
			this.dmuPressureDrop = NewDomainUpDown(tabExp, "dmuPressureDrop", 490, 150);
			this.btExpCalculate = NewButton(tabExp, "btExpCalculate", 490, 186, new EventHandler(this.btExpCalculate_Click));
			this.lblSize = NewLabel(tabExp, "lblSize", 610, 10, 150);
			this.lblSizeValue = NewLabel(tabExp, "lblSizeValue", 610, 30, 150);
			this.lblCapacity = NewLabel(tabExp, "lblCapacity", 610, 66, 150);
			this.lblCapacityValue = NewLabel(tabExp, "lblCapacityValue", 610, 86, 150);
			this.lblDegreeOfLoad = NewLabel(tabExp, "DegreeOfLoad", 610, 122, 150);
			this.lblDegreeOfLoadValue = NewLabel(tabExp, "lblDegreeOfLoadValue", 610, 142, 150);
			// 
			// tabMag
			// 
			this.lblLineType = NewLabel(tabMag, "lblLineType", 8, 10, 140);
			this.cboLineType = NewComboBox(tabMag, "cboLineType", 150, 10, 150, new string[] {"lblLiquidLine", "lblHotGasLine", "lblSuctionGasLine"});
			this.cboLineType.SelectedIndexChanged += new EventHandler(this.cboLineType_SelectedIndexChanged);
			this.lblVoltage = NewLabel(tabMag, "lblVoltage", 8, 38, 140);
			this.cboVoltage = NewComboBox(tabMag, "cboVoltage", 150, 38, 150, null);
			this.lblMagConnection = NewLabel(tabMag, "lblMagConnection", 8, 66, 140);
			this.cboMagConnection = NewComboBox(tabMag, "cboMagConnection", 150, 66, 150, new string[] {"", CUtility.CApplicationConstants.LOSTCON, CUtility.CApplicationConstants.RINGCON});
			this.lblMagEvaporation = NewLabel(tabMag, "lblMagEvaporation", 320, 10, 170);
			this.dmuMagEvaporation = NewDomainUpDown(tabMag, "dmuMagEvaporation", 490, 10);
			this.lblMagCondensation = NewLabel(tabMag, "lblMagCondensation", 320, 38, 170);
			this.dmuMagCondensation = NewDomainUpDown(tabMag, "dmuMagCondensation", 490, 38);
			this.lblMagSubcooling = NewLabel(tabMag, "lblMagSubcooling", 320, 66, 170);
			this.dmuMagSubcooling = NewDomainUpDown(tabMag, "dmuMagSubcooling", 490, 66);
			this.lblMagCapacity = NewLabel(tabMag, "lblMagCapacity", 320, 94, 170);
			this.txtMagCapacity = new TextBox();
			this.txtMagCapacity.Name = "txtMagCapacity";
			this.txtMagCapacity.Location = new Point(490, 94);
			this.txtMagCapacity.Size = new Size(100, 20);
			this.tabMag.Controls.Add(this.txtMagCapacity);
			this.lblMagPressureDrop = NewLabel(tabMag, "lblMagPressureDrop", 320, 122, 170);
			this.dmuMagPressureDrop = NewDomainUpDown(tabMag, "dmuMagPressureDrop", 490, 122);
			this.lblHotGas = NewLabel(tabMag, "lblHotGas", 320, 150, 170);
			this.dmuHotGas = NewDomainUpDown(tabMag, "dmuHotGas", 490, 150);
			this.btMagCalculate = NewButton(tabMag, "btMagCalculate", 490, 186, new EventHandler(this.btMagCalculate_Click));
			this.lblMagValve = NewLabel(tabMag, "lblMagValve", 610, 10, 150);
			this.lblMagValveValue = NewLabel(tabMag, "lblMagValveValue", 610, 30, 160);
			this.lblMagValveValue.Size = new Size(160, 60);
			// 
			// dgResult
			// 
			this.dgResult = new CDataGrid();
			this.dgResult.Location = new Point(8, 298);
			this.dgResult.Size = new Size(784, 230);
			this.dgResult.CaptionVisible = false;
			// A grid row's number is its row in the result table, so the rows keep their order.
			this.dgResult.AllowSorting = false;
			this.dgResult.CurrentCellChanged += new EventHandler(this.dgResult_CurrentCellChanged);
			this.Controls.Add(this.dgResult);
			this.btCopy = NewButton(this, "btCopy", 584, 536, new EventHandler(this.btCopy_Click));
			this.btCatalogue = NewButton(this, "btCatalogue", 692, 536, new EventHandler(this.btCatalogue_Click));
			// 
			// CDlgValveTool
			// 
			this.ClientSize = new Size(800, 570);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "CDlgValveTool";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Valve Tool";
			this.Closed += new EventHandler(this.CDlgValveTool_Closed);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Translates every control, menu and column text by its name from the DlgValveTool
		/// section; the units of the settings are added to the labels that show values.
		/// </summary>
		private void InitializeControls()
		{
			// The title is looked up under the title attribute name and falls back to the text set
			// in InitializeComponent.
			this.Text = Translate(m_cuUtility.GetXMLAttrib().m_strAttributTitle, this.Text);

			// Only the top menu items and their direct children are walked. This covers the two
			// levels built in InitializeComponent.
			foreach(MenuItem menuMain in mainMenu.MenuItems)
			{
				TranslateMenu(menuMain);

				foreach(MenuItem menuSub in menuMain.MenuItems)
					TranslateMenu(menuSub);
			}

			// Tab pages are not labels, buttons or radio buttons, so TranslateControls leaves
			// their text alone and they are translated here.
			tabExp.Text = Translate(tabExp.Name, tabExp.Text);
			tabMag.Text = Translate(tabMag.Name, tabMag.Text);
			// Each text is set anew from the language file, so when this runs again after a
			// settings change the unit suffixes below are added once and not doubled.
			TranslateControls(this);

			// Each unit comes from the current settings and is appended in brackets, for example a
			// label text plus " [" + temperature unit + "]".
			string strTemperature = " [" + m_cuUtility.GetTemperature() + "]";
			string strPower = " [" + m_cuUtility.GetPower() + "]";
			string strPressure = " [" + m_cuUtility.GetPressure() + "]";

			lblEvaporation.Text += strTemperature;
			lblCondensation.Text += strTemperature;
			lblMagEvaporation.Text += strTemperature;
			lblMagCondensation.Text += strTemperature;
			lblHotGas.Text += strTemperature;
			rbCapacity.Text += strPower;
			lblMagCapacity.Text += strPower;
			lblPressureDrop.Text += strPressure;
			lblMagPressureDrop.Text += strPressure;

			// The line type items are display texts, so they are replaced by their translations
			// while the chosen position is kept. On the first call nothing is selected yet, and
			// Math.Max turns the -1 into 0, the liquid line.
			int iLineType = cboLineType.SelectedIndex;
			cboLineType.Items.Clear();
			cboLineType.Items.AddRange(new string[] {Translate("lblLiquidLine", ""), Translate("lblHotGasLine", ""), Translate("lblSuctionGasLine", "")});
			// Clearing the items drops the selection, so setting the index here fires
			// cboLineType_SelectedIndexChanged. When m_bLoading is false, that handler reloads the
			// pressure drop list.
			cboLineType.SelectedIndex = Math.Max(iLineType, 0);
		}

		private void TranslateMenu(MenuItem menuItem)
		{
			// Separator items have the text "-" and no key of their own, so they are skipped.
			if(menuItem.Text != "-")
				menuItem.Text = Translate(menuItem.Name, menuItem.Text);
		}

		private void TranslateControls(Control cParent)
		{
			foreach(Control cControl in cParent.Controls)
			{
				// A label, button or radio button whose name is missing from the language file
				// gets an empty text, not its name.
				if(cControl is Label || cControl is Button || cControl is RadioButton)
					cControl.Text = Translate(cControl.Name, "");

				// The walk recurses into containers such as the tab control and its pages, but not
				// into the inner parts of up-down controls or the grid.
				if(!(cControl is DomainUpDown) && !(cControl is DataGrid))
					TranslateControls(cControl);
			}
		}

		/// <summary>
		/// Looks up a text by name in the DlgValveTool section; the original value when it is not
		/// there.
		/// </summary>
		private string Translate(string strTextNameToTranslate, string strOriginalValue)
		{
			// GetCTDocumentPartNode fills this list with the entry's parts, and the text sits at
			// position VALVETOOL_XML_TEXT_LINE.
			ArrayList arlText = new ArrayList();

			if(m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.VALVETOOL, m_cuUtility.GetXMLAttrib().m_strAttributMain,
				strTextNameToTranslate, m_cuUtility.GetXMLAttrib().m_strAttributControl, "", ref arlText))
				return arlText[CUtility.CApplicationConstants.VALVETOOL_XML_TEXT_LINE].ToString();

			return strOriginalValue;
		}

		/// <summary>
		/// Fills the lists that come from the database, the language file and the calculation
		/// library, with the program's defaults selected.
		/// </summary>
		private void LoadSelectionLists()
		{
			// This runs at construction, after the settings dialog and after a database update, so
			// every list is cleared before it is filled.
			m_bLoading = true;

			ArrayList alMOP = new ArrayList();

			// The MOP array is emptied first so that reloading does not add the rows a second
			// time.
			m_cuUtility.ClearMOParray();

			// Each MOP_table row reads "type;column;name;value".
			if(m_clXML.GetCTDocumentPartNode(CUtility.sMAIN_ATTRIBUTES.SYSTEM, m_cuUtility.GetXMLAttrib().m_strAttributMain, m_cuUtility.GetXMLAttrib().m_strOptionMOP,
				m_cuUtility.GetXMLAttrib().m_strAttributOption, CUtility.sXML_ELEMENT_SIZE.SYSTEM_DEFAULTMOP_SIZE, ref alMOP))
			{
				foreach(object oRow in alMOP)
				{
					string[] strMOP = oRow.ToString().Split(CUtility.CApplicationConstants.LANGSPLIT);

					// Rows with fewer than MOP_TEXT + 1 fields are skipped. The fields are handed
					// on in the order type, name, text, column.
					if(strMOP.Length > CUtility.CApplicationConstants.MOP_TEXT)
						m_cuUtility.SetMOParray(strMOP[CUtility.CApplicationConstants.MOP_TYPE], strMOP[CUtility.CApplicationConstants.MOP_NAME], strMOP[CUtility.CApplicationConstants.MOP_TEXT], strMOP[CUtility.CApplicationConstants.MOP_COLUMN]);
				}
			}

			cboLiquid.Items.Clear();
			cboLiquid.Items.AddRange(m_cuUtility.GetCoolingLiquidValues(true).ToArray());

			// With no refrigerant the message is shown but loading goes on, and no liquid gets
			// selected at the end.
			if(cboLiquid.Items.Count == 0)
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strValveToolClient_NoCoolingLiquid);

			cboValveSize.Items.Clear();
			cboValveSize.Items.AddRange(m_cuUtility.GetDim_Vent().ToArray());
			// If DEFAULT_THROAT is not among the sizes, no size is selected.
			cboValveSize.SelectedItem = CUtility.CApplicationConstants.DEFAULT_THROAT;

			cboVoltage.Items.Clear();
			// The voltages of the W units come first, then those of the G units, and the first
			// entry becomes the selection.
			foreach(object oVoltage in m_cuUtility.GetValveCoilVoltageWUnits().Keys)
				cboVoltage.Items.Add(oVoltage);
			foreach(object oVoltage in m_cuUtility.GetValveCoilVoltageGUnits().Keys)
				cboVoltage.Items.Add(oVoltage);
			cboVoltage.SelectedIndex = 0;

			CUtility.CFlicaConstant cConstant = m_cuUtility.GetFlicaConstants();

			// Each list is rebuilt as a new control and must be assigned back to its field,
			// because the old control is disposed. Subcooling runs from 0 to 20 in steps of 1,
			// with 5 chosen when present.
			dmuSubcooling = RenewDomainUpDown(dmuSubcooling);
			m_cuUtility.LoadTO(ref dmuSubcooling, 0, 20, 1, CUtility.sUNITS.INDEPENDENT);
			dmuMagSubcooling = RenewDomainUpDown(dmuMagSubcooling);
			m_cuUtility.LoadTO(ref dmuMagSubcooling, 0, 20, 1, CUtility.sUNITS.INDEPENDENT);
			SelectItem(dmuSubcooling, "5", 0);
			SelectItem(dmuMagSubcooling, "5", 0);
			dmuPressureDrop = RenewDomainUpDown(dmuPressureDrop);
			m_cuUtility.LoadTO(ref dmuPressureDrop, cConstant.FLICA_CONST_EXPPRESSURELOSS_MINRANGE, cConstant.FLICA_CONST_EXPPRESSURELOSS_MAXRANGE, cConstant.FLICA_CONST_EXPPRESSURELOSS_STEP, CUtility.sUNITS.PRESSURE);
			// The empty string is used as no match, so the selection falls to
			// DEFAULEXPPRESSUREINDEX, capped at the last item by SelectItem.
			SelectItem(dmuPressureDrop, "", CUtility.CApplicationConstants.DEFAULEXPPRESSUREINDEX);
			dmuHotGas = RenewDomainUpDown(dmuHotGas);
			m_cuUtility.LoadTO(ref dmuHotGas, cConstant.FLICA_CONST_GASWARM_MAG_MINRANGE, cConstant.FLICA_CONST_GASWARM_MAG_MAXRANGE, cConstant.FLICA_CONST_GASWARM_MAG_STEP, CUtility.sUNITS.TEMPERATURE);
			SelectItem(dmuHotGas, CUtility.CApplicationConstants.DEFAULTWARMGAS.ToString(), 0);
			txtCapacity.Text = m_cuUtility.DefaultSafe();
			txtMagCapacity.Text = m_cuUtility.DefaultSafe();
			cboPressure.SelectedIndex = 0;
			cboConstruction.SelectedIndex = 0;
			cboConnection.SelectedIndex = 0;
			cboMagConnection.SelectedIndex = 0;
			cboValveType.SelectedIndex = 0;
			// This is called directly because cboLineType's handler is muted by m_bLoading.
			LoadMagPressureDrop();

			// The flag is cleared before the refrigerant is chosen, so that
			// cboLiquid_SelectedIndexChanged runs and loads the temperatures and charge types. The
			// list was cleared above, so any selection here counts as a change.
			m_bLoading = false;

			cboLiquid.SelectedItem = m_cuUtility.GetDefaultLiquid();
			// If the default refrigerant is not in the list, the first one is taken.
			if(cboLiquid.SelectedIndex < 0 && cboLiquid.Items.Count > 0)
				cboLiquid.SelectedIndex = 0;
		}

		/// <summary>
		/// Mono's DomainUpDown keeps its old items after Items.Clear, so a list that is filled
		/// again gets a new control in the place of the old one.
		/// </summary>
		private DomainUpDown RenewDomainUpDown(DomainUpDown dmuOld)
		{
			// The new control takes the old one's parent, name and position, and NewDomainUpDown
			// adds it to that parent before the old one is removed and disposed.
			DomainUpDown dmuNew = NewDomainUpDown(dmuOld.Parent, dmuOld.Name, dmuOld.Left, dmuOld.Top);

			dmuOld.Parent.Controls.Remove(dmuOld);
			dmuOld.Dispose();
			return dmuNew;
		}

		/// <summary>
		/// Picks strItem by its text, or else the default index capped at the last item. For
		/// example, "5" in a list of 0 to 20 gives index 5, while a missing item with default 10 in
		/// a 3-item list gives index 2.
		/// </summary>
		private void SelectItem(DomainUpDown dmuControl, string strItem, int iDefaultIndex)
		{
			int iIndex = dmuControl.Items.IndexOf(strItem);

			if(iIndex < 0)
				iIndex = Math.Min(iDefaultIndex, dmuControl.Items.Count - 1);

			dmuControl.SelectedIndex = iIndex;
		}

		/// <summary>
		/// The temperature lists follow the limits of the refrigerant, the charge types its
		/// valves.
		/// </summary>
		private void cboLiquid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A cleared list or a change during loading is ignored. The later selection in
			// LoadSelectionLists does the work.
			if(m_bLoading || cboLiquid.SelectedIndex < 0)
				return;

			CUtility.CFlicaConstant cConstant = m_cuUtility.GetFlicaConstants();
			// Library calls take the refrigerant's index, found from its shown name.
			int iLiquid = m_cuUtility.GetLiquidIndex(cboLiquid.Text);

			// Each temperature range is read from the library for this refrigerant, between the
			// constant's min and max in its step and rounded to whole numbers, and each list is
			// rebuilt because its items change.
			dmuEvaporation = RenewDomainUpDown(dmuEvaporation);
			m_cuUtility.LoadTOFromDLL(ref dmuEvaporation, iLiquid, cConstant.FLICA_CONST_EXPEVAPORATION_MINRANGE, cConstant.FLICA_CONST_EXPEVAPORATION_MAXRANGE, cConstant.FLICA_CONST_EXPEVAPORATION_STEP, CUtility.CApplicationConstants.FLOATING_ROUND_0);
			dmuCondensation = RenewDomainUpDown(dmuCondensation);
			m_cuUtility.LoadTOFromDLL(ref dmuCondensation, iLiquid, cConstant.FLICA_CONST_EXPCONDENSATE_MINRANGE, cConstant.FLICA_CONST_EXPCONDENSATE_MAXRANGE, cConstant.FLICA_CONST_EXPCONDENSATE_STEP, CUtility.CApplicationConstants.FLOATING_ROUND_0);
			dmuMagEvaporation = RenewDomainUpDown(dmuMagEvaporation);
			m_cuUtility.LoadTOFromDLL(ref dmuMagEvaporation, iLiquid, cConstant.FLICA_CONST_MAGEVAPORATION_MINRANGE, cConstant.FLICA_CONST_MAGEVAPORATION_MAXRANGE, cConstant.FLICA_CONST_MAGEVAPORATION_STEP, CUtility.CApplicationConstants.FLOATING_ROUND_0);
			dmuMagCondensation = RenewDomainUpDown(dmuMagCondensation);
			m_cuUtility.LoadTOFromDLL(ref dmuMagCondensation, iLiquid, cConstant.FLICA_CONST_MAGCONDENSATE_MINRANGE, cConstant.FLICA_CONST_MAGCONDENSATE_MAXRANGE, cConstant.FLICA_CONST_MAGCONDENSATE_STEP, CUtility.CApplicationConstants.FLOATING_ROUND_0);
			SelectItem(dmuEvaporation, CUtility.CApplicationConstants.DEFAULT_TEMPERATURE, 0);
			SelectItem(dmuCondensation, CUtility.CApplicationConstants.DEFAULT_CONDENSATION, 0);
			SelectItem(dmuMagEvaporation, CUtility.CApplicationConstants.DEFAULT_TEMPERATURE, 0);
			SelectItem(dmuMagCondensation, CUtility.CApplicationConstants.DEFAULT_CONDENSATION, 0);
			// Charge types are loaded last. Selecting one reloads the MOP list, which depends on
			// both the refrigerant and the charge type.
			LoadChargeTypes();
		}

		/// <summary>
		/// The automatic charge is offered unless only thermostatic valves are asked for.
		/// </summary>
		private void LoadChargeTypes()
		{
			// The flag is false only when the valve type is THERMO_TYPE. The empty choice and
			// AUTOMATIC_TYPE both let the automatic charge in.
			m_cuUtility.GetFulling(cboChargeType, cboValveType.Text != CUtility.CApplicationConstants.THERMO_TYPE);

			// Selecting the first charge type fires cboChargeType_SelectedIndexChanged, which
			// fills the MOP list.
			if(cboChargeType.Items.Count > 0)
				cboChargeType.SelectedIndex = 0;
		}

		private void cboValveType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!m_bLoading && cboLiquid.SelectedIndex >= 0)
				LoadChargeTypes();
		}

		private void cboChargeType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This handler has no m_bLoading check, so it runs whenever the charge type changes.
			m_cuUtility.GetMOPFromDatabase(cboMOP, m_cuUtility.GetLiquidIndex(cboLiquid.Text), cboChargeType.Text, "", cboLiquid.Text);

			if(cboMOP.Items.Count > 0)
				cboMOP.SelectedIndex = 0;
		}

		/// <summary>
		/// Each line type has its own range of pressure drop.
		/// </summary>
		private void cboLineType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!m_bLoading)
				LoadMagPressureDrop();
		}

		private void LoadMagPressureDrop()
		{
			CUtility.CFlicaConstant cConstant = m_cuUtility.GetFlicaConstants();

			// Positions 0, 1 and 2 of the list become line type numbers starting at 1. The default
			// case covers the liquid line and also the 0 that results when nothing is selected.
			switch(cboLineType.SelectedIndex + 1)
			{
				case CUtility.sMAGFLUEL.MAGFLUERH:
					dmuMagPressureDrop = RenewDomainUpDown(dmuMagPressureDrop);
					m_cuUtility.LoadTO(ref dmuMagPressureDrop, cConstant.FLICA_CONST_MAGPRESSURELOSS_MINRANGE_HOTGAS, cConstant.FLICA_CONST_MAGPRESSURELOSS_MAXRANGE_HOTGAS, cConstant.FLICA_CONST_MAGPRESSURELOSS_STEP_HOTGAS, CUtility.sUNITS.PRESSURE);
					break;
				case CUtility.sMAGFLUEL.MAGFLUERS:
					dmuMagPressureDrop = RenewDomainUpDown(dmuMagPressureDrop);
					m_cuUtility.LoadTO(ref dmuMagPressureDrop, cConstant.FLICA_CONST_MAGPRESSURELOSS_MINRANGE_SUCTIONGAS, cConstant.FLICA_CONST_MAGPRESSURELOSS_MAXRANGE_SUCTIONGAS, cConstant.FLICA_CONST_MAGPRESSURELOSS_STEP_SUCTIONGAS, CUtility.sUNITS.PRESSURE);
					break;
				default:
					dmuMagPressureDrop = RenewDomainUpDown(dmuMagPressureDrop);
					m_cuUtility.LoadTO(ref dmuMagPressureDrop, cConstant.FLICA_CONST_MAGPRESSURELOSS_MINRANGE_LIQUIDLINE, cConstant.FLICA_CONST_MAGPRESSURELOSS_MAXRANGE_LIQUIDLINE, cConstant.FLICA_CONST_MAGPRESSURELOSS_STEP_LIQUIDLINE, CUtility.sUNITS.PRESSURE);
					break;
			}

			// The empty string never matches, so the middle item is chosen; for example, 9 items
			// give index 4.
			SelectItem(dmuMagPressureDrop, "", dmuMagPressureDrop.Items.Count / 2);
		}

		/// <summary>
		/// Reads a typed number; false, with its message, when it is none.
		/// </summary>
		private bool ReadNumber(Control cInput, ref float fValue)
		{
			// Up-downs, combo boxes and text boxes are all read through Text the same way.
			string strValue = cInput.Text;
			bool bRet = false;

			// CheckText may change strValue and decides whether it is converted at all. If it
			// fails, bRet stays false and fValue keeps its old value.
			if(m_cuUtility.CheckText(ref strValue))
				fValue = m_cuUtility.ConvertToFloat(strValue, ref bRet);

			// Focus moves to the bad field. Callers chain their reads with ||, so the first bad
			// field stops the rest and only one message appears.
			if(!bRet)
			{
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strValveToolClient_EnterCorrectValue);
				cInput.Focus();
			}

			return bRet;
		}

		/// <summary>
		/// The result table: row kind, the product columns and the column the user ticks.
		/// </summary>
		private void NewResultTable(bool bMag)
		{
			// The flag is set together with the table, so the grid's selection handler always
			// matches the table that is shown.
			m_bMagResult = bMag;
			m_dtResult = new DataTable("Result");

			for(int i = 0; i < GRID_COLUMNS - 1; i++)
				m_dtResult.Columns.Add("c" + i, typeof(string));

			m_dtResult.Columns.Add("c" + (GRID_COLUMNS - 1), typeof(bool));
			// The grid shows only what the calculation found: it has no line for a new row.
			m_dtResult.DefaultView.AllowNew = false;

			// Expansion results fill c1 to c9 and solenoid results c1 to c7, in the order of these
			// header keys. A key missing from the language file is shown as it is.
			string[] strHeaders = bMag
				? new string[] {"dcNumber", "dcType", "dcSpannungMag", "dckvWertMag", "dcInlet", "dcOutlet", "dcComment"}
				: new string[] {"dcNumber", "dcType", "dcSensible", "dcMOP", "dcThroat", "dcStaticSuperheat", "dcInlet", "dcOutlet", "dcComment"};
			DataGridTableStyle dgtStyle = new DataGridTableStyle();
			dgtStyle.MappingName = m_dtResult.TableName;
			// c0 gets a narrow column with no header.
			AddGridColumn(dgtStyle, new DataGridTextBoxColumn(), "c0", "", 25);

			// The first header column is 95 wide, the last 170, and all others 58.
			for(int i = 0; i < strHeaders.Length; i++)
				AddGridColumn(dgtStyle, new DataGridTextBoxColumn(), "c" + (i + 1), Translate(strHeaders[i], strHeaders[i]), i == 0 ? 95 : (i == strHeaders.Length - 1 ? 170 : 58));

			DataGridBoolColumn dgbSelect = new DataGridBoolColumn();
			// With nulls not allowed, the tick box toggles between two states only.
			dgbSelect.AllowNull = false;
			AddGridColumn(dgtStyle, dgbSelect, "c" + (GRID_COLUMNS - 1), Translate(m_cuUtility.GetXMLAttrib().m_strValuedcCount, ""), 45);
			// The style's mapping name is the table name "Result", which is how the grid applies
			// it to the bound table.
			dgResult.TableStyles.Clear();
			dgResult.TableStyles.Add(dgtStyle);
			dgResult.DataSource = m_dtResult;
			// Details of a valve picked from an earlier result are cleared with the old table.
			lblMagValveValue.Text = "";
		}

		private void AddGridColumn(DataGridTableStyle dgtStyle, DataGridColumnStyle dgcStyle, string strColumn, string strHeader, int iWidth)
		{
			dgcStyle.MappingName = strColumn;
			dgcStyle.HeaderText = strHeader;
			dgcStyle.Width = iWidth;
			dgtStyle.GridColumnStyles.Add(dgcStyle);
		}

		public DataTable GetResultTable()
		{
			return m_dtResult;
		}

		/// <summary>
		/// Expansion valve: checks the input, calculates size and capacity and lists the valves
		/// of that size with their kits.
		/// </summary>
		private void btExpCalculate_Click(object sender, System.EventArgs e)
		{
			// fValveSize is read only when the valve size option is chosen; otherwise it stays 0
			// and the capacity is used.
			float fT0 = 0, fTc = 0, fSubcooling = 0, fCapacity = 0, fPressureDrop = 0, fValveSize = 0;

			if(!ReadNumber(dmuEvaporation, ref fT0) || !ReadNumber(dmuCondensation, ref fTc) || !ReadNumber(dmuSubcooling, ref fSubcooling)
				|| !ReadNumber(txtCapacity, ref fCapacity) || !ReadNumber(dmuPressureDrop, ref fPressureDrop))
				return;

			if(rbValveSize.Checked && !ReadNumber(cboValveSize, ref fValveSize))
				return;

			int iLiquid = m_cuUtility.GetLiquidIndex(cboLiquid.Text);
			// Condensation minus subcooling, for example 40 and 5 give 35.
			float fTu = fTc - fSubcooling;

			// The table is replaced before the check, so a failed check leaves an empty grid
			// instead of old results.
			NewResultTable(false);
			lblSizeValue.Text = lblCapacityValue.Text = lblDegreeOfLoadValue.Text = "";

			// CheckExp may correct the temperatures; they are shown so that the user can go on.
			if(!m_cuUtility.CheckExp(iLiquid, fT0, ref fTu, ref fTc))
			{
				// The possibly corrected values are written back, with subcooling taken as the
				// difference. For example, a corrected condensation of 38 with 35 gives 3.
				dmuCondensation.Text = fTc.ToString();
				dmuSubcooling.Text = (fTc - fTu).ToString();
				return;
			}

			string strSize = "", strCooling = "", strPercent = "";
			// 2 for AUTOMATIC_TYPE, and 1 for the empty choice and THERMO_TYPE.
			int iValve = cboValveType.Text == CUtility.CApplicationConstants.AUTOMATIC_TYPE ? 2 : 1;
			int iSelection = rbValveSize.Checked ? m_cuUtility.GetFlicaConstants().FLICA_CONST_VALVESIZE_ENTERED : m_cuUtility.GetFlicaConstants().FLICA_CONST_CAPACITY_ENTERED;

			// An empty return marks a failed calculation. On success, size, capacity and degree of
			// load come back as display strings.
			if(m_cuUtility.Recalculate(ref strSize, ref strCooling, ref strPercent, iLiquid, iValve, fCapacity, fTc, fT0, fPressureDrop, fTu, iSelection, fValveSize) == "")
			{
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strValveToolClient_CalcNotSucceeded);
				return;
			}

			lblSizeValue.Text = strSize;
			lblCapacityValue.Text = strCooling + " " + m_cuUtility.GetPower();
			lblDegreeOfLoadValue.Text = strPercent;

			// Mono's DataGrid fails on a row added to a bound table without a new-row line, so the
			// rows are added while the grid is not bound.
			dgResult.DataSource = null;
			// The size found above, the refrigerant and each selection are passed as filters,
			// together with the MOP's temperature range taken from its list position.
			m_cuUtility.GetProductDataValues(m_dtResult, strSize, cboLiquid.Text, iLiquid, m_cuUtility.GetMOPType(cboChargeType.Text), cboMOP.Text,
				cboConstruction.Text, "", cboValveType.Text, cboPressure.Text, cboConnection.Text, dmuEvaporation.Text,
				m_cuUtility.GetMOPTemperatureRange(cboMOP.SelectedIndex, ""));
			dgResult.DataSource = m_dtResult;

			// An empty result keeps the size and capacity shown but adds the no-valve message.
			if(m_dtResult.Rows.Count == 0)
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strNoValveFound);
		}

		/// <summary>
		/// The solenoid valve's duty: temperatures, capacity in the display unit, pressure drop in
		/// the library's unit, hot gas temperature and line type.
		/// </summary>
		private bool ReadMagDuty(ref float fT0, ref float fTc, ref float fTu, ref float fCapacity, ref float fPressureDrop, ref float fHotGas)
		{
			// Subcooling is needed only to derive fTu.
			float fSubcooling = 0;

			if(!ReadNumber(dmuMagEvaporation, ref fT0) || !ReadNumber(dmuMagCondensation, ref fTc) || !ReadNumber(dmuMagSubcooling, ref fSubcooling)
				|| !ReadNumber(txtMagCapacity, ref fCapacity) || !ReadNumber(dmuMagPressureDrop, ref fPressureDrop) || !ReadNumber(dmuHotGas, ref fHotGas))
				return false;

			fTu = fTc - fSubcooling;
			// Only the pressure drop is converted from the display unit. Capacity and temperatures
			// pass through as typed.
			fPressureDrop = m_cuUtility.ConvertUnit(fPressureDrop, CUtility.sUNITS.PRESSURE, false);
			return true;
		}

		/// <summary>
		/// Solenoid valve: checks the input, calculates the Kv values and lists the valves and the
		/// coils of those without one.
		/// </summary>
		private void btMagCalculate_Click(object sender, System.EventArgs e)
		{
			float fT0 = 0, fTc = 0, fTu = 0, fCapacity = 0, fPressureDrop = 0, fHotGas = 0;

			if(!ReadMagDuty(ref fT0, ref fTc, ref fTu, ref fCapacity, ref fPressureDrop, ref fHotGas))
				return;

			int iLiquid = m_cuUtility.GetLiquidIndex(cboLiquid.Text);
			// Same mapping as in LoadMagPressureDrop: list position 0 becomes line type 1.
			int iLineType = cboLineType.SelectedIndex + 1;

			NewResultTable(true);

			if(!m_cuUtility.CheckMag(iLiquid, fT0, ref fTu, ref fTc, fPressureDrop, iLineType, fCapacity))
			{
				dmuMagCondensation.Text = fTc.ToString();
				dmuMagSubcooling.Text = (fTc - fTu).ToString();
				return;
			}

			float fMinKv = 0, fSearched = 0, fMaxServoKv = 0;

			// A failed calculation shows no message here and leaves the new, empty table in the
			// grid.
			if(!m_cuUtility.MagCalculate(fTc, fT0, fPressureDrop, fTu, iLineType, iLiquid, fCapacity, ref fMinKv, ref fSearched, fHotGas, ref fMaxServoKv))
				return;

			dgResult.DataSource = null;
			// The two Kv values and the largest servo Kv bound which valves are listed. The
			// voltage and connection choices filter them.
			m_cuUtility.GetProductDataMagValues(m_dtResult, cboVoltage.Text, cboMagConnection.Text, fMinKv, fSearched, fMaxServoKv);
			dgResult.DataSource = m_dtResult;

			if(m_dtResult.Rows.Count == 0)
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strNoValveFound);
		}

		/// <summary>
		/// For a selected solenoid valve its actual pressure drop and capacity are shown.
		/// </summary>
		private void dgResult_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// This fires for every cell move, including moves on expansion results, which the
			// check below sends back early.
			int iRow = dgResult.CurrentCell.RowNumber;

			lblMagValveValue.Text = "";

			// Only rows of a solenoid result whose c0 equals the first tool tip text are
			// recalculated; any other row just clears the label.
			if(!m_bMagResult || iRow < 0 || iRow >= m_dtResult.Rows.Count || m_dtResult.Rows[iRow][0].ToString() != m_cuUtility.GetToolTips(0))
				return;

			float fT0 = 0, fTc = 0, fTu = 0, fCapacity = 0, fPressureDrop = 0, fHotGas = 0, fMinKv = 0, fDpIst = 0, fQ0Ist = 0;
			bool bRet = false;
			// c4 holds the dckvWertMag column of the solenoid table. The duty is read again from
			// the current inputs, so edits made after calculating change this result.
			float fKv = m_cuUtility.ConvertToFloat(m_dtResult.Rows[iRow][4].ToString(), ref bRet);

			if(bRet && ReadMagDuty(ref fT0, ref fTc, ref fTu, ref fCapacity, ref fPressureDrop, ref fHotGas)
				&& m_cuUtility.MagCalculateValve(fTc, fT0, fPressureDrop, fTu, cboLineType.SelectedIndex + 1, m_cuUtility.GetLiquidIndex(cboLiquid.Text), fCapacity, ref fMinKv, ref fDpIst, fKv, ref fQ0Ist, fHotGas, 1))
			{
				// Three lines are shown: the row's c1 value, the actual pressure drop, and the
				// actual capacity, each with its unit.
				lblMagValveValue.Text = m_dtResult.Rows[iRow][1] + "\n" + fDpIst + " " + m_cuUtility.GetPressure() + "\n" + fQ0Ist + " " + m_cuUtility.GetPower();
			}
		}

		private void btCopy_Click(object sender, System.EventArgs e)
		{
			m_cuUtility.LoadToClipboard(m_dtResult, "\t");
		}

		/// <summary>
		/// Opens the catalogue of the selected valve's type in the language of the program.
		/// </summary>
		private void btCatalogue_Click(object sender, System.EventArgs e)
		{
			// KATALOG_TBEX is used when no row is selected. Both table layouts keep the type in
			// c2.
			string strType = CUtility.CApplicationConstants.KATALOG_TBEX;

			if(m_dtResult != null && dgResult.CurrentRowIndex >= 0 && dgResult.CurrentRowIndex < m_dtResult.Rows.Count)
				strType = m_dtResult.Rows[dgResult.CurrentRowIndex][2].ToString();

			// The language setting is split on LANGSPLIT, and its LANG_LCID part picks the
			// catalogue language.
			if(!m_cuUtility.PreviewPDF(m_cuUtility.GetLanguage().Split(CUtility.CApplicationConstants.LANGSPLIT)[CUtility.CApplicationConstants.LANG_LCID], strType))
				m_cuUtility.GetErrorMessage(m_cuUtility.GetXMLAttrib().m_strKatalogError_NoLangPreviewFileSource);
		}

		private void menuSettings_Click(object sender, System.EventArgs e)
		{
			CDlgSettings dlgSettings = new CDlgSettings(m_cuUtility, m_clXML);

			if(dlgSettings.ShowDialog(this) == DialogResult.OK)
			{
				// The new settings are stored first, because texts, units and lists are all
				// rebuilt from them. The result table is then replaced by an empty expansion
				// table.
				m_cuUtility.SetSettingsIntoRegistry(dlgSettings.GetPressure(), dlgSettings.GetTemperature(), dlgSettings.GetVoltage(), dlgSettings.GetLanguage());
				InitializeControls();
				LoadSelectionLists();
				NewResultTable(false);
			}

			// The dialog is disposed whether it ended with OK or not.
			dlgSettings.Dispose();
		}

		private void menuDbUpdate_Click(object sender, System.EventArgs e)
		{
			// A trailing backslash is trimmed from the CSV directory before it is handed to the
			// update dialog.
			CDlgUpdate dlgUpdate = new CDlgUpdate(m_cuUtility, m_cuUtility.GetCSVDirectory().TrimEnd('\\'), m_clXML);

			dlgUpdate.ShowDialog(this);
			dlgUpdate.Dispose();
			// Lists are reloaded however the dialog ended, since it may have changed the database.
			LoadSelectionLists();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void menuOnlineHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The help topic follows the open tab: the solenoid topic for tabMag, the
				// expansion topic otherwise.
				m_cuUtility.RunBrowser(tabValve.SelectedTab == tabMag ? CUtility.CApplicationConstants.HELP_MAG_TOP : CUtility.CApplicationConstants.HELP_EXP_TOP, this);
			}
			catch(Exception exc)
			{
				// TopMost is switched off before the error box is shown, so that the box can come
				// to the front.
				TopMost = false;
				MessageBox.Show(exc.Message, exc.Source);
			}
		}

		private void menuOnlineKatalog_Click(object sender, System.EventArgs e)
		{
			StartShell(m_cuUtility.GetWebAddress());
		}

		private void menuContact_Click(object sender, System.EventArgs e)
		{
			// The contact address gets the MAILTO prefix, so the shell opens it with the default
			// mail handler.
			StartShell(CUtility.CApplicationConstants.MAILTO + m_cuUtility.GetContactEmal());
		}

		private void StartShell(string strAddress)
		{
			try
			{
				// The shell opens the address with its default handler, and any exception is shown
				// as a message box with its source as the caption.
				Process.Start(strAddress);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, exc.Source);
			}
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			CDlgAbout dlgAbout = new CDlgAbout(m_cuUtility, m_clXML);

			dlgAbout.ShowDialog(this);
			dlgAbout.Dispose();
		}

		private void CDlgValveTool_Closed(object sender, System.EventArgs e)
		{
			// The grid is unbound from the result table when the window closes.
			dgResult.DataSource = null;
		}
	}
}
