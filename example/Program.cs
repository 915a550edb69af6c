// The example plays the engine's part and no more: it puts the start on the first object, runs
// frames, and reads commands from standard input until it ends:
//   click PATH     fires the click of the active object at PATH, e.g. click LoginUI/btngame
//   wait SECONDS   runs that much game time
// After each command it prints the open panels: each active label as PATH = TEXT and each active
// sprite as PATH [SPRITE NAME].
using System;
using System.Globalization;
using UnityEngine;

new GameObject("Game").AddComponent<GameStart>();
Engine.Run(0.04f);
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2);
    float seconds;
    if (words.Length == 2 && words[0] == "click")
    {
        if (!Engine.Click(words[1]))
        {
            Console.WriteLine("no active object at " + words[1]);
            continue;
        }
    }
    else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
    {
        Engine.Run(seconds);
    }
    else
    {
        Console.WriteLine("commands: click PATH, wait SECONDS");
        continue;
    }
    Engine.Frame();
    Print();
}

static void Print()
{
    Console.WriteLine("----");
    foreach (GameObject root in Engine.Roots)
    {
        PrintNode(root.transform, root.name);
    }
}

static void PrintNode(Transform node, string path)
{
    if (!node.gameObject.activeSelf)
    {
        return;
    }
    UILabel label = node.GetComponent<UILabel>();
    if (label != null)
    {
        Console.WriteLine(path + " = " + label.text);
    }
    UISprite sprite = node.GetComponent<UISprite>();
    if (sprite != null)
    {
        Console.WriteLine(path + " [" + sprite.spriteName + "]");
    }
    for (int i = 0; i < node.childCount; i++)
    {
        PrintNode(node.GetChild(i), path + "/" + node.GetChild(i).name);
    }
}
