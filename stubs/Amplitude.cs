// Stand-in for the Amplitude analytics SDK: a plain replacement with no server. An event logged after
// init is written as a line while logging is on; one logged before init is dropped with a warning.
using System;

public class Amplitude
{
  private static Amplitude _instance;
  private string _apiKey;
  public bool logging;

  public static Amplitude Instance => _instance ??= new Amplitude();

  public void init(string apiKey)
  {
    _apiKey = apiKey;
  }

  public void logEvent(string eventType)
  {
    if (_apiKey == null)
    {
      Console.WriteLine("Amplitude: not initialised, event dropped: " + eventType);
    }
    else if (logging)
    {
      Console.WriteLine("Amplitude event: " + eventType);
    }
  }
}
