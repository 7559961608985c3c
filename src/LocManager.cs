using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the loc table (Resources/Loc.txt, one "key,text" entry a line) once and answers its entries as
/// stored, or null for a key that the table lacks.
/// </summary>
public class LocManager : LMMonoSingleton<LocManager>
{
    private Dictionary<string, string> mLocTable;

    public string GetLoc(KRLanguageType locType)
    {
        return GetLocstring(((int)locType).ToString());
    }

    public string GetLocstring(string key)
    {
        if (mLocTable == null)
        {
            mLocTable = new Dictionary<string, string>();
            foreach (var line in Resources.Load<TextAsset>("Loc").text.Split('\n'))
            {
                var entry = line.TrimEnd('\r').Split(',');
                if (entry.Length == 2)
                {
                    mLocTable[entry[0]] = entry[1];
                }
            }
        }
        string text;
        return mLocTable.TryGetValue(key, out text) ? text : null;
    }
}
