/*
 * On Start, chains three tweens: it moves the object to local Y 0 over 4 s, then fades Text1 to
 * full alpha over 4 s, then fades Text2 over 5 s, about 13 s in all.
 */
using DG.Tweening;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class SunAnim : MonoBehaviour
{
    public Text Text1;
    public Text Text2;

    void Start()
    {
        Show();
    }

    public void Show()
    {
        transform.DOLocalMoveY(0f, 4f).OnComplete(() =>
        {
            Text1.DOFade(1, 4f).OnComplete(() =>
            {
                Text2.DOFade(1, 5f);
            });
        });
    }
}
