using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, then takes one button name a line from standard input, taps it,
/// lets the animations end and prints the screen. At the end of input it saves PlayerPrefs, as a
/// Unity player does at quit.
/// </summary>
public static class Program
{
  public static void Main()
  {
    var scene = new GameScene();
    Console.Write(scene.Describe());
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      line = line.Trim();
      if (line.Length == 0)
      {
        continue;
      }
      Console.WriteLine("> " + line);
      if (!scene.Tap(line))
      {
        Console.WriteLine(line + " can't be tapped");
      }
      scene.Settle();
      Console.Write(scene.Describe());
    }
    PlayerPrefs.Save();
  }
}
