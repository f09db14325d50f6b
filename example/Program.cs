// Starts the game in MainMenu (or the scene named as the first argument) and reads commands from
// stdin, one a line, until quit or the end of input.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Game.Start(args.Length > 0 ? args[0] : "MainMenu");
        Console.WriteLine("started in " + UnityEngine.Host.sceneName + "; type help for the commands");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            if (!Game.Run(line))
                break;
        }
    }
}
