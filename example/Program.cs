using System;

// Plays the engine's part: creates the game object, wakes it and ticks a frame.
public class Program {

	// Stats as a save from yesterday loads them, so the next frame rolls the day over.
	class SavedYesterday : FactoryStatsManager {
		public SavedYesterday() {
			lastDate = Singleton.CurrentDateTime.AddDays (-1);
		}
	}

	public static void Main() {
		var singleton = new Singleton ();
		singleton.Awake ();
		var stats = new SavedYesterday ();
		singleton.gameDataManager.factoryStatsManager = stats;
		stats.CommitTrans (Singleton.Currency.RUB, 1500f, 10);
		stats.CommitTrans (Singleton.Currency.Gold, -20f, 0);
		singleton.Update ();
		Console.WriteLine ("Yesterday: profit " + stats.ProfitRubYesterdayStr + ", spend " + stats.SpendGoldYesterdayStr + ", exp " + stats.ExpYesterdayStr);

		stats.CommitTrans (Singleton.Currency.RUB, 1234.6f, 5);
		stats.CommitTrans (Singleton.Currency.RUB, -300f, 0);
		stats.CommitTrans (Singleton.Currency.Gold, 40f, 2);
		stats.CommitTrans (Singleton.Currency.Gold, -15f, 0);
		singleton.Update ();
		Console.WriteLine ("Today: profit " + stats.ProfitRubStr + ", " + stats.ProfitGoldStr + "; spend " + stats.SpendRubStr + ", " + stats.SpendGoldStr + "; exp " + stats.ExpStr);

		FraudManager.Instance.ServerDateTime = DateTime.UtcNow;
		FraudLog.SaveLog (42d);
		Console.WriteLine ("Fraud log entries: " + singleton.gameDataManager.FraudLogList.Count);
	}
}
