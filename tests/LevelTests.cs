/*
 * Drives the gameplay scene through whole levels. StartLevel loads the menu first so its prefs are
 * seeded, then loads the gameplay scene. Each test then advances time with wait commands or
 * Host.Step and reads the result from active objects, the GamePlayController singleton,
 * PlayerPrefs and the printed log. Printed() is called before an action to clear earlier output,
 * so each exact-string assertion sees only that action's sounds, ads, links and scene loads.
 */
using System.Linq;
using SunCube.Controllers;
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scene 1: level start, briefing, ship segment, controller switching, timer, completion and pause.
public class LevelTests : Play
{
	[Fact]
	public void LevelStartResetsStateAndActivatesTheChosenLevelShipSpawnAndHelicopter ()
	{
		// Leftover kill count, game-over flag and paused time scale are set first; the asserts
		// below only mean something if level start actively resets them.
		Constant.killEnemy = 5;
		Constant.isGameOver = true;
		// 0.0009 is the time scale the level itself sets on pause and on failure (see the pause
		// and timer tests), so this mimics a level left paused.
		Time.timeScale = 0.0009f;
		StartLevel (10, helicopter: 3);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0, Constant.killEnemy);
		// Level 10 is expected to count six enemies; the count comes from the chosen level, not
		// from the kills set above.
		Assert.Equal (6, Constant.TotalEnemy);
		Assert.Equal ("4:59", GamePlayController.Instance.lblTime.text);
		Assert.False (GamePlayController.Instance._next.activeSelf);
		Assert.True (Shown ("Level10"));
		Assert.False (Shown ("Level1"));
		Assert.Equal (1000f, GameObject.Find ("Ship").transform.position.x);
		Assert.True (Shown ("Helicopter3"));
		// The helicopter argument selects exactly one of the helicopter objects; the others must
		// stay inactive.
		Assert.False (Shown ("Helicopter1") || Shown ("Helicopter2"));
	}

	[Theory]
	[InlineData (1)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (6)]
	[InlineData (8)]
	public void BriefingIsTypedWithSoundAndOkBringsBackControlsAndMap (int level)
	{
		StartLevel (level);
		// Before 2.2 s the briefing panel has not yet opened and the gameplay UI is still showing.
		Run ("wait 2.2");
		Assert.True (Shown ("ObjectivePanel"));
		Assert.False (Shown ("GameplayUI"));
		Run ("wait 1.5");
		// Characters typed so far are sampled, then sampled again 0.5 s later: a gain of 4 to 6
		// characters means about ten characters per second.
		int typed = Get<Text> ("ObjectiveText").text.Length;
		Run ("wait 0.5");
		Assert.InRange (Get<Text> ("ObjectiveText").text.Length - typed, 4, 6);
		// OK stays hidden until typing ends, which the extra 10 s is long enough to cover.
		Assert.False (Shown ("OK"));
		Run ("wait 10");
		Assert.True (Shown ("OK"));
		Assert.Contains ("[sound] TextType", Printed ());
		Run ("call GamePlay OKButton");
		Assert.False (Shown ("ObjectivePanel"));
		Assert.True (Shown ("FadeImage"));
		Run ("wait 1");
		Assert.True (Shown ("GameplayUI"));
		// Levels 3 and 8 start in the helicopter, so they bring back the helicopter UI; the other
		// levels bring back the on-foot player UI.
		Assert.True (Shown (level == 3 || level == 8 ? "HeliUI" : "PlayerUI"));
		Assert.Equal (1f, GameObject.Find ("MapFrame").transform.localScale.x);
		// Only level 1 is checked for its second enemy starting to move after OK.
		Assert.True (level != 1 || Get<splineMove> ("Enemy2").onStart);
	}

	[Fact]
	public void LevelFourStartsEveryEnemyMovingAfterOk ()
	{
		StartLevel (4);
		Run ("wait 2.2");
		// Four enemies are gathered once, so the same list is checked before and after OK.
		var enemies = Enumerable.Range (1, 4).Select (i => Get<splineMove> ("Enemy" + i)).ToList ();
		Assert.All (enemies, e => Assert.False (e.onStart));
		Run ("call GamePlay OKButton", "wait 1");
		Assert.All (enemies, e => Assert.True (e.onStart));
	}

	[Theory]
	[InlineData (2, "HeliController", "HeliUI")]
	[InlineData (5, "Player", "PlayerUI")]
	public void ShipStopsAtTheStopPointThenTheLevelMovesOnAndOkShowsTheEnemies (int level, string next, string ui)
	{
		// Levels 2 and 5 open on the ship segment, driven with the car controller, with the
		// minimap following the ship and enemy icons hidden.
		StartLevel (level);
		Run ("wait 0.3");
		Assert.True (Shown ("ShipUI") && Shown ("ShipCamera"));
		Assert.False (Shown ("Player"));
		Assert.True (Get<RCC_CarControllerV3> ("Ship").canControl);
		Assert.Same (GameObject.Find ("Ship"), Get<bl_MiniMap> ("MiniMap").m_Target);
		Assert.False (Get<bl_MiniMapItem> ("Enemy1").IconShown);
		// At the stop point the ship loses control and becomes kinematic, so it stays where it
		// stopped while the level hands over to the next controller.
		Run ("trigger StopPoint Ship");
		Assert.False (Get<RCC_CarControllerV3> ("Ship").canControl);
		Assert.True (Get<Rigidbody> ("Ship").isKinematic);
		Assert.False (Shown ("Beam"));
		Run ("wait 2");
		Assert.True (Shown (next));
		Assert.False (Shown ("ShipUI"));
		// The briefing opens only after the hand-over, 4.5 s after the stop point in total.
		Run ("wait 2.5");
		Assert.True (Shown ("ObjectivePanel"));
		Run ("call GamePlay OKButton");
		Assert.True (Get<bl_MiniMapItem> ("Enemy1").IconShown);
		Assert.True (Shown (ui));
		Assert.True (level != 2 || Get<UIGameController> ("HeliUI").Weapon == 0);
		// Switching back to the ship restores its control and physics, reversing what the stop
		// point did.
		Run ("call ControllerSwitch _ShipController");
		Assert.True (Shown ("ShipUI") && Get<RCC_CarControllerV3> ("Ship").canControl);
		Assert.False (Get<Rigidbody> ("Ship").isKinematic);
	}

	[Fact]
	public void DoorShowsInItsTriggerAndItsButtonBoardsTheHelicopterWithTheGuideOnce ()
	{
		StartLevel (1);
		// The door button shows only while the captain is inside the door trigger; leaving the
		// trigger hides it again.
		Run ("wait 0.2", "trigger DoorTrigger PlayerCaptan");
		Assert.True (Shown ("DoorButton"));
		Run ("leave DoorTrigger PlayerCaptan");
		Assert.False (Shown ("DoorButton"));
		Run ("trigger DoorTrigger PlayerCaptan", "call ControllerSwitch OnDoorButtonClick");
		Assert.True (Shown ("HeliController") && Shown ("HeliCamera") && Shown ("HeliUI"));
		Assert.False (Shown ("Player") || Shown ("PlayerUI") || Shown ("DoorButton") || Shown ("Teleporter"));
		Assert.True (Shown ("UserGuide"));
		var helicopter = Get<UIGameController> ("HeliUI");
		// The user guide changes the helicopter's weapon between 1.9 s and 2.1 s after boarding,
		// from 0 to 3.
		Run ("wait 1.9");
		Assert.Equal (0, helicopter.Weapon);
		Run ("wait 0.2");
		Assert.Equal (3, helicopter.Weapon);
		Run ("call ControllerSwitch _OnCancleGuide");
		Assert.False (Shown ("UserGuide"));

		// Reloading the level in the same install and boarding again shows no guide, so the guide
		// appears once.
		Load (1);
		Run ("wait 0.2", "trigger DoorTrigger PlayerCaptan", "call ControllerSwitch OnDoorButtonClick");
		Assert.True (Shown ("HeliUI"));
		Assert.False (Shown ("UserGuide"));
	}

	[Fact]
	public void TimerCountsDownAndAtZeroTheFailPanelShowsWithAnAdAndTimeStops ()
	{
		StartLevel (1);
		// After 1.1 s the clock reads 4:58. A further 297 s still leaves the fail panel hidden,
		// and one more second reaches 0:0.
		Run ("wait 1.1");
		Assert.Equal ("4:58", GamePlayController.Instance.lblTime.text);
		Host.Step (297);
		Assert.False (Shown ("FailPanel"));
		Printed ();
		Host.Step (1);
		Assert.True (Shown ("FailPanel"));
		Assert.Equal ("0:0", GamePlayController.Instance.lblTime.text);
		// Failure shows exactly one interstitial, and the level leaves the time scale at the
		// paused value.
		Assert.Equal ("[ad] Unity Ads shows an interstitial\n", Printed ());
		Assert.Equal (0.0009f, Time.timeScale);
		Assert.False (Shown ("Helicopter"));
	}

	[Fact]
	public void KillingEveryEnemyShowsTheRateDialogAndLaterCompletesAndUnlocksTheNextLevel ()
	{
		StartLevel (1);
		// The first kill is followed by 297.2 s of play. The second kill at 298.5 s lands before
		// the 299.1 s at which the timer test fails.
		Run ("wait 0.2", "trigger DoorTrigger PlayerCaptan", "call ControllerSwitch OnDoorButtonClick", "kill", "wait 3");
		Assert.True (Shown ("HeliUI"));
		Host.Step (294);
		Run ("kill", "wait 1.3");
		Assert.False (Shown ("HeliUI"));
		// By now 301.5 s have passed, so a hidden fail panel shows that completion stopped the
		// timer.
		Run ("wait 3");
		Assert.True (Shown ("RateDialog"));
		Assert.False (Shown ("FailPanel"));
		Printed ();
		Run ("call RateDialog Later");
		// Choosing Later plays the completion sound, shows one ad and clicks, in that order.
		Assert.Equal ("[sound] LevelComplete\n[ad] Unity Ads shows an interstitial\n[sound] ButtonClick\n", Printed ());
		Assert.True (Shown ("CompletePanel"));
		Assert.False (Shown ("RateDialog"));
		// Completing level 1 records 2 as the completed level, replacing the 1 that StartLevel
		// stored.
		Assert.Equal (2, PlayerPrefs.GetInt (Constant._LevelCompleted));

		Run ("call GamePlay NextLevel", "wait 0.1");
		// NextLevel goes back to the menu scene, opens the level selection and advances the
		// current level to 2.
		Assert.Equal (0, Scene);
		Assert.True (Shown ("LevelPanel"));
		Assert.Equal (2, PlayerPrefs.GetInt (Constant._CurrentLevel));
	}

	[Theory]
	[InlineData ("Rate")]
	[InlineData ("Never")]
	public void RateAndNeverCompleteTheLevelAndTheDialogNeverComesBack (string choice)
	{
		StartLevel (1);
		Printed ();
		// Level 1 is completed by two kills; the rate dialog is up within the 4.5 s wait.
		Run ("kill", "kill", "wait 4.5", "call RateDialog " + choice, "wait 0.6");
		Assert.True (Shown ("CompletePanel"));
		// Both Rate and Never store "yes"; only Rate opens the rate link.
		Assert.Equal ("yes", PlayerPrefs.GetString ("RateUs"));
		Assert.Equal (choice == "Rate", Printed ().Contains ("[url] " + UserPreferences.rateUsLink));
		Load (1);
		Run ("kill", "kill", "wait 4.5");
		Assert.False (Shown ("RateDialog"));
		Assert.True (Shown ("CompletePanel"));
	}

	[Fact]
	public void PauseStopsPlayResumeUndoesItAndRestartOrMainMenuShowOneAdAPause ()
	{
		StartLevel (1);
		Run ("wait 0.2");
		Printed ();
		Run ("call GamePlay OnPause");
		Assert.Contains ("[ad] StartApp shows an interstitial", Printed ());
		Assert.True (Shown ("PausePanel"));
		Assert.Equal (0f, AudioManager._Instance.adSource[1].volume);
		Assert.Equal (0.0009f, Time.timeScale);
		Assert.False (Shown ("Helicopter"));
		Run ("call GamePlay OnResume");
		Assert.False (Shown ("PausePanel"));
		Assert.Equal (1f, AudioManager._Instance.adSource[1].volume);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Shown ("Helicopter"));

		Run ("call GamePlay OnPause");
		Printed ();
		Run ("call GamePlay OnRestart");
		// Logs from the reloaded level start are cut off so only the restart's click, ad and scene
		// load are compared.
		Assert.Equal ("[sound] ButtonClick\n[ad] Chartboost shows an interstitial at Home Screen\n[scene] Level1\n", Printed ().Split ("[log] Total")[0]);
		Run ("call GamePlay MainMenu");
		// Main menu chosen after a restart in the same session shows no ad.
		Assert.DoesNotContain ("[ad]", Printed ().Split ("[scene]")[0]);
		Assert.Equal (0, Scene);

		StartLevel (1);
		Run ("call GamePlay OnPause");
		Printed ();
		Run ("call GamePlay MainMenu");
		// In a new level, pausing and choosing main menu does show an ad, so each pause allows one
		// ad between Restart and MainMenu.
		Assert.StartsWith ("[sound] ButtonClick\n[ad] Unity Ads shows an interstitial\n[scene] MainMenu\n", Printed ());
	}
}
