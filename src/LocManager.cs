using System.Collections.Generic;
using System.IO;
using FenbeNex;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Loads the text tables from Config/&lt;Table&gt;.bytes and answers lookups by key in the current
/// language. A key with no row gives an empty string, never null.
/// </summary>
public class LocManager : LMMonoSingleton<LocManager>
{
    const string ConfigFolder = "Config/";

    LanguageCode mLanguage = LanguageCode.enLanguage_EN;
    readonly Dictionary<int, LanguageItem> mLanguageRows = new Dictionary<int, LanguageItem>();

    public void Init()
    {
        mLanguageRows.Clear();
        foreach (LanguageItem row in LoadTable<Language>("Language").mSzDataList)
        {
            mLanguageRows[row.mID] = row;
        }
    }

    static T LoadTable<T>(string table)
    {
        TextAsset asset = Resources.Load<TextAsset>(ConfigFolder + table);
        using (MemoryStream stream = new MemoryStream(asset.bytes))
        {
            return Serializer.Deserialize<T>(stream);
        }
    }

    /// <summary>The text of a row of five languages in the current language.</summary>
    string Pick(string en, string th, string inValue)
    {
        string text = mLanguage == LanguageCode.enLanguage_TH ? th : mLanguage == LanguageCode.enLanguage_IN ? inValue : en;
        return text ?? string.Empty;
    }

    public LanguageCode GetLanguage()
    {
        return mLanguage;
    }

    public string buf(TextKey key)
    {
        LanguageItem row;
        return mLanguageRows.TryGetValue((int)key, out row) ? Pick(row.enValue, row.thValue, row.inValue) : string.Empty;
    }

    public string GetString(TextKey key) { return buf(key); }
    public string GetText(TextKey key) { return buf(key); }
}
