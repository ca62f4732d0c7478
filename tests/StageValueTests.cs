// The game's protected decimal (src/CodeStage/AntiCheat/ObscuredTypes/ObscuredDecimal.cs).
using System.Reflection;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class StageValueTests : Play
{
	const long Key = 209208L;

	/// <summary>
	/// Restores the shared static key to Key after each test, since two of the tests change it to
	/// 99 or 6 and later tests would otherwise start from that key.
	/// </summary>
	public override void Dispose() { ObscuredDecimal.SetNewCryptoKey(Key); base.Dispose(); }

	// Flips one hidden byte, as a memory editor would.
	static void Tamper(ObscuredDecimal d)
	{
		// Reads the private hiddenValue byte array through reflection, so the test can alter the
		// stored form without going through any of the type's setters.
		byte[] hidden = (byte[])typeof(ObscuredDecimal).GetField("hiddenValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
		// XOR with 1 flips only the lowest bit of byte 8, a one-bit change to the stored value.
		hidden[8] ^= 1;
	}

	[Fact]
	public void A_protected_decimal_hides_its_value_and_gives_it_back()
	{
		ObscuredDecimal d = 12.5m;
		Assert.Equal(12.5m, (decimal)d);
		Assert.Equal("12.5", d.ToString());
		decimal hidden = ObscuredDecimal.Encrypt(12.5m, 77);
		// GetBits compares the raw integers, proving the encrypted form differs from 12.5 itself
		// and not only in how it prints.
		Assert.NotEqual(decimal.GetBits(12.5m), decimal.GetBits(hidden));
		Assert.Equal(12.5m, ObscuredDecimal.Decrypt(hidden, 77));
		Assert.Equal(12.5m, ObscuredDecimal.Decrypt(ObscuredDecimal.Encrypt(12.5m)));
		ObscuredDecimal copy = 0m;
		ObscuredDecimal.SetNewCryptoKey(99);
		// Re-encrypts d under the new static key 99, which the next line confirms by decrypting
		// with 99 directly.
		d.ApplyNewCryptoKey();
		Assert.Equal(12.5m, ObscuredDecimal.Decrypt(d.GetEncrypted(), 99));
		// Fixing the seed makes RandomizeCryptoKey choose the same key on every run.
		UnityEngine.Random.seed = 4242;
		d.RandomizeCryptoKey();
		Assert.Equal(12.5m, (decimal)d);
		copy.SetEncrypted(d.GetEncrypted());
		Assert.Equal(12.5m, (decimal)copy);
		// Two steps up and one down: 12.5 becomes 13.5, then 14.5, then 13.5.
		copy++;
		copy++;
		copy--;
		Assert.Equal(13.5m, (decimal)copy);
		Assert.Equal((ObscuredDecimal)13.5m, copy);
		Assert.Equal(((ObscuredDecimal)13.5m).GetHashCode(), copy.GetHashCode());
		Assert.False(copy.Equals(d));
		Assert.Equal(1.5m, (decimal)(ObscuredDecimal)(ObscuredFloat)1.5f);
	}

	[Fact]
	public void The_running_detector_reports_a_changed_hidden_value()
	{
		ObscuredCheatingDetector.StartDetection();
		ObscuredDecimal d = 7m;
		Assert.Equal(7m, (decimal)d);
		Tamper(d);
		Assert.NotEqual(7m, (decimal)d);
		// The read on the line above is where tampering is expected to surface, so exactly one
		// detection is counted.
		Assert.Equal(1, ObscuredCheatingDetector.Instance.Detections);
	}

	// Each way the game changes a value or its key must keep the value, and raise no detection.
	[Fact]
	public void Rekeying_and_stepping_keep_the_value_without_false_detections()
	{
		ObscuredCheatingDetector.StartDetection();
		ObscuredDecimal d = 1m;
		ObscuredDecimal.SetNewCryptoKey(5);
		d++;
		Assert.Equal(2m, ObscuredDecimal.Decrypt(d.GetEncrypted(), 5));
		ObscuredDecimal.SetNewCryptoKey(6);
		d.ApplyNewCryptoKey();
		d.RandomizeCryptoKey();
		d--;
		Assert.Equal(1m, (decimal)d);
		ObscuredDecimal other = 5m;
		other.SetEncrypted(d.GetEncrypted());
		Assert.Equal(d, other);
		// A default value was never encrypted, yet must read as 0 and count as no detection.
		ObscuredDecimal unset = default(ObscuredDecimal);
		Assert.Equal(0m, (decimal)unset);
		Assert.Equal(0, ObscuredCheatingDetector.Instance.Detections);
	}
}
