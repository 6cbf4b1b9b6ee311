/*
 * Keeps a bounded list of time-check snapshots in the game data manager. SaveLog builds an entry
 * holding the local time, the server time if known and the stored previous check values, then
 * appends it, dropping the oldest entry when the list is full.
 */
using System;
using UnityEngine;
using ModestTree.Util;

[Serializable]
public class FraudLog {

	public const int MAX_LOG_LEN = 10;

	protected DateTimeOffset localDateTime;
	protected DateTimeOffset lastDateTimeLess;
	protected DateTime serverDateTime;

	protected double fraudTimeDiffOld;
	protected double fraudTimeDiffNew;

	/// <summary>
	/// Values whose source is unavailable keep their defaults.
	/// </summary>
	public FraudLog(double _fraudTimeDiffNew) {
		localDateTime = DateTimeOffset.Now;
		fraudTimeDiffNew = _fraudTimeDiffNew;

		if (FraudManager.Instance.IsServerDateTimeInited) {
			serverDateTime = FraudManager.Instance.ServerDateTime;
		}
			
		if (Singleton.Instance.IsGameDataManagerNotNull ()) {
			lastDateTimeLess = Singleton.Instance.gameDataManager.lastFraudCheckDateTimeLess;
			fraudTimeDiffOld = Singleton.Instance.gameDataManager.fraudTimeDiff;
		}
	}
		
	public static void SaveLog(double _fraudTimeDiffNew) {
		try {
			if (Singleton.Instance.IsGameDataManagerNotNull ()) {
				FraudLog fraudLog = new FraudLog (_fraudTimeDiffNew);
				// A full list of 10 loses index 0, the oldest entry, before the new one is added,
				// so the list never exceeds MAX_LOG_LEN.
				if (Singleton.Instance.gameDataManager.FraudLogList.Count >= MAX_LOG_LEN) {
					Singleton.Instance.gameDataManager.FraudLogList.RemoveAt (0);
				}
				Singleton.Instance.gameDataManager.FraudLogList.Add (fraudLog);
			}
		} catch(Exception e) {
			Debug.LogError (string.Format("FraudLog.SaveLog() | {0}", e.Message));
		}
	}

}
