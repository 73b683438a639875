// Stand-in for Unity's UI package (UnityEngine.UI): plain components that hold what the game's
// scripts set; nothing is drawn.
namespace UnityEngine.UI
{
  public class Graphic : Behaviour
  {
    public Color color = new Color(1f, 1f, 1f, 1f);
    public bool raycastTarget = true;
  }

  public class Image : Graphic
  {
    public Sprite sprite;
  }

  public class Text : Graphic
  {
    public string text = "";
  }

  public class Button : Behaviour
  {
  }

  public class ScrollRect : Behaviour
  {
    public float verticalNormalizedPosition;
  }
}
