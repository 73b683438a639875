/*
 * Holds audio sources; PlayClick plays the click sound.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
  public AudioSource MainTheme;
  public AudioSource Click;

  public void PlayClick()
  {
    Click.Play();
  }
}
