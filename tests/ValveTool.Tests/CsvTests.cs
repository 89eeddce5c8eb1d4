/*
 * Checks that RefreshCSVString turns a quoted, comma-separated line into one split on a returned
 * separator that no cell holds, so "a:b" stays whole.
 */
using Honeywell.ValveTool.Database_Explorer;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	public class CsvTests
	{
		[Fact]
		public void RefreshCSVStringSplitsAQuotedLineOnASeparatorThatTheLineDoesNotHold()
		{
			CCreateDatabase database = new CCreateDatabase("", null, null);
			string line = "\"TBE-3.5\",\"3/8 ODF\",\"a:b\",\"\"";
			char[] separator = { ';' };

			Assert.True(database.RefreshCSVString(ref line, ref separator));

			Assert.NotEqual(':', separator[0]);
			Assert.Equal(new[] { "TBE-3.5", "3/8 ODF", "a:b", "" }, line.Split(separator));
		}
	}
}
