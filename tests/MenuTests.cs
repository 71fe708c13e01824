using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuDrawsItsButtonsAndStartsTheMusicOnce()
	{
		Play.Level();
		Play.Frames(3);
		Assert.Equal(new[] { "Button \"Start\"", "Button \"Options\"", "Button \"Credits\"", "Button \"Controls\"", "Button \"GuruButton\" (10, 582, 128, 128)" }, Host.Drawn.Where(d => d.StartsWith("Button")));
		Assert.Contains("Label \"Citadel of Hope\"", Host.Drawn);
		Assert.Equal(new[] { "Music" }, Host.Sounds);
		Assert.True(Play.Get<AudioSource>("GuiManager").loop);
		Play.Click("GuruButton");
		Assert.Equal("http://studio-site.example", Host.Opened.Last());
	}
}
