/*
 * Turns an enum value into the text of its Description attribute, or into its member name when it
 * has none.
 */
using System;
using System.ComponentModel;

public static class EnumExtensions {
	public static string ToDescription(this Enum _value) {
		var field = _value.GetType ().GetField (_value.ToString ());
		var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute (field, typeof(DescriptionAttribute));
		// Singleton.Currency.RUB gives "rub.".
		return attribute != null ? attribute.Description : _value.ToString ();
	}
}
