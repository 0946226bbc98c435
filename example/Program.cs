// The example host: builds the scene, runs its frames and passes on the player's input, one event a line:
//   press Type.Method [argument]   a button's On Click (e.g. press FishObject.InsertNewEgg)
//   tap X Y | tap car N            a tap at a screen point, or on the N-th car that print lists
//   back                           the Android back key
//   wait N                         N seconds of frames
//   print                          the screen
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Reads events until the game sets Application.quit or standard input ends, whichever comes
    /// first.
    /// </summary>
    public static void Main()
    {
        GameScene.Build();
        // One frame runs before any input is read, so the first event meets the scene as that
        // frame left it.
        Engine.Frame(GameScene.FrameTime);

        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so repeated spaces never shift the words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # are skipped and not echoed.
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line.Trim());

            switch (words[0])
            {
                case "press":
                    GameScene.Press(words[1], words.Length > 2 ? words[2] : null);
                    break;
                case "tap":
                    if (words[1] == "car")
                    {
                        GameScene.TapCar(int.Parse(words[2]));
                    }
                    else
                    {
                        // Invariant culture makes "1.5" parse the same whatever the machine's
                        // locale.
                        GameScene.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                    }
                    break;
                case "back":
                    GameScene.Back();
                    break;
                case "wait":
                    GameScene.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "print":
                    Console.Write(GameScene.Screen());
                    break;
                default:
                    Console.WriteLine("unknown event: " + words[0]);
                    break;
            }
        }
        // Separates a quit inside the game from plain end of input.
        if (Application.quit)
        {
            Console.WriteLine("the game has quit");
        }
    }
}
