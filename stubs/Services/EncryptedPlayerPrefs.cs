// Stand-in for the EncryptedPlayerPrefs plugin: ints, floats and strings kept in PlayerPrefs, each
// beside a check value (an MD5 of its type, name and value with one of the secret keys). A
// missing value, or one whose check fails because it was edited, reads as the default.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	// The secrets, set by the game before its first read or write.
	public static string[] keys;

	const string CheckSuffix = "_check";

	public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }

	public static void SetFloat(string key, float value) { Set(key, "float", value.ToString(CultureInfo.InvariantCulture)); }

	public static void SetString(string key, string value) { Set(key, "string", value ?? ""); }

	public static int GetInt(string key)
	{
		string value = Get(key, "int");
		return value == null ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
	}

	public static float GetFloat(string key)
	{
		string value = Get(key, "float");
		return value == null ? 0f : float.Parse(value, CultureInfo.InvariantCulture);
	}

	public static string GetString(string key)
	{
		return Get(key, "string") ?? "";
	}

	static void Set(string key, string type, string value)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.SetString(key + CheckSuffix, Check(key, type, value));
	}

	// The stored text, or null when it is missing or fails its check.
	static string Get(string key, string type)
	{
		if (!PlayerPrefs.HasKey(key) || !PlayerPrefs.HasKey(key + CheckSuffix))
			return null;
		string value = PlayerPrefs.GetString(key);
		return PlayerPrefs.GetString(key + CheckSuffix) == Check(key, type, value) ? value : null;
	}

	// The secret is picked from keys by the pref's name, so each name always uses the same one.
	static string Check(string key, string type, string value)
	{
		int sum = 0;
		foreach (char c in key)
			sum += c;
		string secret = keys[sum % keys.Length];
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(type + "\n" + key + "\n" + value + "\n" + secret));
		return Convert.ToHexString(hash);
	}
}
