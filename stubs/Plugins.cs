/*
 * Stand-ins for the plug-ins the scripts use: Unity UI (Button, Image), TextMeshPro's
 * TextMeshProUGUI, Unity Ads (no ad service: an ad plays to its end unless a test sets another
 * result), the Assertions namespace, the post-processing stack's PostProcessingBehaviour and
 * GraphicsUtils, and SocialConnector's share sheet (printed, not shown).
 */
using System;
using System.Globalization;
using StandIn;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        bool isInteractable = true;

        public bool interactable
        {
            get { return isInteractable; }
            set { if (Engine.Changed(ref isInteractable, value)) Engine.Print($"interactable {gameObject.Path} {value}"); }
        }
    }

    public class Image : Behaviour { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        string shown = "";

        public string text
        {
            get { return shown; }
            set { if (Engine.Changed(ref shown, value)) Engine.Print($"text {gameObject.Path} {value}"); }
        }

        public void SetText(string format, float arg0) { text = string.Format(CultureInfo.InvariantCulture, format, arg0); }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;

        /// <summary>How the next ads end; a test may set another result.</summary>
        public static ShowResult Result = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode) { initialized = true; }

        public static bool IsReady(string placementId) { return initialized; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Engine.Print($"ad {placementId} {Result}");
            showOptions?.resultCallback?.Invoke(Result);
        }

        internal static void Reset()
        {
            initialized = false;
            Result = ShowResult.Finished;
        }
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert { }
}

namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour { }

    public static class GraphicsUtils
    {
        public static void Destroy(Object obj) { Object.Destroy(obj); }
    }
}

namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url, string textureUrl)
        {
            Engine.Print($"share {text} | {url} | {textureUrl}");
        }
    }
}
