/*
 * Returns text by id from lan.txt in the base folder, which is read once, on the first call, into
 * a cache; an unknown id throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.IO;

public class LanUtil
{
    private static Dictionary<int, string> values;

    public static string getValue(int id)
    {
        if (values == null)
        {
            values = new Dictionary<int, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "lan.txt")))
            {
                // Splits at the first '=', so the line "12=a=b" maps 12 to "a=b".
                int split = line.IndexOf('=');
                values[int.Parse(line.Substring(0, split))] = line.Substring(split + 1);
            }
        }
        return values[id];
    }
}
