using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void HelpPausesTheFightAndClosingItResumes()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Game.Click("Button_Help");
		string lTimer = Game.Get<GUIText>("Text_Timer").text;
		Vector3 lWolf = Fighters.opponent.position;
		Host.Step(180);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(lTimer, Game.Get<GUIText>("Text_Timer").text);
		Assert.Equal(lWolf, Fighters.opponent.position);
		Game.Click("B_Close");
		Host.Step(180);
		Assert.NotEqual(lTimer, Game.Get<GUIText>("Text_Timer").text);
		
		Game.Click("Button_Close");
		Game.Click("B_No");
		Assert.Equal(1, Time.timeScale);
		Game.Click("Button_Close");
		Game.Click("B_Yes");
		Host.Step(2);
		Assert.Equal("ChooseYourModeScene", Host.sceneName);
	}
	
	[Fact]
	public void TheMuteButtonTogglesTheSound()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		Game.Click("Button_Mute");
		Assert.True(Globals.ISMUTED);
		Assert.Equal(0, AudioListener.volume);
		Game.Click("Button_Mute");
		Assert.Equal(1, AudioListener.volume);
	}
}
