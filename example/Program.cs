using System;

/// <summary>
/// Starts the game at the scene named on the command line and plays the commands read from
/// standard input, one a line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Player player = new Player(Console.Out, args.Length > 0 ? args[0] : "MainMenu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            player.Command(line);
        }
    }
}
