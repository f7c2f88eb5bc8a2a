using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void M1_OpeningTheMenuStartsTheAdsAndShowsCoinsLocksAndVolume()
	{
		Saved("Level2=1", "money=300");
		Open("MainMenu");
		Assert.Contains("load: scene 0 MainMenu", Printed);
		Assert.Contains("ad: admob banner defaultBanner shown (Banner, TOP_LEFT)", Printed);
		Assert.False(Shown("lock2"));
		Assert.True(Shown("lock3"));
		Assert.Equal("300", Text("Money"));
		Assert.Equal(1f, Object("volume").GetComponent<UnityEngine.UI.Slider>().value);
		Assert.False(Shown("LevelSUI"));
	}
}
