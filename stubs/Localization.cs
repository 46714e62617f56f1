/*
 * Stand-in for the UI kit's localization plug-in. It reads the game's data file, one "key=text"
 * line per key, from beside the program, and gives back the key itself where the file has none.
 */
using System;
using System.Collections.Generic;
using System.IO;

public static class Localization
{
    static Dictionary<string, string> lines;

    public static string Get(string key)
    {
        if (lines == null)
        {
            lines = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.txt")))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    lines[line.Substring(0, split)] = line.Substring(split + 1);
            }
        }
        string text;
        return lines.TryGetValue(key, out text) ? text : key;
    }
}
