using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts by key from Resources/Language: a line a key, tab separated: key, Chinese, English. The
/// column read is the LanguageType value.
/// </summary>
public class LanguageManager : Singleton<LanguageManager>
{
    public LanguageType Language = LanguageType.Chinese;

    private Dictionary<int, string[]> _values;

    public string GetValue(int key)
    {
        if (_values == null)
        {
            _values = new Dictionary<int, string[]>();
            foreach (string line in Resources.Load<TextAsset>("Language").text.Split('\n'))
            {
                string[] columns = line.TrimEnd('\r').Split('\t');
                if (columns.Length > 1)
                {
                    _values[int.Parse(columns[0])] = columns;
                }
            }
        }
        return _values[key][(int)Language];
    }

    public string GetValueToFormat(int key, params object[] args)
    {
        return string.Format(GetValue(key), args);
    }
}
