/*
 * Sets its Text component to the Russian or English string by system language at Start.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class LocalizeText : MonoBehaviour
{
  public string RussianText;
  public string EnglishText;
  private Text _text;
	// Use this for initialization
	void Start () {
	  _text = GetComponent<Text>();
	  SetText(RussianText, EnglishText);
	}

  /// <summary>
  /// Uses the _text cached in Start, so calling this earlier throws.
  /// </summary>
  public void SetText(string rus, string eng)
  {
    if (Application.systemLanguage == SystemLanguage.Russian)
    {
      _text.text = rus;
    }
    else
    {
      _text.text = eng;
    }
  }
}
