/*
 * bdq and its aliases give the full amount, and FormatShort and its aliases give the short form.
 * Every text uses the invariant culture, so separators and decimal points do not follow the
 * device's language.
 */
using System.Globalization;

/// <summary>
/// Money as text: the full amount with thousands separators ("1,234,567"), or a short form with a
/// K, M or B unit and at most the decimals given ("1.5K", "2M"); amounts under 1,000 stay whole.
/// </summary>
public static class MoneyFormatter
{
    static readonly string[] Units = { "K", "M", "B" };

    public static string bdq(long value)
    {
        return value.ToString("N0", CultureInfo.InvariantCulture);
    }

    public static string Format(long value) { return bdq(value); }
    public static string FormatCoinString(long value) { return bdq(value); }
    public static string GetHumanMoneyString(long value) { return bdq(value); }
    public static string ToCurrency(long value) { return bdq(value); }
    public static string FormatCoinCnt(long value) { return bdq(value); }
    /// <summary>
    /// The int is widened to long before formatting.
    /// </summary>
    public static string get_ten_thousand_valuationBy_int(int value) { return bdq(value); }

    public static string FormatShort(long value, int decimals)
    {
        double shown = value;
        string unit = string.Empty;
        // Divides by 1000 at most three times: 1,234,567 becomes 1234.567 (K), then 1.234567 (M),
        // and stops. Amounts of 1000B and over stay in B, so 5,000,000,000,000 gives "5000B".
        for (int i = 0; i < Units.Length && System.Math.Abs(shown) >= 1000; i++)
        {
            shown /= 1000;
            unit = Units[i];
        }
        if (unit.Length == 0)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
        double scale = System.Math.Pow(10, decimals);
        // Truncates rather than rounds: with 2 decimals, 1,999 gives "1.99K". The "#" digits drop
        // trailing zeros, so 2,000,000 gives "2M".
        shown = System.Math.Floor(shown * scale) / scale;
        return shown.ToString("0." + new string('#', decimals), CultureInfo.InvariantCulture) + unit;
    }

    public static string AmountTransformMoneyString(long value, int decimals) { return FormatShort(value, decimals); }
    public static string getShortMoneyStr(long value) { return FormatShort(value, 2); }
    public static string ReduceMoneySimpleConvert_Game(long value) { return FormatShort(value, 2); }
    public static string bdv(long value) { return FormatShort(value, 2); }
}
