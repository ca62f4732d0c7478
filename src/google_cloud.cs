/*
 * Holds sixty string constants, achievement_01 to achievement_60, each mapped to an ACHIEVEMENT_ID
 * string with the same two-digit suffix, so other code can refer to them by name.
 */
using UnityEngine;

/// <summary>
/// The class is static, so it has no instances, and its members are const. Their values are copied
/// into each calling assembly at compile time, so a changed value takes effect only after the
/// callers are rebuilt.
/// </summary>
public static class google_cloud {
	/// <summary>
	/// Suffixes are zero-padded to two digits, so 01 through 09 sort ahead of 10 in both the names
	/// and the values.
	/// </summary>
	public const string achievement_01 = "ACHIEVEMENT_ID_01";
	public const string achievement_02 = "ACHIEVEMENT_ID_02";
	public const string achievement_03 = "ACHIEVEMENT_ID_03";
	public const string achievement_04 = "ACHIEVEMENT_ID_04";
	public const string achievement_05 = "ACHIEVEMENT_ID_05";
	public const string achievement_06 = "ACHIEVEMENT_ID_06";
	public const string achievement_07 = "ACHIEVEMENT_ID_07";
	public const string achievement_08 = "ACHIEVEMENT_ID_08";
	public const string achievement_09 = "ACHIEVEMENT_ID_09";
	public const string achievement_10 = "ACHIEVEMENT_ID_10";
	public const string achievement_11 = "ACHIEVEMENT_ID_11";
	public const string achievement_12 = "ACHIEVEMENT_ID_12";
	public const string achievement_13 = "ACHIEVEMENT_ID_13";
	public const string achievement_14 = "ACHIEVEMENT_ID_14";
	public const string achievement_15 = "ACHIEVEMENT_ID_15";
	public const string achievement_16 = "ACHIEVEMENT_ID_16";
	public const string achievement_17 = "ACHIEVEMENT_ID_17";
	public const string achievement_18 = "ACHIEVEMENT_ID_18";
	public const string achievement_19 = "ACHIEVEMENT_ID_19";
	public const string achievement_20 = "ACHIEVEMENT_ID_20";
	public const string achievement_21 = "ACHIEVEMENT_ID_21";
	public const string achievement_22 = "ACHIEVEMENT_ID_22";
	public const string achievement_23 = "ACHIEVEMENT_ID_23";
	public const string achievement_24 = "ACHIEVEMENT_ID_24";
	public const string achievement_25 = "ACHIEVEMENT_ID_25";
	public const string achievement_26 = "ACHIEVEMENT_ID_26";
	public const string achievement_27 = "ACHIEVEMENT_ID_27";
	public const string achievement_28 = "ACHIEVEMENT_ID_28";
	public const string achievement_29 = "ACHIEVEMENT_ID_29";
	public const string achievement_30 = "ACHIEVEMENT_ID_30";
	public const string achievement_31 = "ACHIEVEMENT_ID_31";
	public const string achievement_32 = "ACHIEVEMENT_ID_32";
	public const string achievement_33 = "ACHIEVEMENT_ID_33";
	public const string achievement_34 = "ACHIEVEMENT_ID_34";
	public const string achievement_35 = "ACHIEVEMENT_ID_35";
	public const string achievement_36 = "ACHIEVEMENT_ID_36";
	public const string achievement_37 = "ACHIEVEMENT_ID_37";
	public const string achievement_38 = "ACHIEVEMENT_ID_38";
	public const string achievement_39 = "ACHIEVEMENT_ID_39";
	public const string achievement_40 = "ACHIEVEMENT_ID_40";
	public const string achievement_41 = "ACHIEVEMENT_ID_41";
	public const string achievement_42 = "ACHIEVEMENT_ID_42";
	public const string achievement_43 = "ACHIEVEMENT_ID_43";
	public const string achievement_44 = "ACHIEVEMENT_ID_44";
	public const string achievement_45 = "ACHIEVEMENT_ID_45";
	public const string achievement_46 = "ACHIEVEMENT_ID_46";
	public const string achievement_47 = "ACHIEVEMENT_ID_47";
	public const string achievement_48 = "ACHIEVEMENT_ID_48";
	public const string achievement_49 = "ACHIEVEMENT_ID_49";
	public const string achievement_50 = "ACHIEVEMENT_ID_50";
	public const string achievement_51 = "ACHIEVEMENT_ID_51";
	public const string achievement_52 = "ACHIEVEMENT_ID_52";
	public const string achievement_53 = "ACHIEVEMENT_ID_53";
	public const string achievement_54 = "ACHIEVEMENT_ID_54";
	public const string achievement_55 = "ACHIEVEMENT_ID_55";
	public const string achievement_56 = "ACHIEVEMENT_ID_56";
	public const string achievement_57 = "ACHIEVEMENT_ID_57";
	public const string achievement_58 = "ACHIEVEMENT_ID_58";
	public const string achievement_59 = "ACHIEVEMENT_ID_59";
	/// <summary>
	/// The tutorial achievement that tutorial_manager reports is a separate literal and is not
	/// among these sixty.
	/// </summary>
	public const string achievement_60 = "ACHIEVEMENT_ID_60";
}
