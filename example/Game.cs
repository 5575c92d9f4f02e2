/*
 * Runs the game as a text console. Start loads MainMenu, calls Engine.Run(0) and returns the
 * screen dump. Do splits a typed line into a command word and an optional argument, sends them
 * through Command, calls Engine.Run(0) again and appends the screen. Command fakes keys, waiting
 * and physics messages on the GamePlay's PlayerVehicle. Any other word goes to Press, which calls
 * a public void method of that name on a script in Engine.Objects. Screen prints every Canvas's
 * active children depth-first.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game takes the typed commands: a button's method, a key, time, or what the physics would send; then it plays a frame and prints the screen
/// </summary>
public static class Game
{
    public static string Start()
    {
        Application.LoadLevel("MainMenu");
        Engine.Run(0);
        return Screen();
    }

    public static string Do(string line)
    {
        // Only the first two words count: "wait 2.5 more" becomes "wait" with "2.5". A blank line
        // gives no words, so the answer stays null and only the screen comes back.
        string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string answer = words.Length == 0 ? null : Command(words[0], words.Length > 1 ? words[1] : null);
        Engine.Run(0);
        // A null answer concatenates as an empty string, so a command with no message returns just
        // the screen.
        return answer + Screen();
    }

    static string Command(string name, string argument)
    {
        float number;
        // If parsing fails, number stays 0, so "wait" with no argument runs 0 seconds. The
        // invariant culture means a decimal point is always a dot.
        float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        GamePlay gamePlay = (GamePlay)UnityEngine.Object.FindObjectOfType(typeof(GamePlay));
        // Unity's bool conversion treats a missing or destroyed GamePlay as false, which leaves
        // car null and sends the car commands to "no car here".
        GameObject car = gamePlay ? gamePlay.PlayerVehicle : null;
        if (name == "esc")
        {
            // the key's frame: a scene it loads starts in the next one
            Engine.Press(KeyCode.Escape);
            Engine.Run(0);
        }
        else if (name == "wait")
            Engine.Run(number);
        else if (new string[] { "park", "crash", "checkpoint", "trolly" }.Contains(name) && !car)
            return "no car here\n";
        else if (name == "park")
        {
            // the car drives into the next parking area still shown
            Transform area = Enumerable.Range(0, gamePlay.EnemyContainer.transform.childCount).Select(gamePlay.EnemyContainer.transform.GetChild).FirstOrDefault(a => a.gameObject.activeSelf);
            // area is the first active child of EnemyContainer in child order; it is null when no
            // child is active or there are no children.
            if (!area)
                return "no parking area shown\n";
            car.transform.position = area.position;
            area.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        }
        else if (name == "crash")
            car.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, number), gameObject = gamePlay.levelProps[0] });
        else if (name == "checkpoint")
            car.SendMessage("OnTriggerEnter", GameObject.Find("checkpoint").GetComponent<Collider>());
        else if (name == "trolly")
        {
            GameObject trolly = GameObject.Find("trolly");
            // The car's first child is the hitch that Scenes.Level adds. The trolley command needs
            // it active and an object named "trolly" to exist.
            if (!trolly || !car.transform.GetChild(0).gameObject.activeSelf)
                return "no trolley waiting\n";
            // The trigger goes to the hitch rather than the car, so the hitch's own script
            // receives the trolley's collider.
            car.transform.GetChild(0).gameObject.SendMessage("OnTriggerEnter", trolly.GetComponent<Collider>());
        }
        else
            return Press(name, argument);
        // A null return means the command succeeded silently.
        return null;
    }

    // presses the button wired to that method, unless a button of that name is locked
    static string Press(string name, string argument)
    {
        int number;
        // An integer argument becomes the single call argument; anything else, such as "2.5",
        // gives no arguments, so only parameterless methods match.
        object[] arguments = int.TryParse(argument, out number) ? new object[] { number } : new object[0];
        // The first script in Engine.Objects order whose own type declares a matching method wins.
        // Inherited methods are skipped because of DeclaredOnly.
        foreach (MonoBehaviour script in Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // Only the return type and the parameter count are checked, not the parameter type.
            if (method == null || method.ReturnType != typeof(void) || method.GetParameters().Length != arguments.Length)
                continue;
            // The lock check uses any object named like the method that has a Button; with no such
            // button, the call goes ahead.
            GameObject button = Engine.Objects.FirstOrDefault(o => o.name == name && o.GetComponent<Button>());
            if (button && !button.GetComponent<Button>().interactable)
                return name + " is locked\n";
            Engine.Call(method, script, arguments);
            return null;
        }
        return "unknown command: " + name + "\n";
    }

    // the loaded scene's name, then each shown object under its canvas
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder(Application.loadedLevelName + "\n");
        // Each Canvas object is a root whose children start at depth 1; the canvas itself is not
        // printed.
        foreach (GameObject canvas in Engine.Objects.Where(o => o.GetComponent<Canvas>()))
            Show(canvas.transform, 1, screen);
        return screen.ToString();
    }

    static void Show(Transform parent, int depth, StringBuilder screen)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject shown = parent.GetChild(i).gameObject;
            // activeSelf is tested, so an inactive object hides its whole subtree.
            if (!shown.activeSelf)
                continue;
            Text text = shown.GetComponent<Text>();
            Image image = shown.GetComponent<Image>();
            Button button = shown.GetComponent<Button>();
            Slider slider = shown.GetComponent<Slider>();
            // The indent is two spaces per level, so a canvas child gets 2 spaces and its child 4.
            screen.Append(new string(' ', 2 * depth) + shown.name);
            if (text && text.enabled && !string.IsNullOrEmpty(text.text))
                screen.Append(" \"" + text.text + "\"");
            if (image && image.enabled && image.overrideSprite)
                screen.Append(" [" + image.overrideSprite.name + "]");
            if (button && !button.interactable)
                screen.Append(" locked");
            // Appending the float uses the current culture's number format.
            if (slider)
                screen.Append(" " + slider.value);
            screen.AppendLine();
            // Children are printed right after their parent's line.
            Show(shown.transform, depth + 1, screen);
        }
    }
}
