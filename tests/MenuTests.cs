/*
 * Walks the menu flow: loading, the main menu with its panels, ads, links and exit dialog, the
 * sound and music toggles kept across a reload, the weapons carousel with buying and equipping,
 * and level selection with locks, path fill and sliding pages. Each fact starts from Play.Reset
 * and a scene load, clicks buttons by object name, and reads active states, labels, PlayerPrefs
 * and the printed output.
 */
using UnityEngine;
using Xunit;

/// <summary>The start, the main menu and its panels, and the level selection.</summary>
public class MenuTests
{
	[Fact]
	public void LoadingSceneOpensMenuThenGameplay()
	{
		Play.Reset();
		Play.Load(Scenes.Loading);
		Assert.Equal(Scenes.Menu, Application.loadedLevel);
		Assert.True(levelLoadingScc.isMenuShown);
		// The first load of Loading opens the menu and sets isMenuShown; a second load of Loading
		// goes straight to gameplay.
		Play.Load(Scenes.Loading);
		Assert.Equal(Scenes.Gameplay, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuPanelsLinksAndAds()
	{
		Play.Reset();
		Play.Load(Scenes.Menu);
		Assert.True(AdMob.bannerCreated);
		Assert.False(AdMob.bannerHidden);
		// The interstitial is printed within 1.1 s of the menu load.
		Play.Wait(1.1f);
		Assert.Contains("Interstitial ad shown", Play.Out.ToString());

		Play.Click("btnOption");
		Assert.True(Play.Active("SettingPanel"));
		Assert.False(Play.Active("MainMenuPanel"));
		Play.Click("btnBack");
		Assert.True(Play.Active("MainMenuPanel"));
		Assert.False(Play.Active("SettingPanel"));

		Play.Click("btnStore");
		Assert.True(Play.Active("DiamondPanel"));
		Play.Click("btnCoins");
		Assert.True(Play.Active("CoinsPanel"));
		Assert.False(Play.Active("DiamondPanel"));
		Play.Click("btnBackDiamond");
		Assert.False(Play.Active("StoreCommonPanel"));
		Assert.True(Play.Active("MainMenuPanel"));

		Play.Click("btnExit");
		Assert.True(Play.Active("ExitDialogPanel"));
		Play.Click("btnNo");
		Assert.True(Play.Active("MainMenuPanel"));
		// Escape from the main menu opens the same exit dialog as btnExit and also shows a video
		// ad.
		Play.Key(KeyCode.Escape);
		Assert.True(Play.Active("ExitDialogPanel"));
		Assert.Contains("Video ad shown", Play.Out.ToString());
		Play.Click("btnYes");
		// Engine.quit records the quit request, and the fact then carries on and closes the dialog
		// with btnNo.
		Assert.True(Engine.quit);
		Play.Click("btnNo");

		Play.Click("btnRate");
		Play.Click("btnMore");
		Play.Click("btnMail");
		string printed = Play.Out.ToString();
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=", printed);
		Assert.Contains("Open URL: https://play.google.com/store/apps/dev?id=", printed);
		Assert.Contains("mailto:games@studio.example?subject=send%20us%20Hidden%20Text%20to%20achieve%20Ipod&body=Hi", printed);

		Play.Click("btnPlay");
		Assert.Equal(Scenes.LevelSelection, Application.loadedLevel);
		Assert.True(AdMob.bannerHidden);
	}

	[Fact]
	public void SoundAndMusicChoicesHold()
	{
		Play.Reset();
		Play.Load(Scenes.Menu);
		AudioSource source = Play.Find("MenuHandler").GetComponent<AudioSource>();
		// The menu music is playing as soon as the menu loads.
		Assert.True(source.isPlaying);
		Play.Click("btnOption");
		Play.Click("soundOn");
		Play.Click("musicOn");
		Assert.True(Play.Active("soundOf") && !Play.Active("soundOn"));
		Assert.True(Play.Active("musicOf") && !Play.Active("musicOn"));
		Assert.False(source.isPlaying);
		// With sound off, the back button must add no clip to source.played.
		int sounds = source.played.Count;
		Play.Click("btnBack");
		Assert.Equal(sounds, source.played.Count);

		// After a reload, both toggles are still off and the music is silent, so the choices
		// persist.
		Play.Load(Scenes.Menu);
		source = Play.Find("MenuHandler").GetComponent<AudioSource>();
		Assert.False(source.isPlaying);
		Play.Click("btnOption");
		Assert.True(Play.Active("soundOf") && Play.Active("musicOf"));
		Play.Click("soundOf");
		Play.Click("musicOf");
		Assert.True(Play.Active("soundOn") && Play.Active("musicOn"));
		Assert.True(source.isPlaying);
		// Turning sound back on stores 1 under Sound.
		Assert.Equal(1, PlayerPrefs.GetInt("Sound", 0));
		Play.Click("btnBack");
		// With sound on again, the back button plays buttonClick.
		Assert.Contains(source.played, c => c.name == "buttonClick");
	}

	[Fact]
	public void WeaponsPanelBrowsesBuysAndEquips()
	{
		Play.Reset();
		Play.Load(Scenes.Menu);
		Play.Click("btnWeapons");
		// Opening the weapons panel disables CameraSmoothiness, and the first gun is shown after
		// 1.5 s.
		Assert.False(Play.Find("MovingCamera").GetComponent<CameraSmoothiness>().enabled);
		Play.Wait(1.5f);
		Assert.True(Play.Active(Scenes.GunNames[0]));
		for (int gun = 1; gun <= 3; gun++)
		{
			// Each right click leaves the next gun hidden at first; 1.7 s later it shows and the
			// previous one is gone.
			Play.Click("btnRight");
			Assert.False(Play.Active(Scenes.GunNames[gun]));
			Play.Wait(1.7f);
			Assert.True(Play.Active(Scenes.GunNames[gun]));
			Assert.False(Play.Active(Scenes.GunNames[gun - 1]));
		}
		// At the last gun, index 3, btnRight hides, and an unbought gun offers Buy but not Equip.
		Assert.False(Play.Active("btnRight"));
		Assert.True(Play.Active("btnBuy") && !Play.Active("btnEquip"));
		Play.Click("btnBuy");
		// Buying stores 1 under the gun's name followed by Available.
		Assert.Equal(1, PlayerPrefs.GetInt(Scenes.GunNames[3] + "Available", 0));

		Play.Click("btnLeft");
		// The price of gun 2 shows at once, before the 1.7 s switch completes.
		Assert.Equal("32000", Play.Find("priceLabel").GetComponent<UILabel>().text);
		Assert.True(Play.Active("btnRight"));
		Play.Wait(1.7f);
		Play.Click("btnBuy");
		Assert.Equal(1, PlayerPrefs.GetInt(Scenes.GunNames[2] + "Available", 0));
		Play.Click("btnLeft");
		Assert.Equal("15000", Play.Find("priceLabel").GetComponent<UILabel>().text);
		Play.Wait(1.7f);
		Play.Click("btnLeft");
		Play.Wait(1.7f);
		Assert.True(Play.Active(Scenes.GunNames[0]));
		// At gun 0 neither Left nor Buy shows, and Equip gives the Gun Selected warning.
		Assert.False(Play.Active("btnLeft") || Play.Active("btnBuy"));
		Play.Click("btnEquip");
		Assert.Equal("Gun Selected", Play.Find("WarningLabel").GetComponent<UILabel>().text);

		Play.Click("btnBackWeapon");
		Assert.True(Play.Active("MainMenuPanel"));
		// Going back restores the main menu and re-enables CameraSmoothiness.
		Assert.True(Play.Find("MovingCamera").GetComponent<CameraSmoothiness>().enabled);
	}

	[Fact]
	public void LevelSelectionLocksChoosesAndSlides()
	{
		Play.Reset();
		PlayerPrefs.SetInt("NoOfLevelsCleared", 2);
		PlayerPrefs.SetInt("TotalCoins", 1234);
		Play.Load(Scenes.LevelSelection);
		// Two cleared levels leave levels 1 to 3 unlocked and level 4 locked.
		Assert.False(Play.Active("Lock1") || Play.Active("Lock2") || Play.Active("Lock3"));
		Assert.True(Play.Active("Lock4"));
		Assert.Equal("1234", Play.Find("CoinsLabel").GetComponent<UILabel>().text);

		Play.Click("4");
		Assert.Equal(Scenes.LevelSelection, Application.loadedLevel);
		// Clicking the locked level 4 keeps the selection scene and prints a message.
		Assert.Contains("this round is locked", Play.Out.ToString());

		Play.Wait(2);
		// Within 2 s, the path sprite is at least half filled and PathEnd is shown.
		Assert.True(Play.Find("Path").GetComponent<UISprite>().fillAmount >= 0.5f);
		Assert.True(Play.Active("PathEnd"));

		Transform panel = Play.Find("LevelPanel").transform;
		Assert.False(Play.Active("btnLeftArrow"));
		Play.Click("btnRightArrow");
		// 12.5 s lets the panel slide right to x below -1.4, and the left arrow slides it back to
		// x above -0.02.
		Play.Wait(12.5f);
		Assert.True(panel.position.x < -1.4f);
		Assert.True(Play.Active("btnLeftArrow"));
		Play.Click("btnLeftArrow");
		Play.Wait(12.5f);
		Assert.True(panel.position.x > -0.02f);
		Assert.True(Play.Active("btnRightArrow"));

		Play.Key(KeyCode.Escape);
		// Escape from level selection returns to the menu.
		Assert.Equal(Scenes.Menu, Application.loadedLevel);

		Play.Load(Scenes.LevelSelection);
		Play.Find("LevelHandler").GetComponent<SelectionHandler>().clickLevel(Play.Find("2"));
		// clickLevel is called directly and Play.Settle runs before the asserts; the Click on
		// level 3 below reaches the same result.
		Play.Settle();
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel", 0));
		Assert.Equal(Scenes.Gameplay, Application.loadedLevel);

		Play.Load(Scenes.LevelSelection);
		Play.Click("3");
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel", 0));
		Assert.Equal(Scenes.Gameplay, Application.loadedLevel);
	}
}
