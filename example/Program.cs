// The start: plays the host's part for the game's scripts on the engine stand-in. It builds the three
// scenes, loads Preloader, then reads commands from standard input, one a line (see README.md), and
// after each prints the stand-ins' lines and what changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The state last printed, keyed by kind and object name ("active X", "text X", "pref KEY").
    /// PrintChanges prints what differs from it and then replaces it.
    /// </summary>
    static Dictionary<string, string> shown;

    public static void Main(string[] args)
    {
        Scenes.Register();
        // With no argument the prefs come from playerprefs.txt. After Reset, every pref change is
        // written back to that file.
        Host.Reset(args.Length > 0 ? args[0] : "playerprefs.txt");
        // Taken before any scene exists, so the prefs loaded from the file count as already shown.
        shown = State();
        // A new scene's objects are compared with how they were built.
        Host.SceneBuilt += () =>
        {
            // Only object entries are copied. So what a new scene's scripts change from Awake on
            // is printed, while prefs are still compared with their last printed values.
            foreach (KeyValuePair<string, string> pair in State().Where(pair => !pair.Key.StartsWith("pref "))) shown[pair.Key] = pair.Value;
        };
        // LoadScene only marks the scene as pending. The frame that follows builds it at its end,
        // and the Start calls wait for the frame after.
        SceneManager.LoadScene("Preloader");
        Host.Frame();
        PrintChanges();
        string line;
        // Reading stops at end of input or once Application.Quit has set HasQuit.
        while (!Host.HasQuit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without being echoed.
            if (line == "" || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // A method called through MethodInfo.Invoke has its exception wrapped in
                // TargetInvocationException, so the inner one carries the script's own message.
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
            }
            // Changes are printed after an error too, so whatever the command did before failing
            // still shows.
            PrintChanges();
        }
    }

    static void Run(string[] words)
    {
        // The trimmed line is not empty, so words holds at least one word.
        switch (words[0])
        {
            case "wait":
                // "wait 2" runs Math.Round(2 / FrameTime) = 60 frames, while "wait 0.01" rounds to
                // 0 frames.
                Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                return;
            case "press":
            {
                Component script = Find(words[1], out string methodName);
                MethodInfo method = script.GetType().GetMethod(methodName);
                // Every parameter receives the same third word. A method without parameters never
                // reads it, so only such methods work as "press Type.Method".
                object[] arguments = method.GetParameters().Select(parameter => Argument(parameter.ParameterType, words[2])).ToArray();
                // A returned IEnumerator is started as a coroutine on the script, which runs its
                // first step at once.
                if (method.Invoke(script, arguments) is IEnumerator routine) ((MonoBehaviour)script).StartCoroutine(routine);
                // One frame follows so Start, Update and due coroutines see the change.
                Host.Frame();
                return;
            }
            case "set":
            {
                Component script = Find(words[1], out string fieldName);
                FieldInfo field = script.GetType().GetField(fieldName);
                // The third word is converted to the field's own type in invariant culture, for
                // example "0.5" for a float field.
                field.SetValue(script, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
                Host.Frame();
                return;
            }
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    // TYPE.MEMBER: the live component of that type, and the member's name.
    static Component Find(string target, out string member)
    {
        string[] parts = target.Split('.');
        member = parts[1];
        // The type is looked up by its short name in every loaded assembly and must derive from
        // Component. First throws when none matches.
        Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
            .First(t => t.Name == parts[0] && typeof(Component).IsAssignableFrom(t));
        // Returns the first object, in creation order, that carries such a component, whether it
        // is active or not.
        return Host.Objects.Select(go => go.GetComponent(type)).First(component => component != null);
    }

    // A number, or the name of a scene object.
    static object Argument(Type type, string text) =>
        type == typeof(GameObject) ? Host.Objects.First(go => go.name == text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

    static Dictionary<string, string> State()
    {
        Dictionary<string, string> state = new Dictionary<string, string>();
        IReadOnlyList<GameObject> objects = Host.Objects;
        foreach (GameObject go in objects)
        {
            // A name shared by several objects is prefixed with its parent's name when it has one,
            // as with the four "Text" labels under the fill bars: "damageFillBar/Text".
            string name = objects.Count(other => other.name == go.name) > 1 && go.transform.parent != null
                ? go.transform.parent.gameObject.name + "/" + go.name : go.name;
            // Marked "+" when the object's own active flag is set and "-" when not, whatever its
            // parents are.
            state["active " + name] = go.activeSelf ? "+ " + name : "- " + name;
            Text text = go.GetComponent<Text>();
            if (text != null) state["text " + name] = name + " = " + text.text;
            Image image = go.GetComponent<Image>();
            if (image != null) state["fill " + name] = name + " fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
            AudioSource source = go.GetComponent<AudioSource>();
            if (source != null) state["mute " + name] = name + (source.mute ? " muted" : " unmuted");
        }
        foreach (KeyValuePair<string, object> pref in Host.Prefs) state["pref " + pref.Key] = "pref " + pref.Key + " = " + pref.Value;
        return state;
    }

    static void PrintChanges()
    {
        Dictionary<string, string> now = State();
        foreach (KeyValuePair<string, string> pair in now)
        {
            // New entries and changed values print. Entries of objects that no longer exist print
            // nothing.
            if ((!shown.TryGetValue(pair.Key, out string before) || before != pair.Value)) Console.WriteLine(pair.Value);
        }
        // Only a pref reports its removal.
        foreach (string key in shown.Keys.Where(key => key.StartsWith("pref ") && !now.ContainsKey(key))) Console.WriteLine(key + " deleted");
        shown = now;
    }
}
