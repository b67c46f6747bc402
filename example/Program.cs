// Plays the game's part: builds a title screen, lets Wrapper walk it as the screen's script does,
// and prints the screen and the goal texts. The labels are the command-line arguments.
using System;
using Extra;
using TMPro;
using UnityEngine;

public static class Program
{
    private static GameObject Add(string inName, GameObject inParent)
    {
        GameObject gameObject = new GameObject(inName);
        gameObject.transform.SetParent(inParent.transform);
        return gameObject;
    }

    private static void Print(GameObject inGameObject, string inIndent)
    {
        TextMeshProUGUI label = inGameObject.GetComponent<TextMeshProUGUI>();
        Console.WriteLine(inIndent + inGameObject.name + (inGameObject.activeSelf ? "" : " (hidden)") + (label != null ? ": " + label.text : ""));
        foreach (Transform child in inGameObject.transform)
        {
            Print(child.gameObject, inIndent + "  ");
        }
    }

    public static void Main(string[] inArgs)
    {
        GameObject root = new GameObject("TitleCanvas");
        Add("MoreGames", root);
        Add("PP", root);
        for (int i = 0; i < inArgs.Length; i++)
        {
            Add("Label" + (i + 1), root).AddComponent<TextMeshProUGUI>().text = inArgs[i];
        }
        GameObject options = Add("Options", Add("container", root));
        foreach (string link in new[] { "TOU", "PP", "Rate", "Cheevos" })
        {
            Add(link, options);
        }

        Wrapper.DumpGameObject(root.AddComponent<MonoBehaviour>());

        Print(root, "");
        foreach (string text in inArgs)
        {
            Console.WriteLine(Wrapper.TranslateSetItemForMission(text));
        }
    }
}
