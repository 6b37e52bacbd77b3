// Stand-in for the video ad service (UnityEngine.Advertisements): an ad is ready unless a test says
// no, and showing one writes a line and reports at once that it was watched to the end.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static bool ready = true;

        public static void SetReadyForTest(bool value) => ready = value;

        public static bool IsReady(string placementId) => ready;

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Host.Write("ad " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
