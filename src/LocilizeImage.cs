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
    // Like LocalizeText, SetImage needs Start to have run first.
    SetImage(RussianImage, EnglishImage);
  }
	
  public void SetImage(Sprite rus, Sprite eng)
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
