using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new game in the first scene and plays it through the host's commands.</summary>
public abstract class Play
{
    protected Play()
    {
        Console.SetOut(TextWriter.Null);
        Host.Start();
    }

    protected static BooleanController State => GameObject.Find("BooleanController").GetComponent<BooleanController>();

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Host.Command(command);
    }

    protected static T Part<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static string SpriteOf(string name) => Part<SpriteRenderer>(name).sprite.name;

    protected static string TextOf(string name) => Part<Text>(name).text;

    protected static string InputOf(string name) => Part<InputField>(name).text;

    protected static bool Focused(string name) => Part<InputField>(name).isFocused;

    protected static bool Exists(string name) => GameObject.Find(name) != null;

    /// <summary>Types a number's bits into the selected field and those LeftArrow reaches, lowest bit first.</summary>
    protected static void TypeBits(int value, int width)
    {
        string bits = Convert.ToString(value, 2).PadLeft(width, '0');
        for (int i = bits.Length - 1; i >= 0; i--)
        {
            Run("type " + bits[i]);
            if (i > 0)
                Run("press LeftArrow");
        }
    }

    protected static int CountOf(string name) => Engine.Objects.Count(go => go.name == name);
}
