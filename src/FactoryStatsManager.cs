/*
 * Tracks one day's rouble and gold income and spending, plus experience, and keeps a copy of the
 * previous day's totals for display. CommitTrans adds each transaction to today's counters.
 * ProcessTimer, called repeatedly, detects a new calendar day, moves today's counters into the
 * yesterday fields (or zeroes them if a day was skipped), then clears today's counters.
 */
using System;
using ModestTree.Util;
using UnityEngine;

[Serializable]
public class FactoryStatsManager {
	/// <summary>
	/// Current-day totals, stored as positive magnitudes and cleared by ProcessTimer when the date
	/// changes.
	/// </summary>
	protected double spendRub = 0;
	protected double spendGold = 0;
	protected double profitRub = 0;
	protected double profitGold = 0;

	/// <summary>
	/// Previous day's totals; zero when the last recorded day was not exactly the day before.
	/// </summary>
	protected double spendRubYesterday = 0;
	protected double spendGoldYesterday = 0;
	protected double profitRubYesterday = 0;
	protected double profitGoldYesterday = 0;

	protected int exp = 0;
	protected int expYesterday = 0;

	/// <summary>
	/// Day of the last rollover, compared by Date only; MinValue makes the first ProcessTimer call
	/// roll over and zero the yesterday fields.
	/// </summary>
	protected DateTime lastDate = DateTime.MinValue; 

	public FactoryStatsManager() {
	}

	public double SpendRub {
		get {
			return spendRub;
		}
	}

	public string SpendRubStr {
		get {
			return Singleton.Double2StrInt (SpendRub) + " " + Singleton.Currency.RUB.ToDescription ();
		}
	}

	public double SpendGold {
		get {
			return spendGold;
		}
	}

	public string SpendGoldStr {
		get {
			return Singleton.Double2StrInt (SpendGold) + " " + Singleton.Currency.Gold.ToDescription ();
		}
	}

	public double ProfitRub {
		get {
			return profitRub;
		}
	}

	public string ProfitRubStr {
		get {
			return Singleton.Double2StrInt (ProfitRub) + " " + Singleton.Currency.RUB.ToDescription ();
		}
	}

	public double ProfitGold {
		get {
			return profitGold;
		}
	}

	public string ProfitGoldStr {
		get {
			return Singleton.Double2StrInt (ProfitGold) + " " + Singleton.Currency.Gold.ToDescription ();
		}
	}
		
	public double SpendRubYesterday {
		get {
			return spendRubYesterday;
		}
	}

	public string SpendRubYesterdayStr {
		get {
			return Singleton.Double2StrInt (SpendRubYesterday) + " " + Singleton.Currency.RUB.ToDescription ();
		}
	}

	public double SpendGoldYesterday {
		get {
			return spendGoldYesterday;
		}
	}

	public string SpendGoldYesterdayStr {
		get {
			return Singleton.Double2StrInt (SpendGoldYesterday) + " " + Singleton.Currency.Gold.ToDescription ();
		}
	}

	public double ProfitRubYesterday {
		get {
			return profitRubYesterday;
		}
	}

	public string ProfitRubYesterdayStr {
		get {
			return Singleton.Double2StrInt (ProfitRubYesterday) + " " + Singleton.Currency.RUB.ToDescription ();
		}
	}

	public double ProfitGoldYesterday {
		get {
			return profitGoldYesterday;
		}
	}

	public string ProfitGoldYesterdayStr {
		get {
			return Singleton.Double2StrInt (ProfitGoldYesterday) + " " + Singleton.Currency.Gold.ToDescription ();
		}
	}

	public int Exp {
		get {
			return exp;
		}
	}

	public string ExpStr {
		get {
			return Singleton.Int2Str (Exp);
		}
	}

	public int ExpYesterday {
		get {
			return expYesterday;
		}
	}

	public string ExpYesterdayStr {
		get {
			return Singleton.Int2Str (ExpYesterday);
		}
	}
		
	/// <summary>
	/// The sign of _amount picks the bucket: positive is profit, zero or negative is spend, and the
	/// magnitude is added, so both totals only grow.
	/// </summary>
	public void CommitTrans(Singleton.Currency _currency, float _amount, int _exp) {
		try {
			if (_currency == Singleton.Currency.RUB) {
				if (_amount > 0) {
					profitRub += Mathf.Abs(_amount);
				} else {
					spendRub += Mathf.Abs(_amount);
				}
			} else {
				// Any currency other than RUB is counted as gold.
				if (_amount > 0) {
					profitGold += Mathf.Abs(_amount);
				} else {
					spendGold += Math.Abs(_amount);
				}
			}
			exp += _exp;
		} catch(Exception e) {
			Debug.LogError (string.Format("FactoryStatsManager.CommitTrans() | {0}", e.Message));
		}
	}

	public void ProcessTimer() {
		try {
			var ct = Singleton.CurrentDateTime;
			// Acts only on the first call of a new calendar day; lastDate is updated below, so
			// later calls that day do nothing.
			if (lastDate.Date != ct.Date) {
				// Example: lastDate on day 10 and now day 11 copies today's totals into the
				// yesterday fields; now day 13 means day 12 has no data, so they are zeroed.
				if (lastDate.Date.AddDays(1d) == ct.Date) {
					profitRubYesterday = profitRub;
					profitGoldYesterday = profitGold;

					spendRubYesterday = spendRub;
					spendGoldYesterday = spendGold;

					expYesterday = exp;

					// Reports the finished day's totals, cast to float, before they are cleared
					// below.
					AnalyticsController.Instance.CalcBalanceStatsAnalytics ((float)profitRub, (float)spendRub, (float)profitGold, (float)spendGold);
				} else {
					profitRubYesterday = 0;
					profitGoldYesterday = 0;

					spendRubYesterday = 0;
					spendGoldYesterday = 0;

					expYesterday = 0;
				}
					
				profitRub = 0;
				profitGold = 0;
				spendRub = 0;
				spendGold = 0;
				exp = 0;
				lastDate = ct;
			}	
		} catch(Exception e) {
			Debug.LogError (string.Format("FactoryStatsManager.ProcessTimer() | {0}", e.Message));
		}
	}

}
