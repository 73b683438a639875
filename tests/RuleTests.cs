/*
 * Drives whole game runs through the GameTest helpers and checks one rule per test: closing text
 * by reputation, slot numbers and names, ad timing, popup locking, rate-us suppression, intro
 * layout and language. NewRun starts a run, Answer feeds choices and returns the main screen text,
 * Tap presses named controls, Count tallies logged lines, and BaseSave reads the stored state.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : GameTest
{
  [Theory]
  [InlineData(6, 0, "Any creature, glancing at your sword")]
  [InlineData(5, 0, "Your sword is perfectly balanced")]
  [InlineData(0, 5, "Your sword is perfectly balanced")]
  [InlineData(0, 6, "Your sword is the blessing of the Creator")]
  public void ReputationBoundsPickTheClosingText(int negative, int positive, string text)
  {
    NewRun();
    // Every run gets nine answers, padded with Neutral. Positive adds one and Negative takes one
    // away, so the rows put each closing-text bound between a net of 5 and 6.
    Answer(Times(negative, "Negative").Concat(Times(positive, "Positive")).Concat(Times(9 - negative - positive, "Neutral")).ToArray());
    Assert.Contains(text, Tap("GameOverInfo"));
  }

  [Fact]
  public void EachAnswerTakesItsSlotNameAndReputationStep()
  {
    NewRun();
    Answer("Neutral", "Neutral", "Neutral");
    // After three Neutral answers, the next three fill Handle, Guard and Blade as slots 3, 4 and
    // 5, moving reputation by +1, -1 and 0.
    var main = Answer("Positive");
    Assert.Contains("<Handle 3>", main);
    Assert.Equal(3, BaseSave.GetHandleNumber());
    Assert.Equal(1, BaseSave.GetReputation());
    main = Answer("Negative");
    Assert.Contains("<Guard 4>", main);
    Assert.Equal(4, BaseSave.GetGuardNumber());
    Assert.Equal(0, BaseSave.GetReputation());
    main = Answer("Neutral");
    Assert.Contains("<Blade 5>", main);
    Assert.Equal(5, BaseSave.GetBladeNumber());
    Assert.Equal(0, BaseSave.GetReputation());
    // The title uses the Guard name that was set by the Negative answer.
    Assert.Contains("Noble butcher of silence", main);
    Assert.Equal("butcher", BaseSave.GetGuardName());
  }

  [Fact]
  public void InterstitialsFollowEverySecondAnswerButNotTheLast()
  {
    NewRun();
    var shownAfter = new List<int>();
    for (var answer = 1; answer <= 9; answer++)
    {
      var shown = Count("InterstitialAd shown");
      Answer("Positive");
      // The count rises only when this answer brought up an interstitial.
      if (Count("InterstitialAd shown") > shown)
      {
        shownAfter.Add(answer);
      }
    }
    // Ads come after every even answer, but not after the ninth, which is the last.
    Assert.Equal(new[] { 2, 4, 6, 8 }, shownAfter);
  }

  [Fact]
  public void TheConfirmPopupLocksTheMenuAndItsButtonsWaitForItsDrop()
  {
    NewRun();
    Tap("Menu");
    Assert.True(Scene.Tap("Start"));
    // Yes cannot be tapped until Settle finishes the popup's drop, and Resume below it stays
    // locked even after that.
    Assert.False(Scene.Tap("NewGameYes"));
    Scene.Settle();
    Assert.False(Scene.Tap("Resume"));
    Assert.True(Scene.Tap("NewGameYes"));
  }

  [Fact]
  public void RateUsIsNotOfferedAgainAfterNo()
  {
    NewRun();
    Answer(Times(9, "Positive"));
    Assert.Contains("== RateUsPopup", Tap("GameOverInfo", "InfoMenu"));
    Assert.DoesNotContain("RateUsPopup", Tap("RateNo"));
    Assert.DoesNotContain("RateUsPopup", Tap("Info", "InfoMenu"));
    // Choosing No opens no link.
    Assert.Equal(0, Count("Open URL"));
  }

  [Theory]
  [InlineData(768, 1024, "<Intro 3x4>")]
  [InlineData(800, 1280, "<Intro 10x16>")]
  [InlineData(1080, 1920, "<Intro 9x16>")]
  public void TheIntroLayoutFollowsTheAspectRatio(int width, int height, string layout)
  {
    UnityEngine.Screen.width = width;
    UnityEngine.Screen.height = height;
    var intro = Launch();
    Assert.Contains(layout, intro);
    // The three sizes give ratios of 3:4, 10:16 and 9:16, and exactly one layout marker may
    // appear.
    Assert.Equal(1, new[] { "<Intro 3x4>", "<Intro 10x16>", "<Intro 9x16>" }.Count(intro.Contains));
  }

  [Fact]
  public void ARussianSystemGetsRussianTexts()
  {
    // LANG is set before Launch so the language is picked up at startup.
    System.Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
    var intro = Launch();
    Assert.Contains("[Continue] Продолжить", intro);
    Assert.Contains("<Logo ru>", Tap("Continue"));
    Assert.Contains("Нерушимый оплот чести", Tap("Start"));
    Assert.Contains("Нищий просит у вас хлеба.", Tap("Quest"));
    Assert.Contains("Щедрый оплот чести", Tap("Positive"));
    Assert.Equal("Щедрый", BaseSave.GetHandleName());
  }
}
