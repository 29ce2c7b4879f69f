// The host's part: registers the scene builders, starts with the intro and reads the player's
// commands from standard input (see Player for the commands).
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Host.Load(Scenes.Intro);
        Console.WriteLine("Commands: show, tap NAME[#k], type NAME[#k] TEXT, pick NAME[#k] N, slide NAME[#k] V, toggle NAME[#k], wait SECONDS, quit");
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Player.Command(line))
                {
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                Console.Error.WriteLine(e);
            }
        }
    }
}
