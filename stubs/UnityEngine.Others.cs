// Stand-in for the Unity engine's UI, scene manager and analytics: texts and images hold their
// values; scene loads are the host's (see Host); an analytics event writes one line.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;

        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "";

        public static Scene GetActiveScene() => new Scene { name = active };

        // The load happens at the end of the current frame.
        public static void LoadScene(string sceneName) => Host.RequestLoad(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName) => Host.RequestLoad(sceneName);
    }
}

namespace UnityEngine.Analytics
{
    public static class AnalyticsEvent
    {
        public static void Custom(string customEventName, IDictionary<string, object> eventData) =>
            Host.Write("analytics " + customEventName + string.Concat(eventData.Select(pair => " " + pair.Key + "=" + pair.Value)));
    }
}
