using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class LocilizeImage : MonoBehaviour
{
  public Sprite RussianImage;
  public Sprite EnglishImage;
  private Image _image;
	// Use this for initialization
	void Start ()
	{
	  _image = GetComponent<Image>();
    // Despite its name, SetText swaps the sprite; like LocalizeText it needs Start to have run
    // first.
    SetText(RussianImage, EnglishImage);
  }
	
  public void SetText(Sprite rus, Sprite eng)
  {
    if (Application.systemLanguage == SystemLanguage.Russian)
    {
      _image.sprite = rus;
    }
    else
    {
      _image.sprite = eng;
    }
  }

}
