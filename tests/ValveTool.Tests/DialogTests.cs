/*
 * Opens each dialog modally through Ui.Answer, reads one named control while the dialog is shown,
 * and ends it with Cancel. Shown wraps this for a single control and disposes the dialog. The
 * progress dialog, splash screen and help window are checked without a modal loop.
 */
using System.Windows.Forms;
using Honeywell.ValveTool.Database_Explorer;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	/// <summary>Each dialog opens from its resources with the program's CUtility and closes.</summary>
	public class DialogTests
	{
		/// <summary>
		/// Returns the control's text as it was while the dialog was up; answering Cancel ends
		/// ShowDialog.
		/// </summary>
		private static string Shown(Form dialog, string control)
		{
			string text = null;
			Ui.Answer(f =>
			{
				text = Find.Control<Control>(f, control).Text;
				return DialogResult.Cancel;
			}, () => dialog.ShowDialog());
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			dialog.Dispose();
			return text;
		}

		[Fact]
		public void AboutShowsTheVersionsAndTheContactAddress()
		{
			Ui.Run(() =>
			{
				CUtility utility = Ui.Connected();
				CDlgAbout about = new CDlgAbout(utility, utility.GetActualXML());
				string version = null, database = null, email = null;

				Ui.Answer(f =>
				{
					version = Find.Control<Label>(f, "lblProgramVersion").Text;
					database = Find.Control<Label>(f, "lblDatabaseVersion").Text;
					email = Find.Control<LinkLabel>(f, "lblEmail").Text;
					return DialogResult.Cancel;
				}, () => about.ShowDialog());

				Assert.Equal(CUtility.CApplicationConstants.APP_VERSION, version);
				Assert.Equal(utility.GetDBVersion(), database);
				Assert.Equal(CUtility.CApplicationConstants.EMAIL, email);
			});
		}

		[Fact]
		public void SettingsUpdateLoginProgressSplashAndBrowserOpenWithTheirTexts()
		{
			Ui.Run(() =>
			{
				CUtility utility = Ui.Connected();

				Assert.Equal("Pressure unit", Shown(new CDlgSettings(utility, utility.GetActualXML()), "grbPressureUnit"));
				Assert.Equal("Install", Shown(new CDlgUpdate(utility, utility.GetCSVDirectory().TrimEnd('\\'), utility.GetActualXML()), "btUpdateInstall"));
				// A long folder just under the drive root, which does not exist here, is shown whole.
				string folder = "C:\\" + new string('x', 45);
				// The path is 3 + 45 = 48 characters, and the label must hold all of them.
				Assert.Equal(folder, Shown(new CDlgUpdate(utility, folder, utility.GetActualXML()), "lblUpdatePath"));
				Assert.Equal("User:", Shown(new CLoginDlg(utility, utility.GetActualXML()), "lblUser"));

				CProgressDlg progress = new CProgressDlg(null, utility);
				progress.SetMax(3);
				progress.Show();
				progress.SetNextProgressStep();
				Assert.Equal("Progress", progress.Text);
				// Maximum 3 and one step of 1 leave the bar at 1.
				Assert.Equal(1, Find.Control<ProgressBar>(progress, "pbProgress").Value);
				progress.Close();

				CSplashScreen splash = new CSplashScreen();
				splash.Show();
				Assert.True(splash.IsRunning());
				splash.Close();
				// IsRunning follows the splash window: it is true while the window is shown and
				// false after Close.
				Assert.False(splash.IsRunning());

				// The help window is made with its title; showing it needs ActiveX (see README).
				Assert.Equal("Help", new CDlgBrowser(utility, "", utility.GetActualXML()).Text);
			});
		}
	}
}
