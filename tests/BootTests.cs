using UnityEngine;
using Xunit;

public class BootTests : Play
{
	[Fact]
	public void Opening_leads_through_loading_to_the_menu()
	{
		Load("opening");
		Tap("opening", "next_s");
		Assert.Equal("loading", Engine.Scene);
		Frames(10);
		Assert.Equal("game_main", Engine.Scene);
	}
}
