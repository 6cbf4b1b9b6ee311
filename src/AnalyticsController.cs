/*
 * Sends one analytics custom event summing up a period's rub and gold figures, with each
 * currency's balance worked out as profit minus spend. Callers reach it through the static
 * instance.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public class AnalyticsController {

	protected static AnalyticsController instance = new AnalyticsController ();

	public static AnalyticsController Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// Spend comes in as a positive amount and is subtracted, so gold profit 0 and spend 40 gives
	/// balance_gold=-40.
	/// </summary>
	public void CalcBalanceStatsAnalytics(float _profitRub, float _spendRub, float _profitGold, float _spendGold) {
		Analytics.CustomEvent ("balance_stats", new Dictionary<string, object> {
			{ "profit_rub", _profitRub },
			{ "spend_rub", _spendRub },
			{ "profit_gold", _profitGold },
			{ "spend_gold", _spendGold },
			{ "balance_rub", _profitRub - _spendRub },
			{ "balance_gold", _profitGold - _spendGold }
		});
	}
}
