using UnityEngine.UI;

/// <summary>
/// Writes names and amounts into labels at the font size given. An amount is written as money
/// (grouped with commas) or as a plain number.
/// </summary>
public static class TextFormatter
{
    public static Text SetText(Text text, string value, int fontSize)
    {
        text.text = value;
        text.fontSize = fontSize;
        return text;
    }

    public static Text SetText(Text text, long value, bool asMoney, int fontSize)
    {
        return SetText(text, asMoney ? MoneyFormatter.bdq(value) : value.ToString(), fontSize);
    }

    public static Text SetPlayerName(Text text, string name, int fontSize) { return SetText(text, name, fontSize); }

    public static Text SetChips(Text text, long chips, bool asMoney, int fontSize) { return SetText(text, chips, asMoney, fontSize); }
}
