// The host's part that Unity plays: the game's scene built in code, a player's button press, tap and a print of the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code and drives it frame by frame. Build must run first, because Get,
/// Press, Cars, TapCar and Screen all read the dictionary it fills.
/// </summary>
public static class GameScene
{
    public const float FrameTime = 1f / 30f;

    // the scene's one object of each of the game's components
    static readonly Type[] sceneTypes =
    {
        typeof(Data), typeof(MainCamera), typeof(FishObject), typeof(Sound_Control), typeof(UI_Control), typeof(Localizing),
        typeof(AdMob), typeof(LuckyItem), typeof(LuckItemValue), typeof(DisplayTextPanel), typeof(Laboratory_Menu),
        typeof(FishShop_Menu), typeof(Boast_Menu), typeof(Reward_Menu), typeof(Finish_Menu), typeof(Purchase_Menu),
        typeof(Picture_Menu), typeof(Option_Menu)
    };

    /// <summary>
    /// Build fills this with one component per sceneTypes entry, keyed by that exact type. Get and
    /// Press look objects up here, and Build's field pass gives these same objects to any public
    /// field of that type.
    /// </summary>
    static readonly Dictionary<Type, Component> scene = new Dictionary<Type, Component>();

    public static T Get<T>() where T : Component
    {
        // Throws KeyNotFoundException for a type outside sceneTypes, or before Build has run,
        // because the key must match exactly.
        return (T)scene[typeof(T)];
    }

    /// <summary>
    /// The engine's FindObjectsOfType(false) skips an inactive prefab, so the prefab gets no Awake,
    /// Start or Update, no ray can hit it, and Build's field pass never reaches it. For that reason
    /// Build wires prefab components by hand.
    /// </summary>
    static GameObject Prefab(string name, params Type[] componentTypes)
    {
        GameObject prefab = new GameObject(name);
        foreach (Type type in componentTypes)
        {
            prefab.AddComponent(type);
        }
        prefab.SetActive(false);
        return prefab;
    }

    static GameObject Child(Component owner, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = owner.transform;
        return child;
    }

    // an oval track round the middle of the area where cars appear
    static List<GameObject> Track(FishObject owner, int points, float radiusX, float radiusZ)
    {
        List<GameObject> track = new List<GameObject>();
        for (int i = 0; i < points; i++)
        {
            // Points are evenly spaced. On the 12-point track, i = 3 gives angle π/2 and the point
            // (88, 10, 2 + 17) = (88, 10, 19).
            double angle = 2.0 * Math.PI * i / points;
            track.Add(Child(owner, "PathPoint"));
            track[i].transform.position = new Vector3(88f + radiusX * (float)Math.Cos(angle), 10f, 2f + radiusZ * (float)Math.Sin(angle));
        }
        return track;
    }

