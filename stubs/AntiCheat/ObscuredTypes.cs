// Stand-in for the Anti-Cheat Toolkit's ObscuredFloat, ObscuredInt and ObscuredBool: each keeps its
// value XORed with a random key of its own, so the plain value is never in memory, and converts
// to and from the plain type.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt
	{
		int key, hidden;

		public static implicit operator ObscuredInt(int value)
		{
			int key = Random.Shared.Next();
			return new ObscuredInt { key = key, hidden = value ^ key };
		}

		public static implicit operator int(ObscuredInt value) { return value.hidden ^ value.key; }
	}

	// The float's bits are hidden as an ObscuredInt.
	[Serializable]
	public struct ObscuredFloat
	{
		ObscuredInt bits;

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat { bits = BitConverter.SingleToInt32Bits(value) };
		}

		public static implicit operator float(ObscuredFloat value) { return BitConverter.Int32BitsToSingle(value.bits); }
	}

	[Serializable]
	public struct ObscuredBool
	{
		ObscuredInt bits;

		public static implicit operator ObscuredBool(bool value) { return new ObscuredBool { bits = value ? 1 : 0 }; }

		public static implicit operator bool(ObscuredBool value) { return value.bits != 0; }
	}
}
