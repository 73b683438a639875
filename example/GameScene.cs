/*
 * Builds the game's whole scene in code, with each screen a node under one canvas, and gives a
 * console or test driver three entry points: Tap, Settle and Describe. The constructor resets the
 * engine loop first and then creates every object. It sets public fields directly and the UI
 * controller's private fields through Wire, then runs one frame and settles the start-up
 * animations. Tap checks a button against what a user could reach and runs its stored action.
 * Settle then runs frames until no coroutine remains, and Describe reads the visible state back
 * from the nodes in creation order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// The scene that Unity would load, built in code: every script placed and wired as the inspector
/// would, private [SerializeField] fields through reflection. Building it replaces the scene before;
/// a tap reaches only a button that a user could tap.
/// </summary>
public class GameScene
{
  /// <summary>
  /// Each RunFrame call advances Time.deltaTime by this amount, so a one-second WaitForSeconds
  /// lasts about sixty frames.
  /// </summary>
  public const float Frame = 1f / 60f;
  // Where MessagePopup.Hide puts a popup: off screen.
  private const float OffScreenY = 260f;

  public readonly GameController Game;
  /// <summary>
  /// Keyed by button name. Tap runs the stored action itself, and the Button component matters only
  /// for its enabled flag and its place in the tree. A second Click with a name already in use
  /// would replace the first entry.
  /// </summary>
  public readonly Dictionary<string, (Button Button, Action Click)> Buttons = new Dictionary<string, (Button, Action)>();
  /// <summary>
  /// Every node the scene makes, in creation order, so Describe lists a parent before its children.
  /// </summary>
  private readonly List<GameObject> _objects = new List<GameObject>();
  /// <summary>
  /// These are the roots Describe walks, in this order: screens while activeSelf, then popups while
  /// they sit below OffScreenY.
  /// </summary>
  private readonly GameObject[] _screens;
  private readonly MessagePopup[] _popups;

  public GameScene()
  {
    // This must come before the first node. Each new GameObject registers itself in PlayerLoop's
    // object list, and LoadScene replaces that list, so objects made earlier would never get
    // Awake, Start or Update.
    PlayerLoop.LoadScene();
    var camera = Node("Camera", null).AddComponent<Camera>();
    camera.gameObject.AddComponent<BlurOptimized>().enabled = false;
    var canvas = Node("Canvas", null);
    var ui = canvas.AddComponent<UiController>();
    var sound = Node("Sound", null).AddComponent<SoundController>();
    sound.MainTheme = Node("MainTheme", sound.gameObject).AddComponent<AudioSource>();
    sound.Click = Node("Click", sound.gameObject).AddComponent<AudioSource>();
    Game = Node("GameController", null).AddComponent<GameController>();
    Game.UiController = ui;
    Game.Sound = sound;
    // Ten sprites per part, named "Handle 0" to "Handle 9" and so on. They must be assigned before
    // LoadQuests, which picks each quest's sprites out of these arrays.
    Game.Handles = Sprites("Handle");
    Game.Guards = Sprites("Guard");
    Game.Blades = Sprites("Blade");
    Game.Quests = LoadQuests();

    var intro = Node("Intro", canvas);
    var scaler = intro.AddComponent<IntroScaler>();
    scaler.Screen3x4 = Picture("Layout 3x4", intro, new Sprite { name = "Intro 3x4" }).gameObject;
    scaler.Screen10x16 = Picture("Layout 10x16", intro, new Sprite { name = "Intro 10x16" }).gameObject;
    scaler.Screen9x16 = Picture("Layout 9x16", intro, new Sprite { name = "Intro 9x16" }).gameObject;
    var sun = Picture("Sun", intro, new Sprite { name = "Sun" });
    sun.transform.localPosition = new Vector3(0f, -400f, 0f);
    var sunAnim = sun.gameObject.AddComponent<SunAnim>();
    sunAnim.Text1 = Caption("SunText1", intro, "Каждому герою нужен меч.", "Every hero needs a sword.");
    sunAnim.Text2 = Caption("SunText2", intro, "Выкуйте свой.", "Forge yours.");
    // Both captions start fully transparent, and Describe lists a text only while its alpha is
    // above zero.
    sunAnim.Text1.color = sunAnim.Text2.color = new Color(1f, 1f, 1f, 0f);
    var typed = Node("TypedText", intro);
    typed.AddComponent<Text>();
    var typing = typed.AddComponent<IntroTextAnimation>();
    Click("Continue", intro, Game.IntroShowStartMenu, "Продолжить", "Continue");

    var startMenu = Node("StartMenu", canvas);
    // The logo starts with no sprite, and Describe lists an image only once its sprite is set.
    var logo = Picture("Logo", startMenu, null).gameObject.AddComponent<LocilizeImage>();
    logo.RussianImage = new Sprite { name = "Logo ru" };
    logo.EnglishImage = new Sprite { name = "Logo en" };
    // Wire fills the private serialized fields that the inspector would. Continue and Menu are
    // left out of it and are reachable only through Buttons.
    Wire(ui, "_startMenuResumeButton", Click("Resume", startMenu, Game.StartMenuResume_Click, "Продолжить", "Resume").gameObject);
    Wire(ui, "_startMenuStartButton", Click("Start", startMenu, Game.StartMenuStart_Click, "Новая игра", "New game").gameObject);

    var main = Node("Main", canvas);
    var swordName = Node("SwordName", main);
    swordName.AddComponent<Text>();
    Game.SwordName = swordName.AddComponent<SwordName>();
    Wire(ui, "_mainSwordHandle", Picture("Handle", main, null));
    Wire(ui, "_mainSwordGuard", Picture("Guard", main, null));
    Wire(ui, "_mainSwordBlade", Picture("Blade", main, null));
    Click("Menu", main, Game.MainGoToStartMenu_Click, "Меню", "Menu");
    Wire(ui, "_mainGoToQuestButton", Click("Quest", main, Game.MainGoToQuest_Click, "Задание", "Quest").gameObject);
    Wire(ui, "_mainShowInfoButton", Click("Info", main, Game.ShowInfo_Click, "О мече", "About the sword").gameObject);

    var quest = Node("Quest", canvas);
    var scrollQuest = Node("QuestScroll", quest);
    Wire(ui, "_scrollQuest", scrollQuest.AddComponent<ScrollRect>());
    Wire(ui, "_questText", Node("QuestText", scrollQuest).AddComponent<Text>());
    // A null caption gives a bare Text with no LocalizeText, so the answer wording comes only from
    // what the game writes into it. The field receives that Text.
    Wire(ui, "_answerQuestTextGood", Click("Positive", quest, Game.QuestPositive_Click, null, null));
    Wire(ui, "_answerQuestTextNeutral", Click("Neutral", quest, Game.QuestNeutral_Click, null, null));
    Wire(ui, "_answerQuestTextBad", Click("Negative", quest, Game.QuestNegative_Click, null, null));

    var gameOver = Node("GameOver", canvas);
    Caption("GameOverTitle", gameOver, "Ваш меч выкован", "Your sword is forged");
    Wire(ui, "_gameOverSwordHandle", Picture("Handle", gameOver, null));
    Wire(ui, "_gameOverSwordGuard", Picture("Guard", gameOver, null));
    Wire(ui, "_gameOverSwordBlade", Picture("Blade", gameOver, null));
    Click("GameOverMenu", gameOver, Game.GameOverToMainMenu_Click, "Меню", "Menu");
    Click("GameOverInfo", gameOver, Game.ShowInfoFromGameOver_Click, "О мече", "About the sword");

    var info = Node("Info", canvas);
    var scrollInfo = Node("InfoScroll", info);
    Wire(ui, "_scrollInfo", scrollInfo.AddComponent<ScrollRect>());
    Wire(ui, "_infoText", Node("InfoText", scrollInfo).AddComponent<Text>());
    Click("InfoMenu", info, Game.InfoToMainMenu_Click, "Меню", "Menu");

    // This order fixes the order of screen sections in Describe.
    _screens = new[] { intro, startMenu, main, quest, gameOver, info };
    Wire(ui, "_intro", intro);
    Wire(ui, "_startMenu", startMenu);
    Wire(ui, "_main", main);
    Wire(ui, "_quest", quest);
    Wire(ui, "_gameOver", gameOver);
    Wire(ui, "_info", info);

    // Both popups share the camera and the sound controller. Each Yes runs the given game action,
    // and each No runs the popup's own Hide.
    Game.MessagePopup = Popup("NewGamePopup", canvas, camera, sound, "NewGameYes", Game.StartGame, "NewGameNo",
      "Начать новую игру? Меч будет потерян.", "Start a new game? Your sword will be lost.");
    Game.RateUsPopup = Popup("RateUsPopup", canvas, camera, sound, "RateYes", Game.RateUs, "RateNo",
      "Вам нравится игра? Оцените нас!", "Do you like the game? Rate us!");
    _popups = new[] { Game.MessagePopup, Game.RateUsPopup };

    // Transparent black and not a raycast target; with no sprite it never appears in Describe.
    var fade = Picture("Fade", canvas, null);
    fade.color = new Color(0f, 0f, 0f, 0f);
    fade.raycastTarget = false;
    Game.Fade = fade.gameObject.AddComponent<FadeMask>();
    Game.Ads = Node("Ads", null).AddComponent<Ads>();

    // The first frame runs Awake, Start and Update on every behaviour made above; only after it is
    // it known which screen is active.
    PlayerLoop.RunFrame(Frame);
    if (intro.activeInHierarchy)
    {
      // The intro's animation makes this call in Unity.
      typing.Show(Application.systemLanguage == SystemLanguage.Russian
        ? "Каждый ответ куёт ваш меч." : "Each answer forges your sword.");
    }
    // Runs the opening animations to their end, so the first Describe sees their final state.
    Settle();
  }

  /// <summary>Runs frames until every tween and coroutine has ended.</summary>
  public void Settle()
  {
    // A do-while, so even with nothing pending one frame runs and every active behaviour gets an
    // Update after each tap.
    do
    {
      PlayerLoop.RunFrame(Frame);
    } while (PlayerLoop.Busy);
  }

  /// <summary>Clicks the named button if a user could tap it now: false otherwise.</summary>
  public bool Tap(string name)
  {
    // Unknown names, including image names such as Handle, return false rather than throwing.
    if (!Buttons.TryGetValue(name, out var button))
    {
      return false;
    }
    // A popup whose lock panel is active blocks every button outside that popup. The lock panel is
    // the popup's sibling, so the test below checks the button against the popup node itself.
    var locking = _popups.FirstOrDefault(p => p.LockPanel.activeInHierarchy);
    var onScreen = true;
    // Walks from the button up to its root; any node at OffScreenY or higher counts as off screen.
    // For example, a popup still at its starting y of 260 makes all its buttons fail, though they
    // are active.
    for (var node = button.Button.transform; node != null; node = node.parent)
    {
      onScreen &= node.localPosition.y < OffScreenY;
    }
    // For example, with the new-game popup up and locking, Menu fails the last test while
    // NewGameYes passes it.
    if (!button.Button.enabled || !button.Button.gameObject.activeInHierarchy || !onScreen
        || locking != null && !button.Button.transform.IsChildOf(locking.transform))
    {
      return false;
    }
    button.Click();
    return true;
  }

  /// <summary>The shown screen with its visible texts, sprites and buttons, then the popup that is up.</summary>
  public string Describe()
  {
    var text = new StringBuilder();
    // Screens count when activeSelf, not activeInHierarchy. Popups count once moved below
    // OffScreenY, the same bound Tap uses.
    foreach (var root in _screens.Where(s => s.activeSelf)
               .Concat(_popups.Where(p => p.transform.localPosition.y < OffScreenY).Select(p => p.gameObject)))
    {
      text.AppendLine("== " + root.name);
      // IsChildOf also matches the root itself, so the root node's own components are read too.
      foreach (var node in _objects.Where(o => o.activeInHierarchy && o.transform.IsChildOf(root.transform)))
      {
        var label = node.GetComponent<Text>();
        var image = node.GetComponent<Image>();
        // A button is marked by its name in brackets. A Continue button captioned "Continue"
        // prints "[Continue] Continue", and a button with an empty caption still prints "[Name]".
        var line = node.GetComponent<Button>() != null ? "[" + node.name + "] " : "";
        if (label != null && label.color.a > 0f)
        {
          line += label.text;
        }
        if (image != null && image.sprite != null && image.color.a > 0f)
        {
          line += "<" + image.sprite.name + ">";
        }
        // A node with no button, no visible text and no visible sprite gives an empty line and is
        // skipped.
        if (line.Trim().Length > 0)
        {
          text.AppendLine("  " + line.Trim());
        }
      }
    }
    return text.ToString();
  }

  private GameObject Node(string name, GameObject parent)
  {
    var node = new GameObject(name);
    // A null parent leaves transform.parent null, so the node is a root.
    node.transform.parent = parent?.transform;
    _objects.Add(node);
    return node;
  }

  private Image Picture(string name, GameObject parent, Sprite sprite)
  {
    var image = Node(name, parent).AddComponent<Image>();
    image.sprite = sprite;
    return image;
  }

  private Text Caption(string name, GameObject parent, string russian, string english)
  {
    var node = Node(name, parent);
    var text = node.AddComponent<Text>();
    var localize = node.AddComponent<LocalizeText>();
    localize.RussianText = russian;
    localize.EnglishText = english;
    return text;
  }

  /// <summary>A button with its caption; a null caption is left for the game to set.</summary>
  private Text Click(string name, GameObject parent, Action click, string russian, string english)
  {
    // When english is null, as for the answer buttons, russian is ignored and no localisation is
    // added. The Button goes on the caption's own node.
    var text = english == null ? Node(name, parent).AddComponent<Text>() : Caption(name, parent, russian, english);
    Buttons[name] = (text.gameObject.AddComponent<Button>(), click);
    return text;
  }

  private MessagePopup Popup(string name, GameObject parent, Camera camera, SoundController sound,
    string yes, Action confirm, string no, string russian, string english)
  {
    // The lock panel is created inactive, as a sibling of the popup under the same parent, not as
    // its child.
    var lockPanel = Node(name + "Lock", parent);
    lockPanel.SetActive(false);
    var popup = Node(name, parent).AddComponent<MessagePopup>();
    // Starts at OffScreenY, where Hide puts it, so until something moves it lower both Tap and
    // Describe treat it as hidden.
    popup.transform.localPosition = new Vector3(0f, OffScreenY, 0f);
    Caption(name + "Text", popup.gameObject, russian, english);
    popup.MainCamera = camera;
    popup.LockPanel = lockPanel;
    popup.Sound = sound;
    popup.YesButton = Click(yes, popup.gameObject, confirm, "Да", "Yes").GetComponent<Button>();
    popup.NoButton = Click(no, popup.gameObject, popup.Hide, "Нет", "No").GetComponent<Button>();
    return popup;
  }

  private static Sprite[] Sprites(string part)
  {
    // Always ten sprites, indexed 0 to 9.
    return Enumerable.Range(0, 10).Select(i => new Sprite { name = part + " " + i }).ToArray();
  }

  /// <summary>
  /// Quests.json holds QuestScriptable's fields but the sprites; each quest takes its part's sprites at
  /// PartNumber (positive), PartNumber + 1 (negative) and PartNumber + 2 (neutral).
  /// </summary>
  private QuestScriptable[] LoadQuests()
  {
    // IncludeFields lets the serializer fill public fields, which it skips by default.
    var quests = JsonSerializer.Deserialize<QuestScriptable[]>(
      File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Quests.json")),
      new JsonSerializerOptions { IncludeFields = true });
    foreach (var quest in quests)
    {
      // Any part other than hanlde or guard takes the blade sprites.
      var sprites = quest.TypeOfPart == SwordPart.hanlde ? Game.Handles
        : quest.TypeOfPart == SwordPart.guard ? Game.Guards : Game.Blades;
      // For example, a guard quest with PartNumber 3 gets "Guard 3" as positive, "Guard 4" as
      // negative and "Guard 5" as neutral. With ten sprites, PartNumber can be at most 7.
      quest.PositiveSprite = sprites[quest.PartNumber];
      quest.NegativeSprite = sprites[quest.PartNumber + 1];
      quest.NeutralSprite = sprites[quest.PartNumber + 2];
    }
    return quests;
  }

  private static void Wire(object target, string field, object value)
  {
    // A name GetField can't find among the target type's non-public instance fields yields null,
    // and SetValue then throws, so a mistyped name fails while the scene is built.
    target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
  }
}