    /// <summary>
    /// The steps run in this order: scene objects, then fields that need set content, then a
    /// reflection pass over every field still null, then tags, parents and hiding. The pass skips
    /// fields that are already set, so values set by hand survive it.
    /// </summary>
    public static void Build()
    {
        Engine.NewScene();
        scene.Clear();
        foreach (Type type in sceneTypes)
        {
            scene[type] = new GameObject(type.Name).AddComponent(type);
        }

        FishObject fishObject = Get<FishObject>();
        fishObject.LevelFishPrefab_List = new List<GameObject>();
        fishObject.FishEachCoinValue_List = new List<int>();
        for (int level = 0; level <= 88; level++)
        {
            GameObject car = Prefab("Car_" + level, typeof(FishMove), typeof(BoxCollider));
            car.GetComponent<BoxCollider>().size = new Vector3(2f, 1.5f, 4f);
            fishObject.LevelFishPrefab_List.Add(car);
            // Coin value is 5 × 1.2^level, truncated: level 0 gives 5, level 1 gives 6, and level
            // 10 gives 30 (5 × 6.19 = 30.96).
            fishObject.FishEachCoinValue_List.Add((int)(5 * Math.Pow(1.2, level)));
        }
        fishObject.PathObjectList_00 = Track(fishObject, 12, 50f, 17f);
        fishObject.PathObjectList_01 = Track(fishObject, 16, 60f, 20f);
        fishObject.CameraPosition_00 = Child(fishObject, "CameraPosition_00");
        fishObject.CameraPosition_00.transform.position = new Vector3(88f, 100f, 2f);
        fishObject.CameraPosition_01 = Child(fishObject, "CameraPosition_01");
        fishObject.CameraPosition_01.transform.position = new Vector3(88f, 130f, 2f);
        fishObject.appearParticle_Prefab = Prefab("AppearParticle", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        fishObject.jumpParticle_Prefab_00 = Prefab("JumpParticle_00", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        fishObject.jumpParticle_Prefab_01 = Prefab("JumpParticle_01", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        fishObject.jumpParticle_Prefab_02 = Prefab("JumpParticle_02", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        fishObject.bubble_Prefab = Prefab("Bubble");
        fishObject.catchedRound_Prefab = Prefab("CatchedRound");
        fishObject.FishCoinBubblePrefab = Prefab("FishCoinBubble", typeof(FishCoinBubble), typeof(TextMesh), typeof(TextMesh));
        FishCoinBubble coinBubble = fishObject.FishCoinBubblePrefab.GetComponent<FishCoinBubble>();
        // GetComponents returns the two TextMesh components in the order they were added, so the
        // first becomes ValueText and the second ValueBackText.
        coinBubble.ValueText = fishObject.FishCoinBubblePrefab.GetComponents<TextMesh>()[0];
        coinBubble.ValueBackText = fishObject.FishCoinBubblePrefab.GetComponents<TextMesh>()[1];
        fishObject.FishEgg_Prefab = Prefab("FishEgg", typeof(Fish_Egg));
        // Set by hand because the prefab is inactive, which puts it out of reach of the field pass
        // below.
        fishObject.FishEgg_Prefab.GetComponent<Fish_Egg>().FishObject = fishObject;
        // units, ten-thousands, hundred-millions
        fishObject.FishCoinTextUIList = new List<Text>();
        for (int i = 0; i < 3; i++)
        {
            fishObject.FishCoinTextUIList.Add(Child(fishObject, "FishCoinText_" + i).AddComponent<Text>());
        }

        LuckyItem luckyItem = Get<LuckyItem>();
        luckyItem.tag = "Lucky";
        luckyItem.gameObject.AddComponent<BoxCollider>().size = new Vector3(8f, 3f, 8f);
        luckyItem.airPlaneList = new List<GameObject>();
        luckyItem.airPlane_Prop1Blur_List = new List<GameObject>();
        for (int i = 0; i < 4; i++)
        {
            luckyItem.airPlaneList.Add(Child(luckyItem, "AirPlane_" + i));
            luckyItem.airPlane_Prop1Blur_List.Add(Child(luckyItem.airPlaneList[i].transform, "Prop1Blur"));
        }
        luckyItem.finalPositionList = new List<Vector3> { new Vector3(-40f, 14f, 2f), new Vector3(220f, 14f, 2f), new Vector3(88f, 14f, -80f), new Vector3(88f, 14f, 90f) };

        Get<DisplayTextPanel>().gameObject.AddComponent<Animation>();
        FishShop_Menu fishShop = Get<FishShop_Menu>();
        fishShop.MyFish_3ItemList = new List<MyFish_3Item>();
        // The test i × 3 <= 88 gives 30 rows, i from 0 to 29, and the last row holds levels 87, 88
        // and 89.
        for (int i = 0; i * 3 <= 88; i++)
        {
            fishShop.MyFish_3ItemList.Add(Child(fishShop, "MyFish_3Item").AddComponent<MyFish_3Item>());
        }
        Purchase_Menu purchase = Get<Purchase_Menu>();
        purchase.PurchaseItemList = new List<PurchaseItem> { Child(purchase, "PurchaseItem").AddComponent<PurchaseItem>() };

        // every other field: the scene's one object of its type, else a new object of its own under its owner
        Queue<MonoBehaviour> owners = new Queue<MonoBehaviour>(UnityEngine.Object.FindObjectsOfType<MonoBehaviour>(false));
        // A worklist of every behaviour active at this point. Behaviours created during the pass
        // are queued as well, so their own fields get filled in turn.
        while (owners.Count > 0)
        {
            MonoBehaviour owner = owners.Dequeue();
            // Only public fields declared on the behaviour's own class are filled; inherited
            // fields keep their values.
            FieldInfo[] fields = owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            // GameObject and Button fields go first, so a button already exists when a text named
            // after it looks it up. OrderBy is stable, so the other fields keep their GetFields
            // order.
            foreach (FieldInfo field in fields.OrderBy(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(Button) ? 0 : 1))
            {
                // the player's chosen car starts empty
                if (field.GetValue(owner) != null || field.Name.StartsWith("catch"))
                {
                    // A field set by hand above, or by an earlier step, keeps its value.
                    continue;
                }
                if (scene.ContainsKey(field.FieldType))
                {
                    // An exact type match shares the scene's object. For example,
                    // Reward_Menu.FishObject gets the scene's FishObject and
                    // UI_Control.Finish_Menu gets the scene's Finish_Menu, not new copies.
                    field.SetValue(owner, scene[field.FieldType]);
                }
                else if (field.FieldType == typeof(Sprite))
                {
                    field.SetValue(owner, new Sprite());
                }
                else if (field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType))
                {
                    // a text or image goes under its button ("UpgradeBtnText" under "UpgradeBtn", "FirstClickText" under "FirstClickTextBtn")
                    FieldInfo button = fields.FirstOrDefault(f => f.Name.EndsWith("Btn") && f != field && (field.Name.StartsWith(f.Name) || f.Name == field.Name + "Btn"));
                    // The button's value is read here. It is already set when that field is a
                    // GameObject or a Button, because those fields ran first.
                    object parent = button != null ? button.GetValue(owner) : owner;
                    // A GameObject parent is passed as its Transform. The child's name reads like
                    // "Boast_Menu.BoastText".
                    GameObject child = Child(parent as Component ?? ((GameObject)parent).transform, owner.gameObject.name + "." + field.Name);
                    if (field.FieldType == typeof(GameObject))
                    {
                        field.SetValue(owner, child);
                    }
                    else
                    {
                        // A component field gets a new child object carrying that component. A new
                        // MonoBehaviour joins the queue so its own fields are filled later.
                        field.SetValue(owner, child.AddComponent(field.FieldType));
                        if (field.GetValue(owner) is MonoBehaviour behaviour)
                        {
                            owners.Enqueue(behaviour);
                        }
                    }
                }
            }
        }

        // Camera.main finds the active camera tagged MainCamera, so without this tag it finds
        // none.
        Get<MainCamera>().mainCamera.tag = "MainCamera";
        // Reparenting under the double image makes the progress hide along with it, because the
        // active state follows the parent.
        fishObject.FishCoinDoubleProgress.transform.parent = fishObject.FishCoinDouble_Img.transform;
        fishObject.FishCoinDouble_Img.SetActive(false);
        fishObject.FishCoin_Double_CoolTime_Progress.gameObject.SetActive(false);
        fishObject.FishCoin_Reward_CoolTime_Progress.gameObject.SetActive(false);
        // The first seven types, Data through AdMob, stay active. LuckyItem and every panel after
        // it start hidden and get Awake and Start only on the first frame they are active.
        foreach (Type type in sceneTypes.Skip(7))
        {
            scene[type].gameObject.SetActive(false);
        }
    }

    // a button's On Click: a public method, with at most one argument, of one of the scene's components or of its object
    public static void Press(string target, string argument)
    {
        // The target takes the form "Type.Method", for example "Boast_Menu.FishSetAndActive" with
        // argument "12". An unknown type name makes First throw InvalidOperationException.
        string[] names = target.Split('.');
        object receiver = scene[sceneTypes.First(type => type.Name == names[0])];
        int argumentCount = argument == null ? 0 : 1;
        // The method is chosen by name and argument count alone: the first match that GetMethods
        // returns.
        MethodInfo method = receiver.GetType().GetMethods().First(m => m.Name == names[1] && m.GetParameters().Length == argumentCount);
        object[] arguments = new object[argumentCount];
        if (argument != null)
        {
            Type parameterType = method.GetParameters()[0].ParameterType;
            // "12" becomes int 12 and "true" becomes bool true, and an enum parameter takes a
            // member name. The invariant culture reads "0.5" the same way on every machine.
            arguments[0] = parameterType.IsEnum ? Enum.Parse(parameterType, argument) : Convert.ChangeType(argument, parameterType, CultureInfo.InvariantCulture);
        }
        // DoNotWrapExceptions lets an exception from the game method surface as itself, not
        // wrapped in a TargetInvocationException.
        method.Invoke(receiver, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        Engine.Frame(FrameTime);
    }

    // the cars on the track, lowest level first
    public static List<FishMove> Cars()
    {
        return Get<FishObject>().LevelFishMove_List.FindAll(car => car.gameObject.activeSelf).OrderBy(car => car.fishLevel).ToList();
    }

    // a tap at a screen point, which the camera turns into world (x, z)
    public static void Tap(float x, float y)
    {
        // Update sees the press only during the frame that follows, because every frame ends by
        // clearing input.
        Input.MouseDown(new Vector3(x, y, 0f));
        Engine.Frame(FrameTime);
    }

    public static void TapCar(int index)
    {
        // The car's world x and z go in as the screen point, and the camera maps them back to the
        // same x and z. An index beyond the active cars throws.
        Vector3 position = Cars()[index].transform.position;
        Tap(position.x, position.z);
    }

    public static void Back()
    {
        Input.KeyDown(KeyCode.Escape);
        Engine.Frame(FrameTime);
    }

    public static void Wait(float seconds)
    {
        // The frame count is recomputed on each pass: 2 seconds gives 60 frames, and 0.01 seconds
        // rounds to 0. The loop stops early once Application.Quit has run.
        for (int i = 0; i < Mathf.RoundToInt(seconds / FrameTime) && !Application.quit; i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    static void PrintText(StringBuilder screen, string owner, Component text, string value)
    {
        // Null, hidden and empty texts are left out, and line breaks become spaces so each text
        // prints on one line.
        if (text != null && text.gameObject.activeInHierarchy && value != string.Empty)
        {
            screen.AppendLine("  " + owner + ": " + value.Replace("\n", " "));
        }
    }

    // what the player sees: texts, open panels, the plane, cars and progress images
    public static string Screen()
    {
        // Output order is texts, open panels, plane, cars, fill amounts, then any opened URL.
        StringBuilder screen = new StringBuilder("texts:\n");
        StringBuilder fills = new StringBuilder("fills:\n");
        List<MonoBehaviour> behaviours = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>(false);
        foreach (MonoBehaviour owner in behaviours)
        {
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                string name = owner.gameObject.name + "." + field.Name;
                object value = field.GetValue(owner);
                if (value is Text text)
                {
                    PrintText(screen, name, text, text.text);
                }
                else if (value is TextMesh textMesh)
                {
                    PrintText(screen, name, textMesh, textMesh.text);
                }
                else if (value is List<Text> texts)
                {
                    for (int i = 0; i < texts.Count; i++)
                    {
                        PrintText(screen, name + "[" + i + "]", texts[i], texts[i].text);
                    }
                }
                else if (owner is FishObject && value is Image image && image.gameObject.activeInHierarchy)
                {
                    fills.AppendLine(string.Format(CultureInfo.InvariantCulture, "  {0}: {1:F2}", name, image.fillAmount));
                }
            }
        }
        // A panel is any active behaviour whose type name ends in _Menu, plus DisplayTextPanel.
        screen.AppendLine("panels: " + string.Join(", ", behaviours.Where(b => b.GetType().Name.EndsWith("_Menu") || b is DisplayTextPanel).Select(b => b.GetType().Name)));
        if (Get<LuckyItem>().gameObject.activeSelf)
        {
            screen.AppendLine("plane at " + Get<LuckyItem>().transform.position);
        }
        screen.AppendLine("cars:");
        List<FishMove> cars = Cars();
        for (int i = 0; i < cars.Count; i++)
        {
            screen.AppendLine("  " + i + ": level " + cars[i].fishLevel + " at " + cars[i].transform.position);
        }
        screen.Append(fills);
        // Build does not reset the opened address, so it keeps appearing in later prints.
        if (Application.openedURL != null)
        {
            screen.AppendLine("opened: " + Application.openedURL);
        }
        return screen.ToString();
    }
}
