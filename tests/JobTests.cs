/*
 * Plays the game from a fresh save through Tap and Answer, then checks the Describe text, the
 * console lines counted by Count and the values BaseSave reads back. Restart saves PlayerPrefs and
 * reloads them from the file, so a test can cross a relaunch.
 */
using Xunit;

/// <summary>One test for each job of the game, played from the start with taps.</summary>
public class JobTests : GameTest
{
  [Fact]
  public void FirstLaunchPlaysTheIntroAndLaterLaunchesOpenTheStartMenuWithTheBanner()
  {
    // On a first launch the intro is the first section, with its 9x16 layout at the default
    // 1080x1920 screen and no banner yet.
    var intro = Launch();
    Assert.StartsWith("== Intro", intro);
    Assert.Contains("<Intro 9x16>", intro);
    Assert.Contains("Every hero needs a sword.", intro);
    Assert.Contains("Forge yours.", intro);
    Assert.Contains("Each answer forges your sword.", intro);
    Assert.Contains("[Continue] Continue", intro);
    Assert.Equal(0, Count("Banner ad shown"));

    // With the intro marked played, the relaunch must open the start menu and show one banner.
    BaseSave.SetIntroStatePlayed();
    var menu = Restart();
    Assert.StartsWith("== StartMenu", menu);
    Assert.Contains("<Logo en>", menu);
    // Count reads all output since the test began, so 1 also proves that the first launch showed
    // none.
    Assert.Equal(1, Count("Banner ad shown"));
  }

  [Fact]
  public void ContinueLeavesTheIntroForTheStartMenuForGood()
  {
    Launch();
    var menu = Tap("Continue");
    Assert.StartsWith("== StartMenu", menu);
    // No run has started yet, so Resume must not be listed.
    Assert.DoesNotContain("[Resume]", menu);
    Assert.Equal(1, Count("Banner ad shown"));
    // The intro must not come back after a relaunch.
    Assert.StartsWith("== StartMenu", Restart());
  }

  [Fact]
  public void StartBeginsARunAtOnceOrBehindTheConfirmPopupWhileOneIsInProgress()
  {
    var main = NewRun();
    Assert.StartsWith("== Main", main);
    // A new run shows its name and the "Handle 9" sprite before any answer.
    Assert.Contains("Indestuctible stronghold of honor", main);
    Assert.Contains("<Handle 9>", main);

    Answer("Positive");
    Tap("Menu");
    // With a run under way, Start opens the confirm popup instead of starting over. No closes it,
    // and Yes restarts at the first quest.
    Assert.Contains("== NewGamePopup", Tap("Start"));
    var menu = Tap("NewGameNo");
    Assert.StartsWith("== StartMenu", menu);
    Assert.DoesNotContain("NewGamePopup", menu);
    Tap("Start");
    main = Tap("NewGameYes");
    Assert.StartsWith("== Main", main);
    Assert.Contains("<Handle 9>", main);
    Assert.Contains("A beggar asks you for bread.", Tap("Quest"));
  }

  [Fact]
  public void ResumeBringsBackTheSavedRunAfterARestart()
  {
    NewRun();
    Answer("Positive");
    // The answered state must survive saving and reloading, so Resume restores the sword and leads
    // to the second quest.
    Assert.Contains("[Resume]", Restart());
    var main = Tap("Resume");
    Assert.StartsWith("== Main", main);
    Assert.Contains("Generous stronghold of honor", main);
    Assert.Contains("<Handle 0>", main);
    Assert.Contains("[Quest]", main);
    Assert.Contains("Bandits attack a village.", Tap("Quest"));
  }

  [Fact]
  public void MenuGoesBackToTheStartMenuWhichOffersResume()
  {
    NewRun();
    var menu = Tap("Menu");
    Assert.StartsWith("== StartMenu", menu);
    Assert.Contains("[Resume] Resume", menu);
  }

