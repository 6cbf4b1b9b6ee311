using System;

public class FraudManager {

	protected static FraudManager instance = new FraudManager ();

	protected bool isServerDateTimeInited = false;
	protected DateTime serverDateTime;

	public static FraudManager Instance {
		get {
			return instance;
		}
	}

	public bool IsServerDateTimeInited {
		get {
			return isServerDateTimeInited;
		}
	}

	/// <summary>
	/// Set by the game from the time server's answer; setting it marks the server time inited.
	/// </summary>
	public DateTime ServerDateTime {
		get {
			return serverDateTime;
		}
		set {
			serverDateTime = value;
			isServerDateTimeInited = true;
		}
	}
}
