using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state (PlayerPrefs, the scene, the console) is global, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no save, in English, on a 1080x1920 screen, with the console captured, and
/// plays the example's scene through its taps.
/// </summary>
public abstract class GameTest : IDisposable
{
  protected readonly StringWriter Output = new StringWriter();
  protected GameScene Scene;
  private readonly TextWriter _console = Console.Out;

  protected GameTest()
  {
    PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
    Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
    Screen.width = 1080;
    Screen.height = 1920;
    Console.SetOut(Output);
  }

  public void Dispose()
  {
    Console.SetOut(_console);
    File.Delete(PlayerPrefs.path);
  }

  protected string Launch()
  {
    Scene = new GameScene();
    return Scene.Describe();
  }

  /// <summary>Quits as the example does (saving PlayerPrefs) and launches again from the file.</summary>
  protected string Restart()
  {
    PlayerPrefs.Save();
    PlayerPrefs.path = PlayerPrefs.path;
    return Launch();
  }

  /// <summary>Taps each button as a user would and lets the animations end; returns the screen.</summary>
  protected string Tap(params string[] buttons)
  {
    foreach (var button in buttons)
    {
      Assert.True(Scene.Tap(button), button + " can't be tapped");
      Scene.Settle();
    }
    return Scene.Describe();
  }

  /// <summary>A first launch, past the intro, into a new run.</summary>
  protected string NewRun()
  {
    Launch();
    return Tap("Continue", "Start");
  }

  /// <summary>Opens each next quest from the main screen and gives it the answer.</summary>
  protected string Answer(params string[] answers)
  {
    return Tap(answers.SelectMany(answer => new[] { "Quest", answer }).ToArray());
  }

  protected static string[] Times(int count, string answer)
  {
    return Enumerable.Repeat(answer, count).ToArray();
  }

  protected int Count(string line)
  {
    return Output.ToString().Split('\n').Count(l => l.StartsWith(line));
  }
}
