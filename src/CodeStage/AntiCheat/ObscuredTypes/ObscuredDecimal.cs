namespace CodeStage.AntiCheat.ObscuredTypes
{
	using Detectors;
	using System;
	using System.Runtime.InteropServices;
	using UnityEngine;

	/// <summary>
	/// Advanced protected decimal type.
	/// </summary>
	[System.Serializable]
	public struct ObscuredDecimal : IFormattable, IEquatable<ObscuredDecimal>
	{
		private long currentCryptoKey;
		private byte[] hiddenValue;

		/// <summary>
		/// A plain copy of the value, compared against the decrypted one on each read.
		/// </summary>
		private decimal fakeValue; // used only for cheating detection
		private bool inited; // used only for cheating detection

		/// <summary>
		/// Used as the default key by instances created from now on. Existing instances keep their
		/// own key until ApplyNewCryptoKey is called.
		/// </summary>
		private static long cryptoKey = 209208L;

		private ObscuredDecimal(byte[] value)
		{
			currentCryptoKey = cryptoKey;
			hiddenValue = value;

			fakeValue = 0;
			inited = true;
		}

		/// <summary>
		/// Sets a value for the crypto key used by all instances of Obscured types by default (if you don't use different crypto keys with different instances).
		/// Should be the same as for ObscuredPrefs to handle your encrypted prefs properly.
		/// </summary>
		/// <param name="newKey">New crypto key to be used.</param>
		public static void SetNewCryptoKey(long newKey)
		{
			cryptoKey = newKey;
		}

		/// <summary>
		/// Encrypts actual value with default crypto key.
		/// </summary>
		/// <param name="value">Value to be encrypted.</param>
		/// <returns>Encrypted value.</returns>
		public static decimal Encrypt(decimal value)
		{
			return Encrypt(value, cryptoKey);
		}

		/// <summary>
		/// Encrypts actual value with specified crypto key.
		/// </summary>
		/// <param name="value">Value to be encrypted.</param>
		/// <param name="key">Key used to encrypt value.</param>
		/// <returns>Encrypted value.</returns>
		public static decimal Encrypt(decimal value, long key)
		{
			var arguments = new DecimalLongBytesUnion();

			arguments.rawValue = value;
			// XOR with the same key undoes itself, so Encrypt and Decrypt do the same thing. For
			// example, with key 5 a half holding 3 becomes 6, and XOR with 5 again gives 3. The
			// resulting decimal has scrambled bits and should only be passed back to Decrypt.
			arguments.longVal0 ^= key;
			arguments.longVal1 ^= key;

			return arguments.rawValue;
		}

		private static byte[] InternalEncrypt(decimal value)
		{
			return InternalEncrypt(value, 0);
		}

		private static byte[] InternalEncrypt(decimal value, long key)
		{
			var tkey = key;
			// A key of 0 means "use the global key", so an explicit 0 can never be used as an
			// instance key.
			if (tkey == 0)
				tkey = cryptoKey;

			var arguments = new DecimalLongBytesUnion();

			arguments.rawValue = value;
			arguments.longVal0 ^= tkey;
			arguments.longVal1 ^= tkey;

			var bytes = new byte[16];
			bytes[0] = arguments.byte1;
			bytes[1] = arguments.byte2;
			bytes[2] = arguments.byte3;
			bytes[3] = arguments.byte4;
			bytes[4] = arguments.byte5;
			bytes[5] = arguments.byte6;
			bytes[6] = arguments.byte7;
			bytes[7] = arguments.byte8;
			bytes[8] = arguments.byte9;
			bytes[9] = arguments.byte10;
			bytes[10] = arguments.byte11;
			bytes[11] = arguments.byte12;
			bytes[12] = arguments.byte13;
			bytes[13] = arguments.byte14;
			bytes[14] = arguments.byte15;
			bytes[15] = arguments.byte16;

			return bytes;
		}

		/// <summary>
		/// Decrypts actual value with default crypto key.
		/// </summary>
		/// <param name="value">Value to be decrypted.</param>
		/// <returns>Decrypted value.</returns>
		public static decimal Decrypt(decimal value)
		{
			return Decrypt(value, cryptoKey);
		}

		/// <summary>
		/// Decrypts actual value with specified crypto key.
		/// </summary>
		/// <param name="value">Value to be decrypted.</param>
		/// <param name="key">Key used to decrypt value.</param>
		/// <returns>Decrypted value.</returns>
		public static decimal Decrypt(decimal value, long key)
		{
			var arguments = new DecimalLongBytesUnion();

			arguments.rawValue = value;
			arguments.longVal0 ^= key;
			arguments.longVal1 ^= key;

			return arguments.rawValue;
		}

		/// <summary>
		/// Recrypts current instance to apply new <c>cryptoKey</c>.
		/// <para>By default you don't need to call this method and probably will not need since current encryption method is more than enought.</para>
		/// <para><b>Note:</b> recrypt does nothing if current <c>cryptoKey</c> value is actual.</para>
		/// </summary>
		public void ApplyNewCryptoKey()
		{
			// recrypting only if cryptoKey was changed
			if (currentCryptoKey != cryptoKey)
			{
				// Decrypt before currentCryptoKey changes, because InternalDecrypt uses the old
				// instance key.
				var rawValue = InternalDecrypt();
				hiddenValue = InternalEncrypt(rawValue, cryptoKey);
				currentCryptoKey = cryptoKey;
			}
		}

		/// <summary>
		/// Recrypts current instance with a random crypto key.
		/// </summary>
		public void RandomizeCryptoKey()
		{
			// The old key must still be in currentCryptoKey here; reordering these lines would
			// decrypt with the new key and corrupt the value.
			var rawValue = InternalDecrypt();
			currentCryptoKey = UnityEngine.Random.seed;
			hiddenValue = InternalEncrypt(rawValue, currentCryptoKey);
		}

		/// <summary>
		/// Returns encrypted value of current instance.
		/// </summary>
		/// <returns>Encrypted value of current instance.</returns>
		public decimal GetEncrypted()
		{
			// Re-key first so that the returned bits are under the current global key.
			// SetEncrypted takes the global key, so it reads these bytes back under the key
			// they were made with.
			ApplyNewCryptoKey();

			var data = new DecimalLongBytesUnion();

			data.byte1 = hiddenValue[0];
			data.byte2 = hiddenValue[1];
			data.byte3 = hiddenValue[2];
			data.byte4 = hiddenValue[3];
			data.byte5 = hiddenValue[4];
			data.byte6 = hiddenValue[5];
			data.byte7 = hiddenValue[6];
			data.byte8 = hiddenValue[7];
			data.byte9 = hiddenValue[8];
			data.byte10 = hiddenValue[9];
			data.byte11 = hiddenValue[10];
			data.byte12 = hiddenValue[11];
			data.byte13 = hiddenValue[12];
			data.byte14 = hiddenValue[13];
			data.byte15 = hiddenValue[14];
			data.byte16 = hiddenValue[15];

			return data.rawValue;
		}

		/// <summary>
		/// Sets current instance value using encrypted value passed.
		/// <para><b>Note:</b> encrypted value should be obtained with GetEncrypted() method only or it leads to unpredictable consequences.</para>
		/// </summary>
		/// <param name="encrypted">Encrypted value.</param>
		public void SetEncrypted(decimal encrypted)
		{
			// Mark the instance as initialized so that InternalDecrypt does not replace the bytes
			// set here with an encrypted zero.
			this.inited = true;
			currentCryptoKey = cryptoKey;

			var data = new DecimalLongBytesUnion();

			data.rawValue = encrypted;

			this.hiddenValue = new byte[16];

			this.hiddenValue[0] = data.byte1;
			this.hiddenValue[1] = data.byte2;
			this.hiddenValue[2] = data.byte3;
			this.hiddenValue[3] = data.byte4;
			this.hiddenValue[4] = data.byte5;
			this.hiddenValue[5] = data.byte6;
			this.hiddenValue[6] = data.byte7;
			this.hiddenValue[7] = data.byte8;
			this.hiddenValue[8] = data.byte9;
			this.hiddenValue[9] = data.byte10;
			this.hiddenValue[10] = data.byte11;
			this.hiddenValue[11] = data.byte12;
			this.hiddenValue[12] = data.byte13;
			this.hiddenValue[13] = data.byte14;
			this.hiddenValue[14] = data.byte15;
			this.hiddenValue[15] = data.byte16;

			// Keep the plain copy in step with the new bytes so that the next read does not report
			// them as tampering.
			if (ObscuredCheatingDetector.IsRunning)
				fakeValue = Decrypt(encrypted, currentCryptoKey);
		}

		private decimal InternalDecrypt()
		{
			// A default-constructed struct has no hiddenValue yet, so it is first turned into an
			// encrypted zero under the current global key.
			if (!inited)
			{
				currentCryptoKey = cryptoKey;
				hiddenValue = InternalEncrypt(0);
				fakeValue = 0;
				inited = true;
			}

			var data = new DecimalLongBytesUnion();

			data.byte1 = hiddenValue[0];
			data.byte2 = hiddenValue[1];
			data.byte3 = hiddenValue[2];
			data.byte4 = hiddenValue[3];
			data.byte5 = hiddenValue[4];
			data.byte6 = hiddenValue[5];
			data.byte7 = hiddenValue[6];
			data.byte8 = hiddenValue[7];
			data.byte9 = hiddenValue[8];
			data.byte10 = hiddenValue[9];
			data.byte11 = hiddenValue[10];
			data.byte12 = hiddenValue[11];
			data.byte13 = hiddenValue[12];
			data.byte14 = hiddenValue[13];
			data.byte15 = hiddenValue[14];
			data.byte16 = hiddenValue[15];

			data.longVal0 ^= currentCryptoKey;
			data.longVal1 ^= currentCryptoKey;

			var decrypted = data.rawValue;

			// Tampering is reported only while the detector runs and fakeValue is nonzero, so a
			// stored zero, or a value set while the detector was off, is never checked.
			if (ObscuredCheatingDetector.IsRunning && fakeValue != 0 && decrypted != fakeValue)
				ObscuredCheatingDetector.Instance.OnCheatingDetected();

			return decrypted;
		}

		public override string ToString()
		{
			return InternalDecrypt().ToString();
		}

		public string ToString(string format)
		{
			return InternalDecrypt().ToString(format);
		}

		public string ToString(IFormatProvider provider)
		{
			return InternalDecrypt().ToString(provider);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return InternalDecrypt().ToString(format, provider);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is ObscuredDecimal))
				return false;

			return Equals((ObscuredDecimal) obj);
		}

		public bool Equals(ObscuredDecimal other)
		{
			// Compares decrypted values, so instances with different keys but the same amount are
			// equal, and their hash codes agree.
			return other.InternalDecrypt().Equals(InternalDecrypt());
		}

		public override int GetHashCode()
		{
			return InternalDecrypt().GetHashCode();
		}

		public static implicit operator ObscuredDecimal(decimal value)
		{
			// The constructor records the global key, and InternalEncrypt with key 0 also uses the
			// global key, so the bytes and currentCryptoKey match.
			var obscured = new ObscuredDecimal(InternalEncrypt(value));
			if (ObscuredCheatingDetector.IsRunning)
				obscured.fakeValue = value;

			return obscured;
		}

		public static implicit operator decimal(ObscuredDecimal value)
		{
			return value.InternalDecrypt();
		}

		public static explicit operator ObscuredDecimal(ObscuredFloat value)
		{
			// The value passes through float, so only about 7 significant digits survive.
			return (decimal)(float)value;
		}

		public static ObscuredDecimal operator ++(ObscuredDecimal input)
		{
			var decrypted = input.InternalDecrypt() + 1m;
			// Encrypt with the instance's own key, not the global one, so that currentCryptoKey
			// still describes hiddenValue.
			input.hiddenValue = InternalEncrypt(decrypted, input.currentCryptoKey);

			if (ObscuredCheatingDetector.IsRunning)
				input.fakeValue = decrypted;

			return input;
		}

		public static ObscuredDecimal operator --(ObscuredDecimal input)
		{
			var decrypted = input.InternalDecrypt() - 1m;
			input.hiddenValue = InternalEncrypt(decrypted, input.currentCryptoKey);

			if (ObscuredCheatingDetector.IsRunning)
				input.fakeValue = decrypted;

			return input;
		}

		/// <summary>
		/// A decimal is 16 bytes, overlaid here by two longs and by 16 single bytes. hiddenValue
		/// keeps the bytes in this in-memory order.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		private struct DecimalLongBytesUnion
		{
			[FieldOffset(0)]
			public decimal rawValue;

			[FieldOffset(0)]
			public long longVal0;

			[FieldOffset(8)]
			public long longVal1;

			[FieldOffset(0)] public byte byte1;
			[FieldOffset(1)] public byte byte2;
			[FieldOffset(2)] public byte byte3;
			[FieldOffset(3)] public byte byte4;
			[FieldOffset(4)] public byte byte5;
			[FieldOffset(5)] public byte byte6;
			[FieldOffset(6)] public byte byte7;
			[FieldOffset(7)] public byte byte8;
			[FieldOffset(8)] public byte byte9;
			[FieldOffset(9)] public byte byte10;
			[FieldOffset(10)] public byte byte11;
			[FieldOffset(11)] public byte byte12;
			[FieldOffset(12)] public byte byte13;
			[FieldOffset(13)] public byte byte14;
			[FieldOffset(14)] public byte byte15;
			[FieldOffset(15)] public byte byte16;
		}
	}
}
