using GooglePlayGames;
using UnityEngine;
using Xunit;

public class LaunchTests
{
	// J1: the save is loaded through the cloud when signed in, locally when sign-in is refused.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LaunchLoadsTheSaveAndOpensTheMainMenu(bool signIn)
	{
		Game.Install(signIn);
		Game.Stats[1] = 321;
		CsSaveManager.Instance.SaveCloud();
		PlayerPrefs.Save();

		Game.Launch();

		Assert.Equal("Main Menu", Game.Scene);
		Assert.Equal(signIn, CsSaveManager.Instance.IsConnectedToGoogleServices);
		Assert.True(CsSaveManager.Instance.SaveLoaded);
		Assert.Equal(321, Game.Stats[1]);
		Assert.Equal("321", Game.Find<CsMainMenu>().coinsText.text);
	}
}
