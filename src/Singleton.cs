/*
 * Engine component that, once Awake runs, holds the game data and publishes itself as the static
 * instance. Each Update ticks the stats manager's timer, and static helpers give local time and
 * format numbers.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using UnityEngine;

public class Singleton : MonoBehaviour {

	public enum Currency {
		[Description("rub.")]
		RUB,
		[Description("gold")]
		Gold
	}

	protected static Singleton instance;

	public GameDataManager gameDataManager;

	public static Singleton Instance {
		get {
			return instance;
		}
	}

	public static DateTime CurrentDateTime {
		get {
			return DateTime.Now;
		}
	}

	public void Awake() {
		instance = this;
		gameDataManager = new GameDataManager ();
	}

	public void Update() {
		// Update does nothing while gameDataManager is null, for example after it has been
		// cleared.
		if (IsGameDataManagerNotNull ()) {
			gameDataManager.factoryStatsManager.ProcessTimer ();
		}
	}

	public bool IsGameDataManagerNotNull() {
		return gameDataManager != null;
	}

	public static string Double2StrInt(double _value) {
		// N0 with the invariant culture rounds and groups thousands, so 1234.6 gives "1,235".
		return _value.ToString ("N0", CultureInfo.InvariantCulture);
	}

	public static string Int2Str(int _value) {
		return Double2StrInt (_value);
	}
}
