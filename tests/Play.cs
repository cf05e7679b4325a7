using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player at a scene and types commands into it, as a person at the console does.</summary>
public class Play
{
    readonly StringWriter output = new StringWriter();
    public readonly Player Player;

    public Play(string scene)
    {
        Player = new Player(output, scene);
    }

    /// <summary>What the commands printed.</summary>
    public string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands) Player.Command(command);
        return output.ToString();
    }

    public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
