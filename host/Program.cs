// The start: does the engine's part for the game's scripts. It builds each scene's objects as the
// scene's inspector fills them, runs the frames, and takes the player's input as typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// One frame of game time; wait turns seconds into frames at 30 per second, so wait 1.5 runs 45
    /// frames and wait 0.01 rounds 0.3 down to none.
    /// </summary>
    const float FrameLength = 1f / 30;

    // One object each for all the scripts of a scene.
    static readonly string[] panels =
    {
        "tekerlek_panel", "arac_renk_panel", "far_renk_panel", "ruzgarlik_renk_panel", "tampon_renk_panel"
    };

    // The Slider or Text that a script takes with GetComponent sits on the script's own object.
    static readonly Dictionary<Type, Type> ownComponents = new Dictionary<Type, Type>
    {
        { typeof(PressAnyKeyToContinue), typeof(Text) },
        { typeof(ProgressBar), typeof(Slider) },
        { typeof(ExampleAddictive), typeof(Slider) },
    };

    /// <summary>
    /// Each argument is a saved pref for Start; then each input line is one command, until input
    /// ends or a script calls Application.Quit, and quit is printed either way.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        Console.WriteLine("quit");
    }

    /// <summary>
    /// A new game: the saved PlayerPrefs given as KEY=VALUE (a value with a '.' is a float), then
    /// the first scene.
    /// </summary>
    public static void Start(params string[] prefs)
    {
        Engine.Reset();
        // Must be set before the first LoadLevel, since Engine.Build asks this builder for every
        // scene's objects, including the scenes that DPLoadScreen loads.
        Engine.sceneBuilder = BuildScene;
        Engine.sceneLoaded = name => Console.WriteLine("scene " + name);
        foreach (string pref in prefs)
        {
            string[] pair = pref.Split('=');
            // LIVES=3 saves the int 3 and SPEED=2.5 the float 2.5; the stub's GetInt and GetFloat
            // read 0 for a value of the other type, so the dot decides which getter sees it.
            if (pair[1].Contains('.'))
            {
                PlayerPrefs.SetFloat(pair[0], float.Parse(pair[1], CultureInfo.InvariantCulture));
            }
            else
            {
                PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
            }
        }
        // The first scene is built and placed at once, so Awake runs here while Start waits for
        // the first frame that a command runs.
        Application.LoadLevel("giris");
    }

    /// <summary>Carries out one command line; one that can't be carried out prints why.</summary>
    public static void Run(string line)
    {
        // Runs of spaces count as one; a blank line leaves no words and ends in the unknown
        // command message.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A click or slide is not carried out here but handed to the frame, which runs it after
        // Start and before Update, as Unity's event system would.
        Action input = null;
        try
        {
            switch (words.Length > 0 ? words[0] : "")
            {
                case "wait":
                    // Stops early once a script quits, so no frames run after Application.Quit.
                    for (int frames = (int)Math.Round(Number(Word(words, 1)) * 30); frames > 0 && !Engine.quit; frames--)
                    {
                        Engine.Frame(FrameLength);
                    }
                    return;
                case "key":
                    KeyCode key;
                    if (!Enum.TryParse(Word(words, 1), out key))
                    {
                        throw new ArgumentException("no key " + words[1]);
                    }
                    // The key goes into Engine's pending set and becomes keysDown in the frame run
                    // below, so scripts see GetKeyDown true for just that one frame.
                    Engine.PressKey(key);
                    break;
                case "click":
                    // The script and method are found now, so a bad target is reported before any
                    // frame runs; the call itself waits for the frame.
                    input = Click(Word(words, 1), words.Skip(2).ToArray());
                    break;
                case "slide":
                    Slider slider = Field(Word(words, 1)) as Slider;
                    if (slider == null)
                    {
                        throw new ArgumentException(words[1] + " is not a Slider");
                    }
                    float value = Number(Word(words, 2));
                    // The value is set inside the frame; the stub Slider raises onValueChanged
                    // only when the value differs, so sliding to the current value runs no
                    // handler.
                    input = () => slider.value = value;
                    break;
                case "show":
                    Show();
                    // Like wait, show returns before the single frame below; every other command
                    // advances time by exactly one frame.
                    return;
                default:
                    throw new ArgumentException("unknown command");
            }
            Engine.Frame(FrameLength, input);
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
        {
            Console.WriteLine("can't do \"" + line + "\": " + e.Message);
        }
    }

    /// <summary>
    /// A short command gives a readable ArgumentException instead of an index error.
    /// </summary>
    static string Word(string[] words, int index)
    {
        if (index >= words.Length)
        {
            throw new ArgumentException("an argument is missing");
        }
        return words[index];
    }

    /// <summary>
    /// Invariant culture, so the decimal separator is always '.', whatever the machine's locale.
    /// </summary>
    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>What a UI button's On Click does: calls SCRIPT.METHOD with its argument.</summary>
    static Action Click(string target, string[] args)
    {
        // modifiye.sliderupdate splits into the script modifiye and the method sliderupdate; with
        // no dot, IndexOf gives -1 and the whole target is also taken as the method name.
        MonoBehaviour script = Script(target.Split('.')[0]);
        MethodInfo method = script.GetType().GetMethod(target.Substring(target.IndexOf('.') + 1));
        if (method == null)
        {
            throw new ArgumentException("no method " + target);
        }
        ParameterInfo[] parameters = method.GetParameters();
        if (args.Length != parameters.Length)
        {
            throw new ArgumentException(target + " takes " + parameters.Length + " argument(s)");
        }
        // Each word is converted to its parameter's type, so click X.M 3 passes the int 3 to
        // M(int); a word that doesn't convert throws and no frame runs.
        object[] values = parameters.Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        return () => method.Invoke(script, values);
    }

    /// <summary>The scene's script of that name, active or not.</summary>
    public static MonoBehaviour Script(string name)
    {
        // Takes the first script, in object order, whose type name matches, inactive ones
        // included, so of two scripts of one type the later one can't be reached.
        foreach (MonoBehaviour script in Engine.Scripts())
        {
            if (script.GetType().Name == name)
            {
                return script;
            }
        }
        throw new ArgumentException("no script " + name + " in this scene");
    }

    /// <summary>The value of SCRIPT.FIELD in the scene.</summary>
    static object Field(string target)
    {
        MonoBehaviour script = Script(target.Split('.')[0]);
        // Only public instance fields are found, the same ones Build fills.
        FieldInfo field = script.GetType().GetField(target.Substring(target.IndexOf('.') + 1));
        if (field == null)
        {
            throw new ArgumentException("no field " + target);
        }
        return field.GetValue(script);
    }

    static void Show()
    {
        // Prints the scene and time scale, each object with its activity and the state of its UI
        // and engine components, each Material field of each script, then the saved prefs in key
        // order.
        Console.WriteLine("scene " + Engine.sceneName + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        foreach (GameObject gameObject in Engine.objects)
        {
            // State gives null for scripts and other unlisted components, which the filter drops.
            IEnumerable<string> states = gameObject.components.Select(State).Where(s => s != null);
            Console.WriteLine("  " + string.Join(", ", new[] { gameObject.name, gameObject.activeSelf ? "active" : "inactive" }.Concat(states)));
        }
        foreach (MonoBehaviour script in Engine.Scripts())
        {
            foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Material)))
            {
                Material material = (Material)field.GetValue(script);
                Console.WriteLine("  material " + material.name + " " + material.color);
            }
        }
        foreach (KeyValuePair<string, object> pref in PlayerPrefs.saved)
        {
            Console.WriteLine("  " + pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
        }
    }

    static string State(Component component)
    {
        switch (component)
        {
            case Text text:
                return "text \"" + text.text + "\"" + (text.enabled ? "" : " hidden");
            case Slider slider:
                return "slider " + slider.value.ToString(CultureInfo.InvariantCulture);
            case Button button:
                return button.interactable ? "button" : "button not interactable";
            case Image image:
                return "image " + (image.overrideSprite == null ? "none" : image.overrideSprite.name);
            case Animator animator:
                return "animator " + (animator.enabled ? "enabled" : "disabled") + " " + animator.state;
            case Light light:
                return "light " + light.color;
            case AudioSource source:
                return "played " + (source.played == null ? "nothing" : source.played.name);
        }
        return null;
    }

    /// <summary>The objects of a scene, by the names that the scripts load.</summary>
    static void BuildScene(string name)
    {
        // Called through Engine.Build while Engine.building is set, so everything made here is
        // held apart from the scene until it is placed; any scene name not listed gets the default
        // pair of scripts, and AddictiveScene adds no objects.
        switch (name)
        {
            case "giris":
                Build(typeof(gir));
                break;
            case "LoadScreen":
            case "LoadScreenPressToContinue":
            case "LoadScreenPressToContinue1":
                Build(typeof(PressAnyKeyToContinue), typeof(ProgressBar));
                break;
            case "garage":
                Build(typeof(buton_konrolleri), typeof(aktiflik_kontrol), typeof(modifiye), typeof(modifiye_tekerlek),
                    typeof(modifiye_ruzgarlik), typeof(bolum_giris), typeof(Example), typeof(ExampleAddictive));
                break;
            case "AddictiveScene":
                break;
            default:
                Build(typeof(arayuz_butonlari), typeof(cikis_kontrol));
                break;
        }
    }

    /// <summary>
    /// An object for each script, and for each of its public fields a new object of the field's
    /// type named after the field, as an inspector fills them; a name that two scripts share says
    /// whose the object is. A script's field of another script's type is that script.
    /// </summary>
    static void Build(params Type[] types)
    {
        // First an object per script, with any own component added before the script so that
        // GetComponent finds it once the script wakes; nothing wakes yet while a scene is being
        // built.
        List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        foreach (Type type in types)
        {
            GameObject gameObject = new GameObject(type.Name);
            Type own;
            if (ownComponents.TryGetValue(type, out own))
            {
                gameObject.AddComponent(own);
            }
            scripts.Add((MonoBehaviour)gameObject.AddComponent(type));
        }
        Dictionary<string, GameObject> panelObjects = new Dictionary<string, GameObject>();
        // Every script exists before any field is filled, so a field can point to any script of
        // the scene, whatever the order of the types.
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                Type type = field.FieldType;
                // The shops call the stripe panel tampon_rengi_panel.
                string panel = field.Name == "tampon_rengi_panel" ? "tampon_renk_panel" : field.Name;
                // When two or more of the scene's types have a public field of this name, the
                // object is named SCRIPT.FIELD instead of FIELD alone.
                string name = types.Count(t => t.GetField(field.Name) != null) > 1
                    ? script.GetType().Name + "." + field.Name
                    : field.Name;
                object value;
                // A field typed as one of the scene's scripts gets that script rather than a new
                // object.
                if (scripts.Any(s => s.GetType() == type))
                {
                    value = scripts.First(s => s.GetType() == type);
                }
                else if (type == typeof(GameObject) && panels.Contains(panel))
                {
                    // The first script naming a panel makes its object and later ones share it, so
                    // all scripts show and hide the same panel.
                    if (!panelObjects.ContainsKey(panel))
                    {
                        panelObjects[panel] = new GameObject(panel);
                    }
                    value = panelObjects[panel];
                }
                else if (type == typeof(GameObject))
                {
                    value = new GameObject(name);
                }
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    GameObject gameObject = new GameObject(name);
                    value = gameObject.AddComponent(type);
                    // A Button gets an Image beside it, since Button.image reads the Image on its
                    // own object.
                    if (type == typeof(Button))
                    {
                        gameObject.AddComponent<Image>();
                    }
                }
                else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
                {
                    // Assets such as Material, Sprite or AudioClip are made bare, named after the
                    // field, and belong to no object.
                    UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
                    asset.name = name;
                    value = asset;
                }
                else
                {
                    // Numbers, strings, arrays and other plain fields keep their defaults.
                    continue;
                }
                field.SetValue(script, value);
            }
            // Wired only after the loop has filled modifiye's own sliders, which Wire reads.
            if (script is modifiye renk)
            {
                Wire(renk);
            }
        }
    }

    /// <summary>modifiye's sliders call their handlers through onValueChanged.</summary>
    static void Wire(modifiye renk)
    {
        // Each slider group calls its handler with no argument, dropping the value the slider
        // passes.
        foreach (Slider slider in new[] { renk.kirmizi, renk.yesil, renk.mavi })
        {
            slider.onValueChanged.AddListener(value => renk.sliderupdate());
        }
        foreach (Slider slider in new[] { renk.aracfar_kirmizi, renk.aracfar_yesil, renk.aracfar_mavi })
        {
            slider.onValueChanged.AddListener(value => renk.farslider());
        }
        foreach (Slider slider in new[] { renk.tampon1_kirmizi, renk.tampon1_yesil, renk.tampon1_mavi })
        {
            slider.onValueChanged.AddListener(value => renk.tampon1_slider());
        }
        foreach (Slider slider in new[] { renk.tampon2_kirmizi, renk.tampon2_yesil, renk.tampon2_mavi })
        {
            slider.onValueChanged.AddListener(value => renk.tampon2_slider());
        }
    }
}
