// Stand-in for Android's Java bridge (UnityEngine.AndroidJavaClass, AndroidJavaObject), with only what
// MainMenuManager._ShareButton calls. An intent keeps the action, type and extras it is given;
// Intent.createChooser returns an object holding the intent; the current activity's startActivity
// with a chooser of a SEND intent writes "share <its EXTRA_TEXT>".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;
        string action, type;
        internal AndroidJavaObject chosenIntent;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        // Intent's setters, which return the intent.
        public T Call<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "setAction": action = (string)args[0]; break;
                case "setType": type = (string)args[0]; break;
                case "putExtra": extras[(string)args[0]] = args[1]; break;
                default: throw new NotSupportedException(className + "." + methodName);
            }
            return (T)(object)this;
        }

        // The activity's startActivity.
        public void Call(string methodName, params object[] args)
        {
            if (methodName != "startActivity") throw new NotSupportedException(className + "." + methodName);
            AndroidJavaObject intent = ((AndroidJavaObject)args[0]).chosenIntent;
            if (intent != null && intent.action == "android.intent.action.SEND")
                Host.Write("share " + intent.extras["android.intent.extra.TEXT"]);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            switch (className + "." + fieldName)
            {
                case "android.content.Intent.ACTION_SEND": return (T)(object)"android.intent.action.SEND";
                case "android.content.Intent.EXTRA_TEXT": return (T)(object)"android.intent.extra.TEXT";
                case "com.unity3d.player.UnityPlayer.currentActivity": return (T)(object)new AndroidJavaObject("android.app.Activity");
                default: throw new NotSupportedException(className + "." + fieldName);
            }
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (className + "." + methodName != "android.content.Intent.createChooser")
                throw new NotSupportedException(className + "." + methodName);
            return (T)(object)new AndroidJavaObject("android.content.Intent") { chosenIntent = (AndroidJavaObject)args[0] };
        }
    }
}
