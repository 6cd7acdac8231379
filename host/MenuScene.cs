// The main menu scene as the host builds it, and the part of Unity that runs it: Awake and Start,
// frames that call Update and the Invokes that fall due, and the player's taps given as commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene
{
    // Frames of 1/64 s keep the game time exact in a float.
    const float FrameSeconds = 1f / 64;
    static readonly string[] ActiveAtStart = { "PlayerNamePanel", "MenuPanel", "Boat_1", "BoatCustomizeBtns_1",
        "BoatSelectBtn", "MenuCamera", "ProfessionalAchiveLock", "ExpertAchiveLock", "LegendaryAchiveLock" };
    static readonly string[] BoatNames = { "SpeederBoat", "RocketBoat", "RacerBoat" };

    public readonly MainMenuBoatRacingz Menu;
    // The objects made for the menu's fields, in the order of the fields; boat parts are left out.
    public readonly List<GameObject> Objects = new List<GameObject>();

    // Loads the scene: builds its objects, then calls Awake and Start. The calls that Invoke left
    // waiting in an earlier scene go with it.
    public MenuScene()
    {
        MonoBehaviour.Pending.Clear();
        GameObject menuObject = new GameObject("MainMenu");
        menuObject.AddComponent<AudioSource>();
        Menu = menuObject.AddComponent<MainMenuBoatRacingz>();
        foreach (FieldInfo field in typeof(MainMenuBoatRacingz).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            if (type == typeof(GameObject))
            {
                field.SetValue(Menu, NewObject(field.Name));
            }
            else if (type == typeof(Text))
            {
                field.SetValue(Menu, NewObject(field.Name).AddComponent<Text>());
            }
            else if (type == typeof(InputField))
            {
                field.SetValue(Menu, NewObject(field.Name).AddComponent<InputField>());
            }
            else if (type == typeof(Image[]))
            {
                field.SetValue(Menu, new[] { NewObject(field.Name + "[0]").AddComponent<Image>(), NewObject(field.Name + "[1]").AddComponent<Image>() });
            }
            else if (type == typeof(Color[]))
            {
                field.SetValue(Menu, new[] { new Color(1, 1, 1), new Color(0, 1, 0) });
            }
            else if (type == typeof(GameObject[]))
            {
                // A few parts of one boat, each with its own renderer.
                GameObject[] parts = new GameObject[3];
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i] = new GameObject(field.Name + "[" + i + "]");
                    parts[i].AddComponent<Renderer>();
                }
                field.SetValue(Menu, parts);
            }
            else if (type == typeof(Material))
            {
                field.SetValue(Menu, new Material { name = field.Name });
            }
            else if (type == typeof(AudioClip))
            {
                field.SetValue(Menu, new AudioClip { name = field.Name });
            }
            else if (field.Name.StartsWith("ResourceName"))
            {
                field.SetValue(Menu, BoatNames[int.Parse(field.Name.Substring("ResourceName".Length)) - 1]);
            }
        }
        foreach (GameObject sceneObject in Objects)
        {
            sceneObject.SetActive(ActiveAtStart.Contains(sceneObject.name));
        }
        Call(Menu, "Awake");
        Call(Menu, "Start");
    }
    GameObject NewObject(string name)
    {
        GameObject sceneObject = new GameObject(name);
        Objects.Add(sceneObject);
        return sceneObject;
    }
    static void Call(MonoBehaviour target, string method)
    {
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, null);
    }
    void Frame()
    {
        Time.time += FrameSeconds * Time.timeScale;
        Call(Menu, "Update");
        foreach (var call in MonoBehaviour.Pending.Where(call => call.Due <= Time.time).OrderBy(call => call.Due).ToList())
        {
            MonoBehaviour.Pending.Remove(call);
            Call(call.Target, call.Method);
        }
    }

    // One command of the player: a public method of the menu by name, with a whole number where it
    // takes one; "type TEXT" into the name field; "back" for Escape during one frame; "wait SECONDS"
    // of frames. Gives the line that the host prints after it.
    public string Run(string command)
    {
        string[] words = command.Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        if (words[0] == "type")
        {
            Menu.EnterPlyerName.text = argument;
        }
        else if (words[0] == "back")
        {
            Input.keyDownThisFrame = KeyCode.Escape;
            Frame();
            Input.keyDownThisFrame = KeyCode.None;
        }
        else if (words[0] == "wait")
        {
            if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                return "wait takes a number of seconds";
            }
            for (float waited = 0; waited < seconds; waited += FrameSeconds)
            {
                Frame();
            }
        }
        else
        {
            MethodInfo method = typeof(MainMenuBoatRacingz).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
            {
                return "unknown command: " + command;
            }
            int parameters = method.GetParameters().Length;
            if (parameters == 0 && argument == "")
            {
                method.Invoke(Menu, null);
            }
            else if (parameters == 1 && int.TryParse(argument, out int number))
            {
                method.Invoke(Menu, new object[] { number });
            }
            else
            {
                return words[0] + (parameters == 0 ? " takes no argument" : " takes a whole number");
            }
        }
        return Status();
    }
    public string Status()
    {
        return "active: " + string.Join(", ", Objects.Where(o => o.activeSelf).Select(o => o.name))
            + " | cash " + Menu.CashText.text + " | laps " + Menu.LapText.text + " | rivals " + Menu.AiRacerText.text;
    }
}
