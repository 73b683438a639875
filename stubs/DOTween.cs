// Stand-in for DOTween (DG.Tweening): a small working replacement with the tweens that the game
// uses. Each goes linearly from the value it finds at its first frame to its end value, ends on that
// value and then calls OnComplete once; the tweens run as coroutines of one hidden object.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
  public class Tweener
  {
    private Action _onComplete;

    public Tweener OnComplete(Action action)
    {
      _onComplete = action;
      return this;
    }

    internal IEnumerator Run(Func<float> get, Action<float> set, float endValue, float duration)
    {
      yield return null;
      var startValue = get();
      var elapsed = 0f;
      while ((elapsed += Time.deltaTime) < duration)
      {
        set(startValue + (endValue - startValue) * elapsed / duration);
        yield return null;
      }
      set(endValue);
      _onComplete?.Invoke();
    }
  }

  public static class ShortcutExtensions
  {
    private class DOTweenComponent : MonoBehaviour
    {
    }

    private static DOTweenComponent _runner;

    public static Tweener DOFade(this Graphic target, float endValue, float duration)
    {
      return Play(() => target.color.a,
        a => target.color = new Color(target.color.r, target.color.g, target.color.b, a), endValue, duration);
    }

    public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
    {
      return Play(() => target.localPosition.y,
        y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, duration);
    }

    private static Tweener Play(Func<float> get, Action<float> set, float endValue, float duration)
    {
      if (_runner == null || !PlayerLoop.objects.Contains(_runner.gameObject))
      {
        _runner = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
      }
      var tween = new Tweener();
      _runner.StartCoroutine(tween.Run(get, set, endValue, duration));
      return tween;
    }
  }
}