  [Fact]
  public void QuestShowsTheCurrentQuestWithItsThreeAnswers()
  {
    NewRun();
    var quest = Tap("Quest");
    Assert.StartsWith("== Quest", quest);
    Assert.Contains("A beggar asks you for bread.", quest);
    Assert.Contains("[Positive] Share your bread.", quest);
    Assert.Contains("[Neutral] Walk past.", quest);
    Assert.Contains("[Negative] Drive him away.", quest);
  }

  [Fact]
  public void AnAnswerShapesTheSwordAndEverySecondOneShowsAnInterstitial()
  {
    NewRun();
    var main = Answer("Positive");
    Assert.Contains("Generous stronghold of honor", main);
    Assert.Contains("<Handle 0>", main);
    Assert.Equal(0, BaseSave.GetHandleNumber());
    Assert.Equal(1, BaseSave.GetReputation());
    // The first answer shows no interstitial, and the second shows one.
    Assert.Equal(0, Count("InterstitialAd shown"));
    Answer("Positive");
    Assert.Equal(1, Count("InterstitialAd shown"));
  }

  [Fact]
  public void TheLastAnswerEndsTheRun()
  {
    NewRun();
    // Nine rounds of Quest then Neutral make eighteen taps, and the ninth answer leads to
    // GameOver.
    var gameOver = Answer(Times(9, "Neutral"));
    Assert.StartsWith("== GameOver", gameOver);
    Assert.Contains("<Handle 8>", gameOver);
    Assert.Contains("<Guard 8>", gameOver);
    Assert.Contains("<Blade 8>", gameOver);
    Assert.Equal(1, Count("Amplitude event: GameOver"));
    // After the run ends, Resume's node is inactive, and the main screen offers Info but no Quest.
    Assert.False(Scene.Buttons["Resume"].Button.gameObject.activeSelf);
    var main = Tap("GameOverMenu");
    Assert.Contains("[Info]", main);
    Assert.DoesNotContain("[Quest]", main);
  }

  [Fact]
  public void TheClosingTextIsReadFromGameOverAfterARewardedAdAndFromTheMainScreen()
  {
    NewRun();
    Answer(Times(9, "Neutral"));
    var info = Tap("GameOverInfo");
    Assert.StartsWith("== Info", info);
    Assert.Contains("Your sword is perfectly balanced", info);
    // Opening the text from GameOver shows one rewarded video each time, while opening it from the
    // main screen adds none, hence 2 after the second run.
    Assert.Equal(1, Count("RewardBasedVideoAd shown"));
    // Leaving the text for the first time brings up the rate-us popup, which RateNo dismisses.
    Tap("InfoMenu", "RateNo");
    Assert.Contains("Your sword is perfectly balanced", Tap("Info"));
    Tap("InfoMenu", "Menu", "Start", "NewGameYes");
    Answer(Times(9, "Neutral"));
    Tap("GameOverInfo");
    Assert.Equal(2, Count("RewardBasedVideoAd shown"));
  }

  [Fact]
  public void GameOverAndTheTextLeadBackToTheMainScreenWithRateUsOfferedOnce()
  {
    NewRun();
    Answer(Times(9, "Neutral"));
    Assert.StartsWith("== Main", Tap("GameOverMenu"));
    Tap("Info");
    var main = Tap("InfoMenu");
    Assert.StartsWith("== Main", main);
    Assert.Contains("== RateUsPopup", main);
    // RateYes writes one store URL line, and the popup must not return when the text is left
    // again.
    Tap("RateYes");
    Assert.Equal(1, Count("Open URL: market://details?id="));
    Tap("Info");
    Assert.DoesNotContain("RateUsPopup", Tap("InfoMenu"));
  }

  [Fact]
  public void ANewGameStartsItsNameFromTheDefaultParts()
  {
    NewRun();
    // After nine negative answers and a new game, one positive answer gives the same name as a
    // fresh run, and the stored guard and blade names are the defaults.
    Answer(Times(9, "Negative"));
    Tap("GameOverMenu", "Menu", "Start", "NewGameYes");
    var main = Answer("Positive");
    Assert.Contains("Generous stronghold of honor", main);
    Assert.Equal("stronghold", BaseSave.GetGuardName());
    Assert.Equal("honor", BaseSave.GetBladeName());
  }
}
