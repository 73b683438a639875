// Stand-in for the Unity engine (UnityEngine): a plain replacement, not Unity itself, with only the
// members that the game's scripts, the example and the tests call. PlayerLoop runs the frames that
// the engine would: Awake, Start, Update, OnDisable and coroutines, found by name as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
  public class Object
  {
    public string name;
  }

  public class GameObject : Object
  {
    public readonly Transform transform;
    internal readonly List<Component> components = new List<Component>();
    private bool _active = true;

    public GameObject(string name)
    {
      this.name = name;
      transform = new Transform { gameObject = this };
      PlayerLoop.objects.Add(this);
    }

    public bool activeSelf => _active;

    public bool activeInHierarchy =>
      _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
      var leaving = value
        ? new List<GameObject>()
        : PlayerLoop.objects.Where(o => o.activeInHierarchy && o.transform.IsChildOf(transform)).ToList();
      _active = value;
      foreach (var behaviour in leaving.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled))
      {
        PlayerLoop.Call(behaviour, "OnDisable");
      }
    }

    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T { gameObject = this };
      components.Add(component);
      return component;
    }

    public T GetComponent<T>()
    {
      return components.OfType<T>().FirstOrDefault();
    }
  }

  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>()
    {
      return gameObject.GetComponent<T>();
    }
  }

  public class Transform : Component
  {
    public Transform parent;
    public Vector3 localPosition;

    public bool IsChildOf(Transform other)
    {
      return this == other || parent != null && parent.IsChildOf(other);
    }
  }

  public class Behaviour : Component
  {
    public bool enabled = true;
  }

  public class MonoBehaviour : Behaviour
  {
    internal bool awoken, started;

    public void StartCoroutine(IEnumerator routine)
    {
      var coroutine = new PlayerLoop.Coroutine { owner = this, routine = routine };
      if (coroutine.Step())
      {
        PlayerLoop.coroutines.Add(coroutine);
      }
    }

    public void StopAllCoroutines()
    {
      PlayerLoop.coroutines.RemoveAll(c => c.owner == this);
    }

    public static void print(object message)
    {
      Console.WriteLine(message);
    }
  }

  /// <summary>
  /// The engine's main loop: one RunFrame call is one frame. LoadScene drops the objects, coroutines
  /// and tweens of the scene before, as loading a scene does.
  /// </summary>
  public static class PlayerLoop
  {
    internal static List<GameObject> objects = new List<GameObject>();
    internal static List<Coroutine> coroutines = new List<Coroutine>();
    private static readonly Dictionary<(Type, string), MethodInfo> Methods = new Dictionary<(Type, string), MethodInfo>();

    /// <summary>True while a coroutine or a tween still has frames to run.</summary>
    public static bool Busy => coroutines.Count > 0;

    public static void LoadScene()
    {
      objects = new List<GameObject>();
      coroutines = new List<Coroutine>();
    }

    public static void RunFrame(float deltaTime)
    {
      Time.deltaTime = deltaTime;
      foreach (var behaviour in Behaviours().Where(b => !b.awoken))
      {
        if (behaviour.gameObject.activeInHierarchy)
        {
          behaviour.awoken = true;
          Call(behaviour, "Awake");
        }
      }
      foreach (var behaviour in Behaviours().Where(b => !b.started))
      {
        if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
        {
          behaviour.started = true;
          Call(behaviour, "Start");
        }
      }
      foreach (var behaviour in Behaviours())
      {
        if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
        {
          Call(behaviour, "Update");
        }
      }
      foreach (var coroutine in coroutines.ToList())
      {
        // One stopped by an earlier step this frame is skipped; one whose object left the
        // hierarchy is dropped, as deactivating an object stops its coroutines.
        if (!coroutines.Contains(coroutine) || (coroutine.wait -= deltaTime) > 0)
        {
          continue;
        }
        if (!coroutine.owner.gameObject.activeInHierarchy || !coroutine.Step())
        {
          coroutines.Remove(coroutine);
        }
      }
    }

    private static List<MonoBehaviour> Behaviours()
    {
      return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }

    internal static void Call(MonoBehaviour behaviour, string name)
    {
      var key = (behaviour.GetType(), name);
      if (!Methods.TryGetValue(key, out var method))
      {
        Methods[key] = method = key.Item1.GetMethod(name,
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
      }
      method?.Invoke(behaviour, null);
    }

    internal class Coroutine
    {
      public MonoBehaviour owner;
      public IEnumerator routine;
      public float wait;

      /// <summary>Runs to the next yield; false once the routine has ended.</summary>
      public bool Step()
      {
        if (!routine.MoveNext())
        {
          return false;
        }
        wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0f;
        return true;
      }
    }
  }

  public class WaitForSeconds
  {
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
      this.seconds = seconds;
    }
  }

  public static class Time
  {
    public static float deltaTime;
  }

  public struct Vector3
  {
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }
  }

  public struct Color
  {
    public float r, g, b, a;

    public Color(float r, float g, float b, float a)
    {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }
  }

  public class Sprite : Object
  {
  }

  public class ScriptableObject : Object
  {
  }

  public class Camera : Behaviour
  {
  }

  /// <summary>No speaker here: playing a sound writes a line that names it.</summary>
  public class AudioSource : Behaviour
  {
    public void Play()
    {
      Console.WriteLine("Sound: " + gameObject.name);
    }
  }

  /// <summary>Ints and strings by key, read from a file at first use and written by Save.</summary>
  public static class PlayerPrefs
  {
    private static string _path = Path.Combine(
      Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify),
      "unity3d", "PlayerPrefs.json");
    private static Dictionary<string, object> _prefs;

    public static string path
    {
      get => _path;
      set
      {
        _path = value;
        _prefs = null;
      }
    }

    private static Dictionary<string, object> Prefs => _prefs ??= !File.Exists(_path)
      ? new Dictionary<string, object>()
      : JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(_path)).ToDictionary(
        p => p.Key, p => p.Value.ValueKind == JsonValueKind.Number ? (object) p.Value.GetInt32() : p.Value.GetString());

    public static bool HasKey(string key) => Prefs.ContainsKey(key);

    public static int GetInt(string key) => Prefs.TryGetValue(key, out var value) && value is int number ? number : 0;

    public static string GetString(string key) => Prefs.TryGetValue(key, out var value) && value is string text ? text : "";

    public static void SetInt(string key, int value) => Prefs[key] = value;

    public static void SetString(string key, string value) => Prefs[key] = value;

    public static void Save()
    {
      Directory.CreateDirectory(Path.GetDirectoryName(_path));
      File.WriteAllText(_path, JsonSerializer.Serialize(Prefs));
    }
  }

  public enum SystemLanguage
  {
    English,
    Russian
  }

  public static class Application
  {
    /// <summary>Read from LANG at each call: "ru…" is Russian, anything else English.</summary>
    public static SystemLanguage systemLanguage =>
      (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English;

    /// <summary>No store app here: the URL is written out.</summary>
    public static void OpenURL(string url)
    {
      Console.WriteLine("Open URL: " + url);
    }
  }

  /// <summary>From -screen-width and -screen-height on the command line, as a player takes them.</summary>
  public static class Screen
  {
    public static int width = Argument("-screen-width", 1080);
    public static int height = Argument("-screen-height", 1920);

    private static int Argument(string name, int fallback)
    {
      var args = Environment.GetCommandLineArgs();
      var index = Array.IndexOf(args, name);
      return index >= 0 && index + 1 < args.Length ? int.Parse(args[index + 1]) : fallback;
    }
  }

  public static class Debug
  {
    public static void Log(object message)
    {
      Console.WriteLine(message);
    }
  }

  [AttributeUsage(AttributeTargets.Field)]
  public class SerializeField : Attribute
  {
  }

  public class TextAreaAttribute : Attribute
  {
    public TextAreaAttribute(int minLines, int maxLines)
    {
    }
  }

  public class CreateAssetMenuAttribute : Attribute
  {
    public string fileName;
    public string menuName;
    public int order;
  }

  public class RequireComponent : Attribute
  {
    public RequireComponent(Type requiredComponent)
    {
    }
  }
}
