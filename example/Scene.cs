// The engine's part: lays out what the game's scene holds, with the inspector fields set, sends the
// components Unity's messages, and turns a line such as `ManagerScripts.Playgame` into a button's OnClick.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public readonly List<MonoBehaviour> Components = new();

    // Laying out a scene replaces the one before, as loading a scene does.
    public Scene()
    {
        // Loaded is static, and Find returns the first match in list order, so objects of an
        // earlier scene would shadow these.
        GameObject.Loaded.Clear();
        foreach (var name in new[] { "Quiz1", "Quiz2", "Quiz3", "Continue", "Credits", "GameMenu", "SettingsMenu", "Adsv", "NetworkError" })
            new GameObject(name);
        // Names run "Quiz (0)" to "Quiz (299)", with hints to match.
        for (int i = 0; i < 300; i++)
        {
            new GameObject("Quiz (" + i + ")");
            new GameObject("Hint (" + i + ")");
        }
        // Keep this first: QuizTests reads Components[0] as ManagerScripts, and Send calls
        // components in list order.
        Components.Add(new ManagerScripts
        {
            hintText = new Text(), scoreText = new Text(), HiscoreText = new Text(), leveltext = new Text(),
            source = new AudioSource(),
            buttonsound = new AudioClip { name = "buttonsound" },
            correct = new AudioClip { name = "correct" },
            wrong = new AudioClip { name = "wrong" },
            QuizOne_ = new GameObject[100], QuizTwo_ = new GameObject[100], QuizThree_ = new GameObject[100],
            HintOne_ = new GameObject[100], HintTwo_ = new GameObject[100], HintThree_ = new GameObject[100],
        });
        Components.Add(new Manager());
        Components.Add(new UIScripts { countText = new Text(), unlockAchievementId = "clicker", incrementAchievementId = "steady_clicker" });
        Components.Add(new Playscripts());
        // Each message reaches every component before the next is sent, so all Awake calls run
        // before any Start.
        Send("Awake");
        Send("Start");
        Send("Update");
    }

    public void Send(string message)
    {
        foreach (var component in Components)
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    // `Component.Method args` calls a component's method; `Application.internetReachability NotReachable` sets an engine value.
    public void Click(string line)
    {
        // An empty line, or a word without a dot, throws here or below; Program reports it and
        // goes on.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var names = words[0].Split('.');
        object target = Components.FirstOrDefault(c => c.GetType().Name == names[0]);
        // With no component of that name, the name is looked up as a static UnityEngine class and
        // target stays null.
        var type = target?.GetType() ?? typeof(GameObject).Assembly.GetType("UnityEngine." + names[0]);
        // A property is tried before a method, and takes only the next word.
        var property = type.GetProperty(names[1]);
        if (property != null)
            property.SetValue(target, Parse(words[1], property.PropertyType));
        else
        {
            var method = type.GetMethod(names[1]);
            // One word per parameter; extra words are ignored, too few throw.
            method.Invoke(target, method.GetParameters().Select((p, i) => Parse(words[i + 1], p.ParameterType)).ToArray());
        }
        // One Update per press, like a frame.
        Send("Update");
    }

    /// <summary>
    /// Enum names are case-sensitive; "42" becomes a long where the parameter is one.
    /// </summary>
    static object Parse(string word, Type type) => type.IsEnum ? Enum.Parse(type, word) : Convert.ChangeType(word, type);

    // What the screen shows: each Text, and the names of the active objects.
    public string Screen() =>
        string.Join(" | ", Components.SelectMany(c => c.GetType().GetFields().Where(f => f.FieldType == typeof(Text))
            .Select(f => f.Name + ": " + ((Text)f.GetValue(c)).text)))
        + "\nActive: " + string.Join(", ", GameObject.Loaded.Where(o => o.activeSelf).Select(o => o.name));
}
