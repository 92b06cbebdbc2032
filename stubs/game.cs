// Stand-in for Program/game.exe, the game Mungyodance 3 itself, a host program
// that is not rebuilt here. It says that it started, prints the [Options] lines of
// Data/Mungyodance.ini in its working directory (the game's folder), and exits.
using System;
using System.IO;

class Game
{
    static void Main()
    {
        Console.WriteLine("Mungyodance 3 stand-in started");
        bool options = false;
        foreach (String line in File.ReadAllLines("Data/Mungyodance.ini"))
        {
            if (line.Trim().StartsWith("["))
                options = line.Trim().Equals("[Options]", StringComparison.OrdinalIgnoreCase);
            else if (options == true && line.Trim() != String.Empty)
                Console.WriteLine(line);
        }
    }
}
