/*
 * Drives the menu scene: first-run seeding of PlayerPrefs, the main menu buttons and Escape key,
 * then the helicopter and level panels. Each step goes through commands that call panel methods,
 * and each result is read back from active objects, button interactivity, PlayerPrefs and the
 * printed log. The last test follows Next on the level panel through the loading bar into the
 * gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scene 0: first run, the main menu, the helicopter and the level selection.
public class MenuTests : Play
{
	[Fact]
	public void FirstRunSeedsMissingPrefsKeepsOthersAndNextLevelReturnsToTheLevelSelection ()
	{
		// An existing completed-level value is stored first to show that seeding keeps existing
		// keys and fills in only the missing ones.
		PlayerPrefs.SetInt (Constant._LevelCompleted, 4);
		Load (0);
		Assert.Equal (500f, PlayerPrefs.GetFloat (Constant._Cash));
		Assert.Equal (1, PlayerPrefs.GetInt (Constant._CurrentLevel));
		Assert.Equal (4, PlayerPrefs.GetInt (Constant._LevelCompleted));
		Assert.True (PlayerPrefs.HasKey (Constant._Weapon4) && PlayerPrefs.HasKey (Constant._Weapon5) && PlayerPrefs.HasKey ("tutorial"));
		// The default of 9 makes the sum zero only if all three keys were seeded as 0.
		Assert.Equal (0, PlayerPrefs.GetInt (Constant._Weapon4, 9) + PlayerPrefs.GetInt (Constant._Weapon5, 9) + PlayerPrefs.GetInt ("tutorial", 9));
		Assert.Equal ("no", PlayerPrefs.GetString ("RateUs"));
		Assert.True (Shown ("MainMenu"));
		Assert.False (Shown ("LevelPanel"));

		// The flag is consumed on load: the menu opens straight to the level selection and clears
		// the flag.
		Constant.isMoveToLevelSelection = true;
		Load (0);
		Assert.True (Shown ("LevelPanel"));
		Assert.False (Shown ("MainMenu"));
		Assert.False (Constant.isMoveToLevelSelection);
	}

	[Fact]
	public void PlayFadesShowsAStartappAdAndOpensTheHelicopterPanel ()
	{
		Load (0);
		Printed ();
		Run ("call MainMenu _OnButtonPress Play");
		Assert.StartsWith ("[sound] ButtonClick\n[ad] StartApp shows an interstitial\n", Printed ());
		Assert.True (Shown ("FadeImage"));
		Assert.True (Shown ("HelicopterPanel"));
		Assert.False (Shown ("MainMenu"));
	}

	[Fact]
	public void LinksFreeCoinsAndTheExitDialogOpenedOnceByEscape ()
	{
		Load (0);
		Printed ();
		// More and Rate each click and open a link. FreeCoins clicks and shows a Chartboost ad.
		// The second Escape opens no second dialog.
		Run ("call MainMenu _OnButtonPress More", "call MainMenu _OnButtonPress Rate", "call MainMenu _OnButtonPress FreeCoins", "key Escape", "key Escape");
		Assert.Equal ("[sound] ButtonClick\n[url] " + UserPreferences.moreAppsLink + "\n[sound] ButtonClick\n[url] " + UserPreferences.rateUsLink
			+ "\n[sound] ButtonClick\n[ad] Chartboost shows an interstitial at Home Screen\n", Printed ());
		Assert.True (Shown ("ExitDialog"));
		Run ("call MainMenu _OnButtonPress No");
		Assert.False (Shown ("ExitDialog"));
		// No closes the dialog without quitting; a fresh Escape followed by Yes quits.
		Assert.False (Host.HasQuit);
		Run ("key Escape", "call MainMenu _OnButtonPress Yes");
		Assert.True (Host.HasQuit);
	}

	[Fact]
	public void HelicoptersTwoAndThreeUnlockThroughARewardedAdAndThePanelReopensOnTheLastChosen ()
	{
		Load (0);
		Run ("call MainMenu _OnButtonPress Play");
		Assert.True (Shown ("Helicopter1"));
		Assert.False (Shown ("Lock1") || Shown ("Buy1"));
		// Helicopter 3 starts locked with its buy button shown, and Next is disabled while a
		// locked one is chosen.
		Run ("call HelicopterPanel OnClickWeapon 3");
		Assert.True (Shown ("Lock3") && Shown ("Buy3"));
		Assert.False (Get<Button> ("HelicopterNext").interactable);
		// BuyHelli2 unlocks the _h3 key and BuyHelli1 the _h2 key, so each buy method's number is
		// one less than the helicopter it unlocks.
		Run ("call HelicopterPanel BuyHelli2");
		Assert.Equal (1, PlayerPrefs.GetInt (Constant._h3));
		Run ("call HelicopterPanel OnClickWeapon 2", "call HelicopterPanel BuyHelli1");
		Assert.Equal (1, PlayerPrefs.GetInt (Constant._h2));
		Assert.Equal (2, PlayerPrefs.GetInt (Constant._Helliopter));
		Assert.False (Shown ("Lock2"));
		Assert.True (Get<Button> ("HelicopterNext").interactable);

		Run ("call HelicopterPanel BackButton");
		Assert.True (Shown ("MainMenu"));
		// Reopening the panel selects the last helicopter chosen, 2, instead of helicopter 1.
		Run ("call MainMenu _OnButtonPress Play");
		Assert.True (Shown ("Helicopter2"));
		Assert.False (Shown ("Helicopter1"));
		Run ("call HelicopterPanel NextButton");
		Assert.True (Shown ("LevelPanel"));
		Assert.False (Shown ("HelicopterPanel"));
	}

	[Fact]
	public void UnlockedLevelsAreSelectableAndNextLetsTheGameplaySceneInAtSixtyPercent ()
	{
		// With two levels completed, levels 1 and 2 are unlocked and level 3 shows its lock.
		PlayerPrefs.SetInt (Constant._LevelCompleted, 2);
		Load (0);
		Run ("call MainMenu _OnButtonPress Play", "call HelicopterPanel NextButton");
		Assert.False (Shown ("LevelLock1") || Shown ("LevelLock2"));
		Assert.True (Shown ("LevelLock3"));
		// Choosing a locked level disables Next; choosing an unlocked one enables it, highlights
		// it and stores it as current.
		Run ("call LevelPanel OnClickLevel 3");
		Assert.False (Get<Button> ("LevelNext").interactable);
		Run ("call LevelPanel OnClickLevel 2");
		Assert.True (Get<Button> ("LevelNext").interactable);
		Assert.True (Shown ("Highlight2"));
		Assert.Equal (2, PlayerPrefs.GetInt (Constant._CurrentLevel));

		Run ("call LevelPanel BackButton");
		Assert.True (Shown ("HelicopterPanel"));
		Run ("call HelicopterPanel NextButton");
		Printed ();
		Run ("call LevelPanel NextButton");
		Assert.StartsWith ("[sound] ButtonClick\n[ad] AdMob shows an interstitial\n", Printed ());
		Run ("wait 3.5");
		// After 3.5 s the bar is at 0.4 and the menu scene is still active; 2 s later the gameplay
		// scene has taken over on level 2.
		Assert.Equal (0.4f, Get<Image> ("ProgressBar").fillAmount, 3);
		Assert.Equal (0, Scene);
		Run ("wait 2");
		Assert.Equal (1, Scene);
		Assert.Equal (2, Constant.CurrentLevelNo);
	}
}
