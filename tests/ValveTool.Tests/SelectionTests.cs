/*
 * Drives the valve tool's main window on the sample product data and checks its result rows,
 * labels, message texts and clipboard output for expansion and solenoid valves. Each test runs
 * inside Ui.Run on its own STA thread. Window rebuilds the database and resets the registry
 * settings before the form is created. Calculate clicks a button under Ui.Answer, which closes
 * every modal box with OK and returns their texts, so an empty array means the step showed no
 * message. Rows turns the result table into "kind order-number" strings so a whole result list is
 * compared in one assertion.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	/// <summary>The valve selection in the main window, on the sample product data.</summary>
	public class SelectionTests
	{
		private static CDlgValveTool Window(string language = "en;English")
		{
			// Passing true deletes the database file so it is built again, which drops any change
			// an earlier test made through Ui.Sql.
			Ui.Connected(true);
			// Connected has already set English; this second reset replaces it with the requested
			// language, e.g. "de;Deutsch".
			Ui.ResetSettings(language);
			CDlgValveTool window = CDlgValveTool.Start(new CUtility(null));
			window.Show();
			return window;
		}

		/// <summary>Row kind and order number of each result row.</summary>
		private static string[] Rows(CDlgValveTool window)
		{
			// Joins columns 0 and 1 with a space: "V:" and "TBE-3.5-404" give "V: TBE-3.5-404".
			return window.GetResultTable().Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray();
		}

		private static string[] Calculate(CDlgValveTool window, string button)
		{
			// Control searches the child controls recursively and takes the first match; an
			// unknown name throws on the empty result. The click runs synchronously, and the
			// Answer timer closes any box it opens.
			return Ui.Answer(DialogResult.OK, () => Find.Control<Button>(window, button).PerformClick()).ToArray();
		}

		[Fact]
		public void AnExpansionValveQueryListsTheValvesOfTheSizeWithTheirKits()
		{
			Ui.Run(() =>
			{
				CDlgValveTool window = Window();

				// An empty list means the calculation showed no message box.
				Assert.Empty(Calculate(window, "btExpCalculate"));

				Assert.Equal("3.5", Find.Control<Label>(window, "lblSizeValue").Text);
				Assert.Equal("96.2 %", Find.Control<Label>(window, "lblDegreeOfLoadValue").Text);
				Assert.Equal(new[] { "V: TBE-3.5-404", "V: TBE-3.5-404-O", "V: TBEX-L", "O: TBEXO-3.5", "K: TBEXB-ODF", "K: TBEXB-UNF" }, Rows(window));
				// Column 9 of the third row, TBEX-L, holds its description.
				Assert.Equal("Valve body, liquid charge, with orifice and kit", window.GetResultTable().Rows[2][9]);

				// The filters: an external equaliser, then a flare connection, then an angle valve.
				Find.Control<ComboBox>(window, "cboPressure").SelectedItem = "O";
				// The combo selections stay set, so each calculation applies every filter chosen
				// so far: pressure "O" alone removes TBE-3.5-404.
				Calculate(window, "btExpCalculate");
				Assert.Equal(new[] { "V: TBE-3.5-404-O", "V: TBEX-L", "O: TBEXO-3.5", "K: TBEXB-ODF", "K: TBEXB-UNF" }, Rows(window));
				Find.Control<ComboBox>(window, "cboConnection").SelectedItem = "UNF";
				Calculate(window, "btExpCalculate");
				Assert.Equal(new[] { "V: TBEX-L", "O: TBEXO-3.5", "K: TBEXB-UNF" }, Rows(window));
				// The connection is cleared so that construction "E" is tested together with
				// pressure "O" only, which leaves just TBE-3.5-404-O.
				Find.Control<ComboBox>(window, "cboConnection").SelectedItem = "";
				Find.Control<ComboBox>(window, "cboConstruction").SelectedItem = "E";
				Calculate(window, "btExpCalculate");
				Assert.Equal(new[] { "V: TBE-3.5-404-O" }, Rows(window));

				// A gas charge with its MOP, and the automatic valve with its pressure range.
				Find.Control<ComboBox>(window, "cboConstruction").SelectedItem = "";
				Find.Control<ComboBox>(window, "cboPressure").SelectedItem = "";
				Find.Control<ComboBox>(window, "cboChargeType").SelectedItem = "Gas charge";
				// Choosing the gas charge fills the MOP list, which is checked before any
				// calculation.
				Assert.Equal(new[] { "-10", "+15" }, Find.Control<ComboBox>(window, "cboMOP").Items.Cast<string>().ToArray());
				Calculate(window, "btExpCalculate");
				Assert.Equal(new[] { "V: TBEX-G-10", "O: TBEXO-3.5", "K: TBEXB-ODF", "K: TBEXB-UNF" }, Rows(window));
				// Column 4 of the first row carries the MOP of the gas-charged valve.
				Assert.Equal("MOP -10°C", window.GetResultTable().Rows[0][4]);
				Find.Control<ComboBox>(window, "cboChargeType").SelectedItem = "Automatic";
				Calculate(window, "btExpCalculate");
				Assert.Equal(new[] { "V: AE-3.5" }, Rows(window));
				window.Close();
			});
		}

		[Fact]
		public void APressureDropInKPaGivesTheSameValvesAsTheSameDropInBar()
		{
			Ui.Run(() =>
			{
				Ui.Connected(true);
				// The unit is written after Connected has reset the settings and before the window
				// starts. Window is not used here, because its reset would delete this value.
				Microsoft.Win32.Registry.CurrentUser.CreateSubKey(CUtility.CApplicationConstants.KEY_VALVETOOL).SetValue(CUtility.CApplicationConstants.VALUE_PRESSURE, "kPa");
				CDlgValveTool window = CDlgValveTool.Start(new CUtility(null));
				window.Show();

				// 150 kPa is the 1.5 bar of the expansion valve test, 35 kPa the 0.35 bar of the solenoid valve test.
				Assert.Equal("150", Find.Control<DomainUpDown>(window, "dmuPressureDrop").Text);
				Assert.Empty(Calculate(window, "btExpCalculate"));
				Assert.Equal("3.5", Find.Control<Label>(window, "lblSizeValue").Text);
				Assert.Equal("V: TBE-3.5-404", Rows(window)[0]);

				// Tab index 1 is the solenoid valve page; Single throws unless the window holds
				// exactly one TabControl directly.
				window.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
				Assert.Equal("35", Find.Control<DomainUpDown>(window, "dmuMagPressureDrop").Text);
				Assert.Empty(Calculate(window, "btMagCalculate"));
				Assert.Equal(new[] { "V: M10-0.25", "C: ASC-230AC", "V: M20-0.8-230" }, Rows(window));
				window.Close();
			});
		}

		[Fact]
		public void AnEvaporatingTemperatureBelowTheRefrigerantsLimitIsRefusedWithItsMessage()
		{
			Ui.Run(() =>
			{
				CDlgValveTool window = Window();
				Find.Control<DomainUpDown>(window, "dmuEvaporation").Text = "-70";

				string[] seen = Calculate(window, "btExpCalculate");

				Assert.Single(seen);
				Assert.Contains("evaporating temperature is below the limit", seen[0]);
				Assert.Empty(Rows(window));
				// A refused calculation also empties the size label.
				Assert.Equal("", Find.Control<Label>(window, "lblSizeValue").Text);

				// A typed text that is no number is refused before any calculation.
				Find.Control<DomainUpDown>(window, "dmuEvaporation").Text = "abc";
				seen = Calculate(window, "btExpCalculate");
				Assert.Contains("Please enter a correct number.", seen.Single());
				window.Close();
			});
		}

		[Fact]
		public void ASolenoidValveQueryListsValvesAndTheCoilsOfThoseWithoutOne()
		{
			Ui.Run(() =>
			{
				CDlgValveTool window = Window();
				window.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
				// A second coil type with no coil of the voltage leaves the valve with the coil of its first.
				Ui.Sql("update productData set coilType = 'ASC,XSC' where orderNo = 'M10-0.25'");

				Assert.Empty(Calculate(window, "btMagCalculate"));

				Assert.Equal(new[] { "V: M10-0.25", "C: ASC-230AC", "V: M20-0.8-230" }, Rows(window));

				// A selected valve shows its actual pressure drop and capacity; a click on a column
				// header leaves the rows in the order of the result table.
				CDataGrid grid = (CDataGrid)window.Controls.Cast<Control>().First(c => c is CDataGrid);
				// Five pixels above row 0 in column 7 lies the column header, so the click lands
				// on the header.
				System.Drawing.Rectangle comment = grid.GetCellBounds(0, 7);
				Click(grid, comment.X + 10, comment.Y - 5);
				// DataGridCell takes the row first: row 2, column 1.
				grid.CurrentCell = new DataGridCell(2, 1);
				Assert.Equal("M20-0.8-230", grid[2, 1]);
				// The label text begins with the order number followed by a newline.
				Assert.StartsWith("M20-0.8-230\n", Find.Control<Label>(window, "lblMagValveValue").Text);

				// A bigger capacity takes the servo valve, and a DC voltage its coil.
				Find.Control<TextBox>(window, "txtMagCapacity").Text = "40";
				Find.Control<ComboBox>(window, "cboVoltage").SelectedItem = "24 V DC";
				Calculate(window, "btMagCalculate");
				Assert.Equal(new[] { "V: MS-2.5", "C: ASC-24DC" }, Rows(window));
				window.Close();
			});
		}

		[Fact]
		public void TickedGermanRowsReachTheClipboardUnchangedAndAnEmptySelectionReturnsItsCode()
		{
			Ui.Run(() =>
			{
				CDlgValveTool window = Window("de;Deutsch");
				// Reads the window's private utility by reflection so that LoadToClipboard works
				// on the same instance the window uses.
				CUtility utility = (CUtility)typeof(CDlgValveTool).GetField("m_cuUtility", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window);
				Calculate(window, "btExpCalculate");
				DataTable table = window.GetResultTable();
				int result = 0;

				// No row is ticked yet, so the call returns NO_SELECTED_ITEM and shows the German
				// message.
				var seen = Ui.Answer(DialogResult.OK, () => result = utility.LoadToClipboard(table, "\t"));
				Assert.Equal((int)CUtility.eCLIPBOARD_ERRORS.NO_SELECTED_ITEM, result);
				Assert.Contains("Es ist keine Zeile ausgewählt.", seen.Single());

				// Column 14 holds the tick. Rows 0 and 4 are TBE-3.5-404 and TBEXB-ODF, so exactly
				// those two lines are expected.
				table.Rows[0][14] = true;
				table.Rows[4][14] = true;
				seen = Ui.Answer(DialogResult.OK, () => result = utility.LoadToClipboard(table, "\t"));
				Assert.Empty(seen);
				Assert.Equal((int)CUtility.eCLIPBOARD_ERRORS.OK, result);
				// Empty entries are removed so that a trailing line break does not count as a
				// third line.
				string[] lines = ((string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText)).Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(2, lines.Length);
				Assert.StartsWith("TBE-3.5-404\tTBE\t", lines[0]);
				Assert.StartsWith("TBEXB-ODF\tTBEXB\t", lines[1]);
				Assert.Contains("\tAnschlusssatz, Lötanschluss\t", lines[1]);

				// A table with no rows at all returns NO_DATA_IN_GRID instead.
				seen = Ui.Answer(DialogResult.OK, () => result = utility.LoadToClipboard(new DataTable(), "\t"));
				Assert.Equal((int)CUtility.eCLIPBOARD_ERRORS.NO_DATA_IN_GRID, result);
				Assert.Contains("Die Tabelle ist leer.", seen.Single());
				window.Close();
			});
		}

		/// <summary>Clicks into the grid as the mouse does.</summary>
		private static void Click(DataGrid grid, int x, int y)
		{
			// Calls the grid's protected mouse handlers directly with a single left click at x, y,
			// one after the other, so no real mouse input is needed.
			foreach(string name in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(DataGrid).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void ClicksBelowTheResultRowsAddNoRowAndTicksStillReachTheClipboard()
		{
			Ui.Run(() =>
			{
				CDlgValveTool window = Window();
				CDataGrid grid = (CDataGrid)window.Controls.Cast<Control>().First(c => c is CDataGrid);
				Calculate(window, "btExpCalculate");
				// The select box is the last column style.
				int select = grid.TableStyles[0].GridColumnStyles.Count - 1;
				// Row 5 is the last of the six result rows.
				System.Drawing.Rectangle last = grid.GetCellBounds(5, select), first = grid.GetCellBounds(0, select);

				// Where a new-row line would stand, twice; Copy then finds no ticked row.
				Click(grid, last.X + 10, last.Bottom + last.Height / 2);
				Click(grid, last.X + 10, last.Bottom + last.Height / 2);
				// The bound list still holds six rows, so the clicks added none.
				Assert.Equal(6, grid.BindingContext[grid.DataSource].Count);
				Assert.Contains("No row is selected.", Ui.Answer(DialogResult.OK, () => Find.Control<Button>(window, "btCopy").PerformClick()).Single());

				// The first click on a select box makes its cell the current one, the second ticks it.
				Click(grid, first.X + 10, first.Y + first.Height / 2);
				Click(grid, first.X + 10, first.Y + first.Height / 2);
				// A single click on the last row's box only makes it current, leaving that row
				// unticked, so the copy holds the first row alone.
				Click(grid, last.X + 10, last.Y + last.Height / 2);
				Assert.Equal(6, window.GetResultTable().Rows.Count);
				Assert.Empty(Ui.Answer(DialogResult.OK, () => Find.Control<Button>(window, "btCopy").PerformClick()));
				string[] lines = ((string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText)).Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
				Assert.StartsWith("TBE-3.5-404\t", lines.Single());
				window.Close();
			});
		}

		[Fact]
		public void PreviewPDFFindsTheCatalogueOfTheTypeAndLanguage()
		{
			Ui.Run(() =>
			{
				// Without an argument the existing database is opened rather than rebuilt.
				CUtility utility = Ui.Connected();
				bool found = false;

				// The catalogue is found; this host has no viewer for it, so its message follows.
				var seen = Ui.Answer(DialogResult.OK, () => found = utility.PreviewPDF("en", "TBE"));
				// The lookup itself succeeds; the message that follows only reports the missing
				// viewer.
				Assert.True(found);
				Assert.Contains("No program to show the PDF catalogue was found.", seen.Single());

				// German catalogues carry the code "ge".
				Ui.Answer(DialogResult.OK, () => found = utility.PreviewPDF("de", "TBEX"));
				Assert.True(found);
				// No French TBEX catalogue and no English M10 catalogue exist, so both lookups
				// return false.
				Ui.Answer(DialogResult.OK, () => found = utility.PreviewPDF("fr", "TBEX"));
				Assert.False(found);
				Ui.Answer(DialogResult.OK, () => found = utility.PreviewPDF("en", "M10"));
				Assert.False(found);
			});
		}
	}
}
