/*
 * Drives the main window as a user would. It covers the start from the splash screen on a
 * connected database. It checks that the settings dialog changes units and language at once and
 * that the next CUtility reads the change back. It also checks that the update dialog installs one
 * file and drops a refused one from its list. Dialogs are answered through Ui.Answer, which
 * returns the texts that were shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	/// <summary>The start and the main window's menu.</summary>
	public class MainWindowTests
	{
		[Fact]
		public void TheStartGoesFromTheSplashToTheMainWindowWithoutAMessage()
		{
			Ui.Run(() =>
			{
				Ui.Connected();
				Ui.ResetSettings("en;English");
				CSplashScreen splash = new CSplashScreen();
				splash.Show();
				CDlgValveTool window = null;

				// Start must build the window without any message, using a CUtility tied to the
				// splash shown just before.
				var seen = Ui.Answer(DialogResult.OK, () => window = CDlgValveTool.Start(new CUtility(splash)));

				Assert.Empty(seen);
				Assert.NotNull(window);
				window.Show();
				Assert.Equal("Valve Tool", window.Text);
				Assert.Equal("R404A", Find.Control<ComboBox>(window, "cboLiquid").Text);
				Assert.Equal("&File", window.Menu.MenuItems[0].Text);
				// The fourth item of the File menu leaves the window hidden.
				window.Menu.MenuItems[0].MenuItems[3].PerformClick();
				Assert.False(window.Visible);
				splash.Close();
			});
		}

		[Fact]
		public void SettingsOkStoresUnitsAndLanguageThatANewStartReadsBack()
		{
			Ui.Run(() =>
			{
				Ui.Connected();
				CDlgValveTool window = CDlgValveTool.Start(new CUtility(null));
				window.Show();

				Ui.Answer(f =>
				{
					// Only the settings dialog is filled in; any other window that opens is
					// cancelled.
					if(!(f is CDlgSettings))
						return DialogResult.Cancel;
					Find.Control<ComboBox>(f, "cboProgPrint").SelectedItem = "psi";
					Find.Control<ComboBox>(f, "cboProgVolage").SelectedItem = "W";
					Find.Control<ComboBox>(f, "cboProgLanguage").SelectedItem = "Deutsch";
					return DialogResult.OK;
				}, () => window.Menu.MenuItems[0].MenuItems[0].PerformClick());

				// The window follows at once: German texts, capacity in W, German messages and row kinds.
				Assert.Equal("&Datei", window.Menu.MenuItems[0].Text);
				// The default capacity of 4.5 kW is now shown as 4500 W, and the pressure drop
				// list is shown in psi.
				Assert.Equal("4500", Find.Control<TextBox>(window, "txtCapacity").Text);
				Assert.Equal("145.04", Find.Control<DomainUpDown>(window, "dmuPressureDrop").Items[0]);
				Find.Control<TextBox>(window, "txtCapacity").Text = "abc";
				// A capacity that is not a number gives exactly one message, which is now in
				// German.
				var seen = Ui.Answer(DialogResult.OK, () => Find.Control<Button>(window, "btExpCalculate").PerformClick());
				Assert.Contains("Bitte geben Sie eine korrekte Zahl ein.", seen.Single());
				Find.Control<TextBox>(window, "txtCapacity").Text = "4500";
				Find.Control<Button>(window, "btExpCalculate").PerformClick();
				Assert.Equal("D: TBEXO-3.5", window.GetResultTable().Rows[3][0] + " " + window.GetResultTable().Rows[3][1]);
				window.Close();

				// A new CUtility reads back the stored units and language and loads the German
				// file; the settings are then put back to English.
				CUtility next = new CUtility(null);
				Assert.Equal("psi", next.GetPressure());
				Assert.Equal("W", next.GetPower());
				Assert.Equal("de;Deutsch", next.GetLanguage());
				Assert.EndsWith("de.xml", next.GetActualXML().GetXMLFileNamePath());
				Ui.ResetSettings("en;English");
			});
		}

		[Fact]
		public void TheUpdateDialogInstallsAGoodFileAndRemovesARefusedOne()
		{
			Ui.Run(() =>
			{
				CUtility utility = Ui.Connected(true);
				// A folder named as the program names its start folder (with backslashes).
				string folder = utility.GetCSVDirectory() + "update-" + Guid.NewGuid().ToString("N");
				DatabaseTests.UpdateFile(folder, "VALVETOOL_2_0_0_valve_2.csv", DatabaseTests.ProductHeader, DatabaseTests.NewValve);
				// Same header, but the "parts" name is refused on install.
				DatabaseTests.UpdateFile(folder, "VALVETOOL_2_0_0_parts_2.csv", DatabaseTests.ProductHeader);
				CDlgUpdate update = new CDlgUpdate(utility, folder, utility.GetActualXML());
				string[] left = null;

				var seen = Ui.Answer(f =>
				{
					if(f is CDlgUpdate)
					{
						ListBox files = Find.Control<ListBox>(f, "lbUpdate");
						// Each file is selected by its name without extension and installed in
						// turn.
						foreach(string name in new[] { "VALVETOOL_2_0_0_valve_2", "VALVETOOL_2_0_0_parts_2" })
						{
							files.SelectedItem = name;
							Find.Control<Button>(f, "btUpdateInstall").PerformClick();
						}
						left = files.Items.Cast<string>().ToArray();
					}
					return DialogResult.OK;
				}, () => update.ShowDialog());

				// Only the installed valve file stays in the list, and each outcome shows its own
				// message.
				Assert.Equal(new[] { "VALVETOOL_2_0_0_valve_2" }, left);
				Assert.Contains(seen, s => s.Contains("The update was installed."));
				Assert.Contains(seen, s => s.Contains("is not a correct update file"));
				// Version 2 shows that the valve file was installed.
				Assert.Equal("2", utility.GetDBVersion());
				Directory.Delete(folder, true);
			});
		}
	}
}
