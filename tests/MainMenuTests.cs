/*
 * Clicks through the main menu scene: solo and multiplayer open the board with the matching
 * multiplayer flag, the options page changes the language and turns sounds and animations off, and
 * return and quit act. A pressed 3D button sinks and later comes back. The constructor waits two
 * seconds after loading before any test clicks.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	MainMenuController menu;

	public MainMenuTests()
	{
		Application.quitRequested = false;
		Scenes.Load("menu");
		menu = GameObject.Find("MainMenu").GetComponent<MainMenuController>();
		Player.Wait(2);
	}

	void OpenOptions()
	{
		// This is the options button on the main page; the tests wait 1.5 s after it before
		// clicking on the options page.
		Player.Click(880, 440);
		Player.Wait(1.5f);
	}

	[Fact]
	public void SoloLoadsTheBoardForOnePlayer()
	{
		// The flag is first set to the opposite value, so the assertion shows that the click
		// itself wrote it.
		MainMenuController.multiplayer = true;
		Player.Click(880, 300);
		Assert.False(MainMenuController.multiplayer);
		Assert.NotNull(GameObject.Find("GameBoard"));
	}

	[Fact]
	public void MultiplayerLoadsTheBoardForSeveralPlayers()
	{
		MainMenuController.multiplayer = false;
		Player.Click(880, 370);
		Assert.True(MainMenuController.multiplayer);
		Assert.NotNull(GameObject.Find("GameBoard"));
	}

	[Fact]
	public void NextLanguageOnTheOptionsPageShowsFrenchTexts()
	{
		OpenOptions();
		Player.Click(950, 440);
		// A frame is run so the labels in the new language are drawn before GUI.drawn is searched.
		Engine.Frame();
		Assert.Equal("French", menu.LocalizedText.lang);
		Assert.Contains("Button \"Retour\" (790,490,175,55)", GUI.drawn);
	}

	[Fact]
	public void ReturnLeavesTheMainMenuShowing()
	{
		OpenOptions();
		Player.Click(850, 510);
		Player.Wait(2);
		Assert.Equal(1, menu.state);
		Assert.Contains("Button \"Solo game\" (800,280,175,55)", GUI.drawn);
	}

	[Fact]
	public void QuitQuits()
	{
		Player.Click(880, 510);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SoundsAndAnimationsOffTakeEffect()
	{
		OpenOptions();
		Player.Click(950, 370);
		Player.Click(950, 300);
		string log = ShopTests.Log(() =>
		{
			Player.Click(850, 510);
			Engine.Frame();
		});
		// With sounds off the return click plays nothing, and with animations off the main buttons
		// are drawn after one frame, without the two-second wait the return test needs.
		Assert.DoesNotContain("PlayOneShot", log);
		Assert.Contains("Button \"Solo game\" (800,280,175,55)", GUI.drawn);
	}

	[Fact]
	public void PressedButtonSinksThenComesBackAfterTheDelay()
	{
		Transform button = GameObject.Find("onePlayerButton").transform;
		Player.Click(200, 500);
		Assert.Equal(-0.5f, button.position.y);
		// The button is still sunk 1.3 s after the click and back up by 2.5 s.
		Player.Wait(1.3f);
		Assert.Equal(-0.5f, button.position.y);
		Player.Wait(1.2f);
		Assert.Equal(0f, button.position.y);
	}
}
