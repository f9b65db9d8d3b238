using System;
using System.Collections.Generic;
using System.IO;
using FenbeNex;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Loads the text, sound and reel tables from Config/&lt;Table&gt;.bytes and answers lookups by key in
/// the current language. A key with no row gives an empty string, never null.
/// </summary>
public class LocManager : LMMonoSingleton<LocManager>
{
    const string ConfigFolder = "Config/";

    /// <summary>The language whose column the text lookups read.</summary>
    public LanguageCode mLanguage = LanguageCode.enLanguage_EN;
    /// <summary>
    /// Each table's rows by the enum type of its keys: the en, th and in texts of a text row, or the
    /// one cell of a sound row (its sound name) or symbol row (its codes).
    /// </summary>
    readonly Dictionary<Type, Dictionary<int, string[]>> mRows = new Dictionary<Type, Dictionary<int, string[]>>();
    readonly Dictionary<int, NostrumGems_ReelProbabilityItem> mReelProbabilities = new Dictionary<int, NostrumGems_ReelProbabilityItem>();

    public void Init()
    {
        mRows.Clear();
        AddRows(typeof(TextKey), LoadTable<Language>("Language").mSzDataList, r => r.mID, r => new[] { r.enValue, r.thValue, r.inValue });
        AddRows(typeof(Game5TextKeys), LoadTable<Language_Domino>("Language_Domino").mSzDataList, r => r.mID, r => new[] { r.enValue, r.thValue, r.inValue });
        AddRows(typeof(Game17TextKeys), LoadTable<Language_FIVEDRAGON>("Language_FIVEDRAGON").mSzDataList, r => r.mID, r => new[] { r.enValue, r.thValue, r.inValue });
        AddRows(typeof(LotteryKeys), LoadTable<Language_Lottery>("Language_Lottery").mSzDataList, r => r.mID, r => new[] { r.enValue, r.thValue, r.inValue });
        AddRows(typeof(Game6TextKey), LoadTable<Language_7Poker>("Language_7Poker").mSzDataList, r => r.mID, r => new[] { r.enValue, r.thValue, r.inValue });
        AddRows(typeof(PokerTextKey), LoadTable<Language_5Poker>("Language_5Poker").mSzDataList, r => r.mID, r => new[] { r.enValue, r.thValue, r.inValue });
        AddRows(typeof(DominoEvent), LoadTable<Sound_Domino>("Sound_Domino").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(FivePokerEvent), LoadTable<Sound_FivePoker>("Sound_FivePoker").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(SevenPokerEvent), LoadTable<Sound_SevenPoker>("Sound_SevenPoker").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(FiveDragonAltEvent), LoadTable<Sound_FiveDragon>("Sound_FiveDragon").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(FiveDragonEvent), LoadTable<Sound_FiveDragonNew>("Sound_FiveDragonNew").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(NostrumGemsEvent), LoadTable<Sound_NostrumGems>("Sound_NostrumGems").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(CardGameEvent), LoadTable<Sound_CardGame>("Sound_CardGame").mSzDataList, r => r.mSoundID, r => new[] { r.mSoundName });
        AddRows(typeof(SlotSymbolSet), LoadTable<Dragon_Symbol>("Dragon_Symbol").mSzDataList, r => r.mSymbolID, r => new[] { r.mSymbols });
        mReelProbabilities.Clear();
        foreach (NostrumGems_ReelProbabilityItem row in LoadTable<NostrumGems_ReelProbability>("NostrumGems_ReelProbability").mSzDataList)
        {
            mReelProbabilities[row.mReelID] = row;
        }
    }

    void AddRows<TRow>(Type keys, List<TRow> rows, Func<TRow, int> id, Func<TRow, string[]> cells)
    {
        Dictionary<int, string[]> table = new Dictionary<int, string[]>();
        foreach (TRow row in rows)
        {
            table[id(row)] = cells(row);
        }
        mRows[keys] = table;
    }

    static T LoadTable<T>(string table)
    {
        TextAsset asset = Resources.Load<TextAsset>(ConfigFolder + table);
        using (MemoryStream stream = new MemoryStream(asset.bytes))
        {
            return Serializer.Deserialize<T>(stream);
        }
    }

    /// <summary>The text of a row (three or five languages) in the current language.</summary>
    string Pick(string en, string th, string inValue)
    {
        string text = mLanguage == LanguageCode.enLanguage_TH ? th : mLanguage == LanguageCode.enLanguage_IN ? inValue : en;
        return text ?? string.Empty;
    }

    /// <summary>The row of that key in its table: a text in the current language, or the one cell.</summary>
    internal string Cell<TKey>(TKey key) where TKey : struct, Enum
    {
        Dictionary<int, string[]> table;
        string[] cells;
        if (!mRows.TryGetValue(typeof(TKey), out table) || !table.TryGetValue(Convert.ToInt32(key), out cells))
        {
            return string.Empty;
        }
        return cells.Length == 1 ? cells[0] ?? string.Empty : Pick(cells[0], cells[1], cells[2]);
    }

    public string buf(TextKey key) { return Cell(key); }
    public string GetString(TextKey key) { return buf(key); }
    public string GetText(TextKey key) { return buf(key); }

    public string bug(Game5TextKeys key) { return Cell(key); }
    public string GetString(Game5TextKeys key) { return bug(key); }
    public string GetValue(Game5TextKeys key) { return bug(key); }

    public string GetTextByIndex(Game17TextKeys key) { return Cell(key); }
    public string GetByKey(LotteryKeys key) { return Cell(key); }
    public string buh(Game6TextKey key) { return Cell(key); }
    public string GetLabelContent(PokerTextKey key) { return Cell(key); }

    /// <summary>The sound name of a domino event.</summary>
    public string buy(DominoEvent e) { return Cell(e); }
    public string GetAudio(DominoEvent e) { return buy(e); }
    public string GetText(DominoEvent e) { return buy(e); }
    public string GetAudioDomainPath(DominoEvent e) { return buy(e); }
    public string GetBattleKey(DominoEvent e) { return buy(e); }
    public string GetSound(DominoEvent e) { return buy(e); }
    public string getRes(DominoEvent e) { return buy(e); }
    public string GetSoundPath(DominoEvent e) { return buy(e); }
    public string GetAudioClip(DominoEvent e) { return buy(e); }

    public string GetAudioClip(FivePokerEvent e) { return Cell(e); }
    public string GetEffectAudioClip(FivePokerEvent e) { return GetAudioClip(e); }
    public string GetUIButtonSfxString(FivePokerEvent e) { return GetAudioClip(e); }

    public string buz(SevenPokerEvent e) { return Cell(e); }
    public string GetAudioClip(SevenPokerEvent e) { return buz(e); }

    public string GetSoundName(FiveDragonAltEvent e) { return Cell(e); }
    public string GetSoundPath(FiveDragonAltEvent e) { return GetSoundName(e); }
    public string GetSoundName(FiveDragonEvent e) { return Cell(e); }

    public string GetAudioName(NostrumGemsEvent e) { return Cell(e); }

    /// <summary>The codes of a slot symbol, from its comma-separated mSymbols cell.</summary>
    public string[] GetConvertString(SlotSymbolSet symbol) { return Cell(symbol).Split(','); }

    /// <summary>The reel probability row with that reel id, or null.</summary>
    public NostrumGems_ReelProbabilityItem FindNostrumGems_ReelProbability(int reelId)
    {
        NostrumGems_ReelProbabilityItem row;
        return mReelProbabilities.TryGetValue(reelId, out row) ? row : null;
    }
}
