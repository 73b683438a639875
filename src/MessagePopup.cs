/*
 * Animated modal popup. Show locks input behind it, blurs the main camera and drops the panel in
 * with a bounce; Hide undoes this instantly.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class MessagePopup : MonoBehaviour
{
  public Camera MainCamera;
  public Button YesButton;
  public Button NoButton;
  public GameObject LockPanel;
  public SoundController Sound;

  public void Show()
  {
    LockPanel.SetActive(true);
    YesButton.enabled = false;
    NoButton.enabled = false;
    MainCamera.GetComponent<BlurOptimized>().enabled = true;
    // Moves to -5 over 0.5 s, then to 3, -1 and 0 in 0.1 s steps. The buttons stay disabled until
    // the last step, so they cannot be clicked during the animation.
    transform.DOLocalMoveY(-5f, 0.5f).OnComplete(() =>
    {
      transform.DOLocalMoveY(3f, 0.1f).OnComplete(() =>
      {
        transform.DOLocalMoveY(-1f, 0.1f).OnComplete(() =>
        {
          transform.DOLocalMoveY(0f, 0.1f).OnComplete(() =>
          {
            YesButton.enabled = true;
            NoButton.enabled = true;
          });
        });
      });
    });
  }

  public void Hide()
  {
    Sound.PlayClick();
    MainCamera.GetComponent<BlurOptimized>().enabled = false;
    transform.DOLocalMoveY(260f,0f);
    LockPanel.SetActive(false);
  }
}
