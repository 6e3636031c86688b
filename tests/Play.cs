/*
 * Builds, for each test, the objects that a scene would hold, then reaches into the game's scripts
 * to drive them and read them back. xUnit makes a new instance for every test, so the
 * constructor's Host.Reset runs before each one. Tests create objects with Make, At, Add, Bar,
 * Label, Canvas or Page, step them through Host, and check them with name-based lookups such as
 * Index, X and Y. Scripts named only by a string are found by reflection in the assembly that
 * holds repro, so InlineData rows can choose which page script a test uses.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the scene files do in the engine: make the objects that the scripts find and put the scripts on them.
public abstract class Play
{
    protected Play()
    {
        Host.Reset("TestScene");
    }

    /// <summary>
    /// Sets CurrentUICulture for the running thread; new CultureInfo throws on a culture name it
    /// does not know.
    /// </summary>
    protected static void Language(string culture)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
    }

    protected static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        if (parent != null)
        {
            // With worldPositionStays false the child keeps a local position of zero, so it sits
            // at its parent's position rather than at the world origin.
            made.transform.SetParent(parent.transform, false);
        }
        return made;
    }

    protected static GameObject At(string name, float x, float y, GameObject parent = null)
    {
        GameObject made = Make(name, parent);
        // Without a parent, localPosition is also the world position that tests later compare
        // against transform.position.
        made.transform.localPosition = new Vector3(x, y, 0);
        return made;
    }

    protected static T Add<T>(string name) where T : Component
    {
        return Make(name).AddComponent<T>();
    }

    protected static Component Attach(GameObject target, string script)
    {
        // Builds AddComponent<T> for a type known only by its name; if the name is not in that
        // assembly, GetType returns null and MakeGenericMethod throws.
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(repro).Assembly.GetType(script)).Invoke(target, null);
    }

    // What a button's click does: calls the method of the script on the object.
    protected static void Call(GameObject target, string script, string method)
    {
        System.Type type = typeof(repro).Assembly.GetType(script);
        // Gets the component of that type from target, then invokes the named public parameterless
        // method on it with no arguments.
        type.GetMethod(method).Invoke(typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(target, null), null);
    }

    // A page as its scene has it: the loading bar, the header and the page's director.
    protected static Image Page(int number)
    {
        // The director's script name comes from the number, so Page(4) attaches Stage4Director;
        // the bar is returned so a test can set fillAmount to 1 and see what the director loads.
        Image bar = Bar();
        Label("HeaderStageName");
        Attach(Make("Director"), "Stage" + number + "Director");
        return bar;
    }

    protected static Image Bar()
    {
        Image bar = Add<Image>("ProgressBarPrefab");
        bar.fillAmount = 0;
        return bar;
    }

    protected static GameObject Canvas()
    {
        GameObject canvas = Make("Canvas");
        canvas.AddComponent<Canvas>();
        return canvas;
    }

    protected static Text Label(string name, GameObject parent = null)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    protected static Button Selectable(string name)
    {
        return Add<Button>(name);
    }

    protected static T Field<T>(object script, string field)
    {
        // Reads an instance field of any visibility; a missing field name makes GetField return
        // null and the call throw, and a mismatched T fails the cast.
        return (T)script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(script);
    }

    protected static void SetField(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    protected static bool Sent(string key)
    {
        // True once any recorded event named Pages has the key in its data, for example Page1
        // after the first page has run.
        return Host.Events.Any(e => e.name == "Pages" && e.data.ContainsKey(key));
    }

    protected static int Index(string name)
    {
        // Sibling order among children of the same parent; a higher index draws later, so it is on
        // top. Find returns null for a name with no active object, and this call then throws.
        return GameObject.Find(name).transform.GetSiblingIndex();
    }

    protected static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }

    protected static float Y(string name)
    {
        return GameObject.Find(name).transform.position.y;
    }

    protected static string Scene
    {
        // Tests read this after a frame to learn which scene a script loaded.
        get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
    }
}
