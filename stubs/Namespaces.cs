// Stand-ins for namespaces the scripts import but take nothing from (the engine's UI, scene
// management and ads packages, and the DOTween plug-in): one empty type each, so the using lines
// resolve.
namespace UnityEngine.UI
{
    public static class Text
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}

namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
