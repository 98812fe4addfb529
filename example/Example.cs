/*
 * The start, in the engine's part: builds the scene's objects with the values a scene would hold,
 * runs the first frame, then carries out the player's commands from standard input, one a line.
 */
using System;
using System.Globalization;
using System.Linq;
using CharacterSelector.Scripts;
using UnityEngine;
using UnityEngine.UI;
using ZombieDriveGame;

public static class Example
{
    public static void Main(string[] args)
    {
        Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.Android;
        BuildScene();
        EngineHost.Run(0);
        bool running = true;
        string line;
        while (running && (line = Console.ReadLine()) != null)
        {
            try
            {
                running = Command(line);
            }
            catch (Exception e)
            {
                // As in Unity, a script's exception is logged and the game goes on.
                Console.WriteLine(e.GetBaseException().Message);
            }
        }
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void BuildScene()
    {
        ADManager ads = Add<ADManager>("ADManager");
        ads.playvideo = Add<Button>("PlayVideo").gameObject;
        ads.playinsvideo = Add<Button>("PlayInsVideo").gameObject;
        ads.banner = Add<Button>("Banner").gameObject;
        ads.Activation = Add<Button>("Activation").gameObject;
        ads.money = Add<Text>("Money");

        Add<CharacterManager>("CharacterManager").characters = new[]
        {
            Character("Warrior", "Fights up close in heavy armour."),
            Character("Mage", "Casts spells from afar.")
        };
        SelectButton("WarriorButton", "Warrior");
        SelectButton("MageButton", "Mage");
        BtnCharacterSelect create = Add<BtnCharacterSelect>("CreateButton");
        create.CharacterName = Add<InputField>("NameInput");
        create.gameObject.AddComponent<Button>().onClick.AddListener(create.CreateCharacter);

        Add<ParticleCollision>("Hose").gameObject.AddComponent<ParticleSystem>();
        Add<ExtinguishableFire>("Fire").gameObject.AddComponent<ParticleSystem>();
        new GameObject("Wall");
        Add<DecalDestroyer>("Decal");
        Add<ZDGForceToCenter>("Car").transform.position = new Vector3(3, 2, 7);
    }

    static CharacterInfo Character(string type, string description)
    {
        CharacterInfo character = Add<CharacterInfo>(type);
        character.CharacterType = type;
        character.Description = description;
        return character;
    }

    static void SelectButton(string name, string type)
    {
        BtnCharacterSelect select = Add<BtnCharacterSelect>(name);
        select.gameObject.AddComponent<Button>().onClick.AddListener(select.SwitchCharacter);
        Text label = Add<Text>("Text");
        label.text = type;
        label.transform.parent = select.transform;
    }

    static GameObject Named(string name)
    {
        return EngineHost.Objects.FirstOrDefault(o => o.name == name);
    }

    // Carries out one command; false once the program is to end.
    static bool Command(string line)
    {
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string name = words.ElementAtOrDefault(1);
        string rest = words.ElementAtOrDefault(2) ?? "";
        GameObject target = Named(name);
        switch (words.FirstOrDefault())
        {
            case "click" when target != null && !target.activeSelf:
                Console.WriteLine(name + " is hidden and can't be clicked");
                break;
            case "click" when target != null:
                target.GetComponent<Button>().onClick.Invoke();
                break;
            case "type" when target != null:
                target.GetComponent<InputField>().text = rest;
                break;
            case "send" when target != null && rest != "":
                target.SendMessage(rest);
                break;
            case "spray" when target != null && Named(rest) is GameObject hit:
                target.GetComponent<ParticleSystem>().Hit(hit);
                break;
            case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                EngineHost.Run(seconds);
                break;
            case "pause":
            case "resume":
                EngineHost.Broadcast("OnApplicationPause", words[0] == "pause");
                break;
            case "show":
                foreach (GameObject o in EngineHost.Objects)
                {
                    Console.WriteLine((o.name + (o.activeSelf ? " active " : " hidden ") + o.transform.position + " " + Holds(o)).TrimEnd());
                }
                break;
            case "quit":
                EngineHost.Broadcast("OnApplicationQuit");
                return false;
            default:
                Console.WriteLine(target == null && name != null && words[0] != "wait" ? "No object is named " + name : "Can't read: " + line);
                break;
        }
        return true;
    }

    static string Holds(GameObject o)
    {
        ParticleSystem particles = o.GetComponent<ParticleSystem>();
        CharacterInfo character = o.GetComponent<CharacterInfo>();
        return particles != null ? (particles.isPlaying ? "playing" : "stopped")
            : character != null ? character.CharacterType + " " + character.Name
            : o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>()?.text;
    }
}
