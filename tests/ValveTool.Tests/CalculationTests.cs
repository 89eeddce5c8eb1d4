/*
 * Checks CUtility's sizing calls. It covers the size;capacity;percent string from Recalculate, the
 * temperature limits in CheckExp, the limits a new liquid takes from the database, and the Kv
 * values from MagCalculate. Each test runs inside Ui.Run on a fresh CUtility built on English
 * settings, or on a connected one where database constants are needed.
 */
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace Honeywell.ValveTool.Tests
{
	/// <summary>The program's own calls into the calculation library (stubs/FlicaCalc.c).</summary>
	public class CalculationTests
	{
		/// <summary>
		/// Liquid index passed to every call except in the new-liquid test, which passes 32.
		/// </summary>
		private const int R404A = 4;

		private static CUtility Utility()
		{
			// Reset first, so that every test starts from the same language and units.
			Ui.ResetSettings("en;English");
			return new CUtility(null);
		}

		[Fact]
		public void RecalculateGivesSizeCapacityAndPercentAndNothingBelowItsThresholds()
		{
			Ui.Run(() =>
			{
				CUtility utility = Utility();
				string size = "", cooling = "", percent = "";

				// Capacity 4.5 with the last two arguments 1 and 0 leaves the size open. The
				// result gives size 3.5, a capacity between 4.5 and 6, and a load between 75 and
				// 100 percent. The size is also written back through the first ref argument.
				string result = utility.Recalculate(ref size, ref cooling, ref percent, R404A, 1, 4.5f, 25, -10, 1.5f, 20, 1, 0);

				string[] parts = result.Split(';');
				Assert.Equal(3, parts.Length);
				Assert.Equal("3.5", parts[0]);
				Assert.InRange(float.Parse(parts[1], CultureInfo.InvariantCulture), 4.5f, 6f);
				Assert.InRange(float.Parse(parts[2], CultureInfo.InvariantCulture), 75f, 100f);
				Assert.Equal(parts[0], size);

				// A capacity that no valve size reaches gives size 0, and no pressure drop no capacity.
				Assert.Equal("", utility.Recalculate(ref size, ref cooling, ref percent, R404A, 1, 5000f, 25, -10, 1.5f, 20, 1, 0));
				// A refusal is an empty string, not a row of zeros.
				Assert.Equal("", utility.Recalculate(ref size, ref cooling, ref percent, R404A, 1, 4.5f, 25, -10, 0f, 20, 1, 0));

				// With a valve size given, its capacity is calculated: a smaller size gives less.
				string small = utility.Recalculate(ref size, ref cooling, ref percent, R404A, 1, 4.5f, 25, -10, 1.5f, 20, 2, 1.0f);
				// Passing 2 and size 1.0 fixes the valve, and field 0 comes back as "1", not
				// "1.0".
				Assert.Equal("1", small.Split(';')[0]);
				Assert.True(float.Parse(small.Split(';')[1], CultureInfo.InvariantCulture) < float.Parse(parts[1], CultureInfo.InvariantCulture));
			});
		}

		[Fact]
		public void CheckExpRefusesAnEvaporatingTemperatureBelowTheLimitAndCorrectsTc()
		{
			Ui.Run(() =>
			{
				CUtility utility = Utility();
				float tu = 20, tc = 25;
				bool accepted = true;

				// A T0 of -70 is below the limit for this liquid, so CheckExp refuses and shows a
				// message, which is answered with OK.
				var seen = Ui.Answer(DialogResult.OK, () => accepted = utility.CheckExp(R404A, -70, ref tu, ref tc));

				Assert.False(accepted);
				Assert.Contains(seen, s => s.Contains("evaporating temperature is below the limit"));

				// Tc less than 10 K above T0: Tc becomes T0 + 10 and the subcooling is kept.
				tu = -10; tc = -5;
				seen = Ui.Answer(DialogResult.OK, () => accepted = utility.CheckExp(R404A, -10, ref tu, ref tc));
				Assert.False(accepted);
				Assert.Single(seen);
				// Tc moves from -5 to 0 and tu from -10 to -5, so tc - tu stays 5 and only the one
				// message is shown.
				Assert.Equal(0f, tc);
				Assert.Equal(-5f, tu);

				tu = 20; tc = 25;
				// Tc 25 is more than 10 K above T0 -10, so the values are accepted as they are.
				Assert.True(utility.CheckExp(R404A, -10, ref tu, ref tc));
			});
		}

		[Fact]
		public void ANewLiquidTakesItsLimitsFromTheConstantsOfTheDatabase()
		{
			Ui.Run(() =>
			{
				// A connected CUtility is needed because the limits of liquid 32 come from the
				// database.
				CUtility utility = Ui.Connected();
				string size = "", cooling = "", percent = "";
				float tu = 10, tc = 20;

				// R1234yf (32) has -40 C as its lowest evaporating temperature in liquid.csv; its
				// dynamic temperature may have decimals.
				Ui.Sql("update productLiquid set tcDyn = '70.5' where liquidName = 'R1234yf'");
				string result = "";
				// Reading the changed decimal value must show no message and still give a result.
				Assert.Empty(Ui.Answer(DialogResult.OK, () => result = utility.Recalculate(ref size, ref cooling, ref percent, 32, 1, 4.5f, 20, -10, 1.5f, 10, 1, 0)));
				Assert.NotEqual("", result);
				var seen = Ui.Answer(DialogResult.OK, () => Assert.False(utility.CheckExp(32, -45, ref tu, ref tc)));
				Assert.Contains(seen, s => s.Contains("evaporating temperature is below the limit"));
				// -45 is below the -40 limit and is refused; -35 is above it and is accepted.
				Assert.True(utility.CheckExp(32, -35, ref tu, ref tc));
			});
		}

		[Fact]
		public void MagCalculateGivesAKvThatGrowsWithTheCapacity()
		{
			Ui.Run(() =>
			{
				CUtility utility = Utility();
				float minKv = 0, searched = 0, maxServo = 0, searchedDouble = 0;

				Assert.True(utility.MagCalculate(25, -10, 0.35f, 20, CUtility.sMAGFLUEL.MAGFLUERF, R404A, 4.5f, ref minKv, ref searched, 85, ref maxServo));
				// The minimum Kv, the searched Kv and the maximum servo value must rise in that
				// order.
				Assert.True(minKv < searched && searched < maxServo);
				Assert.True(utility.MagCalculate(25, -10, 0.35f, 20, CUtility.sMAGFLUEL.MAGFLUERF, R404A, 9f, ref minKv, ref searchedDouble, 85, ref maxServo));
				// Doubling the capacity from 4.5 to 9 doubles the searched Kv to three decimals,
				// so under these conditions it grows linearly with capacity.
				Assert.Equal(2 * searched, searchedDouble, 3);
			});
		}
	}
}
