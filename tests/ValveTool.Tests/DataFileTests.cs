/*
 * Checks what CUtility reads from its language files. For English and German it checks the file
 * chosen, the language list, the units, the default, the error messages and the tool tips. It also
 * checks that the loader recovers after a missing file and leaves out a short MOP row, and that
 * the conversion list changes shown numbers. Each test resets the settings before it builds
 * CUtility inside Ui.Run.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	public class DataFileTests
	{
		[Theory]
		[InlineData("en;English", "en.xml")]
		[InlineData("de;Deutsch", "de.xml")]
		public void CUtilityStartsOnEachLanguageFileWithItsUnitsMessagesToolTipsAndLanguages(string language, string file)
		{
			Ui.Run(() =>
			{
				Ui.ResetSettings(language);
				CUtility utility = null;
				// Building CUtility must show no message at all for either language file.
				var seen = Ui.Answer(System.Windows.Forms.DialogResult.OK, () => utility = new CUtility(null));

				Assert.Empty(seen);
				Assert.EndsWith(file, utility.GetActualXML().GetXMLFileNamePath());
				Assert.Contains("English", utility.GetSettingLanguages().Keys.Cast<object>());
				Assert.Contains("Deutsch", utility.GetSettingLanguages().Keys.Cast<object>());
				Assert.Equal(0.001f, ((CUtility.SUnits)utility.GetDemandUnits()["kW"]).fUnit);
				Assert.NotNull(utility.GetPressureUnits()["bar"]);
				Assert.NotNull(utility.GetTemperatureUnits()["°C"]);
				Assert.NotEmpty(utility.GetValveCoilVoltageWUnits());
				Assert.NotEmpty(utility.GetValveCoilVoltageGUnits());
				Assert.Equal("4.5", utility.DefaultSafe());

				// Every message the program names is in the file, none falls back to the generic text.
				SortedList messages = (SortedList)typeof(CUtility).GetField("m_slErrorMessages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(utility);
				foreach(DictionaryEntry entry in messages)
					Assert.NotEqual(utility.GetXMLAttrib().m_strError, ((CUtility.SErrorMessages)entry.Value).strText);

				// The first letters of the four tool tips tell the kinds of result rows apart.
				var kinds = new[] { utility.GetToolTips(0), utility.GetToolTips(1), utility.GetToolTips(2), utility.GetToolTips(3) };
				Assert.Equal(4, new System.Collections.Generic.HashSet<string>(kinds).Count);
				// Each tip is one character and a colon, such as "D:", and the four tips all
				// differ.
				Assert.All(kinds, k => Assert.Matches("^.:$", k));
			});
		}

		[Fact]
		public void ALanguageFileLoadsAfterAFailedLoadAndSkipsAMopRowWithoutItsColumn()
		{
			Ui.Run(() =>
			{
				Ui.ResetSettings("en;English");
				CUtility utility = new CUtility(null);
				var attrib = utility.GetXMLAttrib();
				var xml = new LCTFromXML.CLoadControlTextsFromXML(utility);
				string file = Path.Combine(Path.GetTempPath(), "valvetool-" + Guid.NewGuid().ToString("N") + ".xml");
				// The copy puts an extra type L row with only two values at the head of the MOP
				// table.
				File.WriteAllText(file, File.ReadAllText(utility.GetActualXML().GetXMLFileNamePath()).Replace("<item name=\"MOP_table\">",
					"<item name=\"MOP_table\"><option type=\"L\" size=\"2\"><v>Liquid charge</v><v>without</v></option>"));
				bool loaded = true;

				// A missing file gives one message and false, and the same loader must still load
				// the good file afterwards.
				Assert.Single(Ui.Answer(System.Windows.Forms.DialogResult.OK, () => loaded = xml.LoadCTDocument(file + ".missing")));
				Assert.False(loaded);
				Assert.True(xml.LoadCTDocument(file));

				ArrayList rows = new ArrayList();
				Assert.True(xml.GetCTDocumentPartNode(LCTFromXML.CLoadControlTextsFromXML.CTYPE.UNITS, attrib.m_strAttributMain, attrib.m_strOptionMOP, attrib.m_strAttributOption, CUtility.sXML_ELEMENT_SIZE.SYSTEM_DEFAULTMOP_SIZE, ref rows));
				Assert.Equal(6, rows.Count);
				// Row 0 has the "ohne" field that the inserted two-value row lacks, so the short
				// row was not taken and the count stays 6.
				Assert.Equal("L;ohne;Liquid charge;without;", rows[0]);
				File.Delete(file);
			});
		}

		[Fact]
		public void TheConversionListChangesADisplayedNumberAndLeavesOthers()
		{
			Ui.Run(() =>
			{
				Ui.ResetSettings("en;English");
				CUtility utility = new CUtility(null);

				// 4.75 is on the conversion list and shows as 4.8; 3.5 is not on it and comes back
				// unchanged.
				Assert.Equal("4.8", utility.ConvertFloat("4.75"));
				Assert.Equal("3.5", utility.ConvertFloat("3.5"));
			});
		}
	}
}
