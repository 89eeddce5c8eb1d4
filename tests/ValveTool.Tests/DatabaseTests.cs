/*
 * Checks the database life cycle through CUtility. On the first start the database is built after
 * a login prompt, and a later CUtility opens it without one. Cancelling the login leaves no
 * connection. UpdateProductData installs product and text update files and returns a distinct code
 * for each kind of bad file name or content. UpdateFile and the two CSV rows are shared with the
 * main window tests.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	public class DatabaseTests
	{
		private static bool Connect(CUtility utility)
		{
			// Logs in with the program's fixed database name, user and default password.
			return utility.SetConnectionInfo(CUtility.CApplicationConstants.DATABASE_NAME, CUtility.CApplicationConstants.DATABASE_USER_NAME, CUtility.CApplicationConstants.DEFAULT_USER_PASSWORD);
		}

		[Fact]
		public void TheFirstStartBuildsTheDatabaseFromCsvAndTheNextOpensIt()
		{
			Ui.Run(() =>
			{
				CUtility first = Ui.Start(true);
				bool connected = false;

				var seen = Ui.Answer(DialogResult.OK, () => connected = Connect(first));

				Assert.True(connected);
				// The only text seen is the login dialog's title, so the first build asks nothing
				// else of the user.
				Assert.Equal(new[] { "CLoginDlg: Database login: " }, seen);
				Assert.True(first.IsConnectionSet());
				Assert.Equal("R404A", first.GetDefaultLiquid());
				Assert.Contains("R134a", first.GetCoolingLiquidValues(true).ToArray());
				// A fresh build reports data version 1.
				Assert.Equal("1", first.GetDBVersion());

				CUtility next = new CUtility(null);
				seen = Ui.Answer(DialogResult.OK, () => connected = Connect(next));
				Assert.True(connected);
				// The second CUtility connects to the built database without showing the login
				// dialog.
				Assert.Empty(seen);
				Assert.Equal("R404A", next.GetDefaultLiquid());
			});
		}

		[Fact]
		public void CancelOnTheLoginLeavesTheConnectionError()
		{
			Ui.Run(() =>
			{
				CUtility utility = Ui.Start(true);
				bool connected = true;

				Ui.Answer(DialogResult.Cancel, () => connected = Connect(utility));

				Assert.False(connected);
				Assert.False(utility.IsConnectionSet());
				// After the cancelled login, even a well-named update file gets
				// DATABASE_CONNECTION.
				Assert.Equal(CUtility.sRETURN_VALUES.DATABASE_CONNECTION, utility.UpdateProductData(null, "VALVETOOL_2_0_0_valve_2.csv", "", "", ""));
				File.Delete(Ui.DatabaseFile);
			});
		}

		/// <summary>Writes an update file of the program's CSV form into a new folder.</summary>
		public static string UpdateFile(string folder, string name, params string[] rows)
		{
			// CreateDirectory does nothing if the folder exists, and WriteAllLines overwrites a
			// file of the same name.
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, name);
			File.WriteAllLines(path, rows);
			return path;
		}

		/// <summary>
		/// Eighteen columns; NewValve below fills every one of them.
		/// </summary>
		public const string ProductHeader = "\"orderNo\",\"type\",\"orificeSize\",\"refrigerant\",\"evapTempRange\",\"inletCon\",\"outletCon\",\"pressureEqualiserCon\",\"staticSuperheat\",\"categorie\",\"mop\",\"chargeType\",\"kvValue\",\"construction\",\"orificeType\",\"baseType\",\"coilType\",\"voltage\"";
		public const string NewValve = "\"TBE-3.5-404-N\",\"TBE\",\"3.5\",\"R404A\",\"+10/-45C\",\"3/8 ODF\",\"1/2 ODF\",\"0\",\"4 K\",\"E\",\"0\",\"L\",\"0\",\"D\",\"0\",\"0\",\"0\",\"0\"";

		[Fact]
		public void UpdateProductDataInstallsGoodFilesAndReturnsTheCodeOfEachRefusal()
		{
			Ui.Run(() =>
			{
				CUtility utility = Ui.Connected(true);
				string folder = Path.Combine(Path.GetTempPath(), "valvetool-update-" + Guid.NewGuid().ToString("N"));
				// The second row leaves out the trailing cells, which stay empty.
				string product = UpdateFile(folder, "VALVETOOL_2_0_0_valve_2.csv", ProductHeader, NewValve, "\"TBE-3.5-404-S\",\"TBE\",\"3.5\",\"R404A\"");
				// The text file for the same data version keys an English comment by order number;
				// it is read back below as column 9.
				string texts = UpdateFile(folder, "VALVETOOL_2_0_0_valve_2_en.csv", "\"orderNo\",\"comment\"", "\"TBE-3.5-404-N\",\"New valve\"");
				int result = 0;

				var seen = Ui.Answer(DialogResult.OK, () => result = utility.UpdateProductData(null, product, "", "", ""));
				Assert.Equal(CUtility.sRETURN_VALUES.OK, result);
				Assert.Empty(seen);
				Assert.Equal(CUtility.sRETURN_VALUES.OK, utility.UpdateProductData(null, texts, "", "", ""));
				// Installing data version 2 raises the database version from 1 to 2 and also
				// writes it to the registry value.
				Assert.Equal("2", utility.GetDBVersion());
				Assert.Equal("R404A", Ui.Sql("select refrigerant from productData where orderNo = 'TBE-3.5-404-S'"));
				Assert.Equal("2", Registry.CurrentUser.OpenSubKey(CUtility.CApplicationConstants.KEY_VALVETOOL).GetValue(CUtility.CApplicationConstants.VALUE_DBVERSION));

				// The new row is found by the valve selection, with its text.
				DataTable table = new DataTable();
				// GetProductDataValues fills fourteen text columns and a bool select column; the
				// order number lands in column 1 and the text in column 9.
				for(int i = 0; i < 14; i++)
					table.Columns.Add("c" + i);
				table.Columns.Add("select", typeof(bool));
				utility.GetProductDataValues(table, "3.5", "R404A", 4, "L", "", "", "", "T", "", "", "-10", "");
				Assert.Contains(table.Rows.Cast<DataRow>(), r => r[1].ToString() == "TBE-3.5-404-N" && r[9].ToString() == "New valve");

				// Each refusal, by name: "data" in place of "valve" is a bad file name, 3_0_0 is
				// not this program's version, a text file for data version 3 gets the same code,
				// "xx" is no known language, and a two-column header is too short.
				Assert.Equal(CUtility.sRETURN_VALUES.BAD_CSVFILENAME_FORMAT, utility.UpdateProductData(null, UpdateFile(folder, "VALVETOOL_2_0_0_data_2.csv", ProductHeader), "", "", ""));
				Assert.Equal(CUtility.sRETURN_VALUES.BAD_CSVFILE_APPLICATION_VERSION, utility.UpdateProductData(null, UpdateFile(folder, "VALVETOOL_3_0_0_valve_2.csv", ProductHeader), "", "", ""));
				Assert.Equal(CUtility.sRETURN_VALUES.BAD_CSVFILE_APPLICATION_VERSION, utility.UpdateProductData(null, UpdateFile(folder, "VALVETOOL_2_0_0_valve_3_en.csv", "\"orderNo\",\"comment\""), "", "", ""));
				Assert.Equal(CUtility.sRETURN_VALUES.UNKNOWN_LANGUAGE, utility.UpdateProductData(null, UpdateFile(folder, "VALVETOOL_2_0_0_valve_2_xx.csv", "\"orderNo\",\"comment\""), "", "", ""));
				Assert.Equal(CUtility.sRETURN_VALUES.BAD_CSVFILE_FORMAT, utility.UpdateProductData(null, UpdateFile(folder, "VALVETOOL_2_0_0_valve_2.csv", "\"orderNo\",\"type\""), "", "", ""));

				// Older data are installed only when the user says yes.
				seen = Ui.Answer(DialogResult.No, () => result = utility.UpdateProductData(null, UpdateFile(folder, "VALVETOOL_2_0_0_valve_1.csv", ProductHeader, NewValve), "", "", ""));
				// Version 1 is older than the installed 2, so one question is asked; answering No
				// gives BAD_CSVFILE_VERSION and the version stays 2.
				Assert.Equal(CUtility.sRETURN_VALUES.BAD_CSVFILE_VERSION, result);
				Assert.Single(seen);
				Assert.Equal("2", utility.GetDBVersion());
				Directory.Delete(folder, true);
			});
		}
	}
}
