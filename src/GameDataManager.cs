/*
 * Serializable game state: the stats manager, the fraud-check values that logging reads, and the
 * fraud log list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class GameDataManager {
	public FactoryStatsManager factoryStatsManager = new FactoryStatsManager ();
	public DateTimeOffset lastFraudCheckDateTimeLess;
	public double fraudTimeDiff;
	public List<FraudLog> FraudLogList = new List<FraudLog> ();
}
