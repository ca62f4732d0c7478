/// <summary>
/// Groups four public fields per item: type, num, beffect and die_cho. The type has no behaviour of
/// its own.
/// </summary>
public class item_information
{
	public struct item_i
	{
		public string type;

		public int num;

		public bool beffect;

		public string die_cho;
	}
}
