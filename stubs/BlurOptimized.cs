// Stand-in for the Standard Assets image effect BlurOptimized (UnityStandardAssets.ImageEffects): a
// renderer effect, so nothing is drawn; enabled is whether the camera blurs.
namespace UnityStandardAssets.ImageEffects
{
  public class BlurOptimized : UnityEngine.MonoBehaviour
  {
  }
}
