/*
 * Fades an Image in and back out as a screen transition, blocking input while it is visible and
 * running a callback at the moment it is fully opaque.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FadeMask : MonoBehaviour
{
    private Image _background;

    // Start is called before the first frame update
    private void Start()
    {
        _background = GetComponent<Image>();
    }

    public void Show(Action callBack)
    {
        _background.raycastTarget = true;
        _background.DOFade(1f, 0.7f).OnComplete(() =>
        {
            // Runs after 0.7 s at full opacity; the fade back takes another 0.7 s, so the whole
            // call lasts 1.4 s.
            callBack?.Invoke();
            _background.DOFade(0f, 0.7f).OnComplete(() =>
            {
                _background.raycastTarget = false;
            });
        });
    }
}
