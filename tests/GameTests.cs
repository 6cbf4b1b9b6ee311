/*
 * xUnit tests that start a game the way the engine would. They check how transactions are booked,
 * the daily rollover with its analytics event, and the fraud log's cap and null guard. Console
 * output is captured to read the printed event, and reflection reads the log entries' private
 * fields.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// One class, so the tests that share Singleton.Instance run one after another.
public class GameTests {

	// Sets the saved date as a loaded save would.
	class SavedStats : FactoryStatsManager {
		/// <summary>
		/// Backdating the saved date lets the next Update see a date change. The tests expect one
		/// day back to move today's totals to yesterday.
		/// </summary>
		public void SaveDaysBack(int _days) {
			lastDate = Singleton.CurrentDateTime.AddDays (-_days);
		}
	}

	/// <summary>
	/// Awake must run before Update so that gameDataManager exists when the timer is ticked.
	/// </summary>
	static Singleton StartGame() {
		var singleton = new Singleton ();
		singleton.Awake ();
		singleton.Update ();
		return singleton;
	}

	/// <summary>
	/// Reads a non-public instance field by name, and fails if the object's type has no such field.
	/// </summary>
	static object Field(object _target, string _name) {
		return _target.GetType ().GetField (_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue (_target);
	}

	[Fact]
	public void CommitTransBooksBothCurrenciesAndSigns() {
		var stats = StartGame ().gameDataManager.factoryStatsManager;
		stats.CommitTrans (Singleton.Currency.RUB, 1234.6f, 3);
		stats.CommitTrans (Singleton.Currency.RUB, -50f, 0);
		stats.CommitTrans (Singleton.Currency.Gold, 30f, 4);
		stats.CommitTrans (Singleton.Currency.Gold, -20f, 0);
		stats.CommitTrans (Singleton.Currency.Gold, 0f, 0);
		Assert.Equal ("1,235 rub.", stats.ProfitRubStr);
		Assert.Equal ("50 rub.", stats.SpendRubStr);
		Assert.Equal ("30 gold", stats.ProfitGoldStr);
		Assert.Equal ("20 gold", stats.SpendGoldStr);
		Assert.Equal ("7", stats.ExpStr);
	}

	[Fact]
	public void ProcessTimerRollsOverOnlyOnADateChange() {
		var singleton = StartGame ();
		var stats = new SavedStats ();
		singleton.gameDataManager.factoryStatsManager = stats;
		stats.SaveDaysBack (1);
		stats.CommitTrans (Singleton.Currency.RUB, 100f, 5);
		stats.CommitTrans (Singleton.Currency.Gold, -40f, 0);
		// Console output is swapped for a writer so that the balance_stats line printed during
		// Update can be checked, then restored.
		var output = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (output);
		singleton.Update ();
		Console.SetOut (console);
		Assert.Contains ("balance_stats", output.ToString ());
		Assert.Contains ("balance_rub=100", output.ToString ());
		Assert.Contains ("balance_gold=-40", output.ToString ());
		Assert.Equal ("100 rub.", stats.ProfitRubYesterdayStr);
		Assert.Equal ("40 gold", stats.SpendGoldYesterdayStr);
		Assert.Equal ("5", stats.ExpYesterdayStr);
		Assert.Equal (0d, stats.ProfitRub);

		// A second Update on the same day keeps the totals: profit becomes 7 and yesterday stays
		// 100.
		stats.CommitTrans (Singleton.Currency.RUB, 7f, 1);
		singleton.Update ();
		Assert.Equal (7d, stats.ProfitRub);
		Assert.Equal (100d, stats.ProfitRubYesterday);

		// Going back two days is expected to reset yesterday's figures and today's profit to zero.
		stats.SaveDaysBack (2);
		singleton.Update ();
		Assert.Equal (0d, stats.ProfitRubYesterday);
		Assert.Equal (0d, stats.SpendGoldYesterday);
		Assert.Equal (0, stats.ExpYesterday);
		Assert.Equal (0d, stats.ProfitRub);
	}

	[Fact]
	public void SaveLogKeepsTheNewestTenAndNeedsGameData() {
		var data = StartGame ().gameDataManager;
		var serverTime = new DateTime (2026, 12, 1, 10, 0, 0);
		FraudManager.Instance.ServerDateTime = serverTime;
		data.lastFraudCheckDateTimeLess = new DateTimeOffset (serverTime);
		// Eleven entries against a cap of ten drop the first one. Index 0 then holds diff 2, and
		// index 9 holds 11, with its old diff 10 taken from fraudTimeDiff.
		for (int i = 1; i <= 11; i++) {
			data.fraudTimeDiff = i - 1;
			FraudLog.SaveLog (i);
		}
		Assert.Equal (10, data.FraudLogList.Count);
		Assert.Equal (2d, Field (data.FraudLogList[0], "fraudTimeDiffNew"));
		var newest = data.FraudLogList[9];
		Assert.Equal (11d, Field (newest, "fraudTimeDiffNew"));
		Assert.Equal (10d, Field (newest, "fraudTimeDiffOld"));
		Assert.Equal (serverTime, Field (newest, "serverDateTime"));
		Assert.Equal (new DateTimeOffset (serverTime), Field (newest, "lastDateTimeLess"));

		// With game data cleared, SaveLog is expected to add nothing; the list kept earlier is
		// checked.
		Singleton.Instance.gameDataManager = null;
		FraudLog.SaveLog (99d);
		Assert.Equal (10, data.FraudLogList.Count);
	}
}
