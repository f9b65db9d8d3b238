/*
 * Writes formatted values into UI Text components and maps integer keys to lottery display names.
 * Money amounts go through MoneyFormatter.bdq, while ratios and multipliers arrive as integers
 * scaled by 10000 and are divided back for display. Provider and bet-type lookups are switch
 * tables, with an empty string or "4D/3D/2D" as the fallback. The Reset methods have empty bodies,
 * and both roomOdds factories ignore their arguments.
 */
using UnityEngine;
using UnityEngine.UI;
public class WriteAllCoinData : MonoBehaviour {
    /// <summary>
    /// Each amount goes to the Text in the same position, all formatted by MoneyFormatter.bdq.
    /// </summary>
    public void SetCoinTexts(Text ctrAccount, Text ctrDonasi, Text ctrPoint, long account, long donasi, long point)
    {
        ctrAccount.text = MoneyFormatter.bdq(account);
        ctrDonasi.text = MoneyFormatter.bdq(donasi);
        ctrPoint.text = MoneyFormatter.bdq(point);
    }

    /// <summary>
    /// value is in ten-thousandths and is shown with three decimals: 15000 becomes 1.5 and prints
    /// as "1.500". The decimal separator follows the current culture.
    /// </summary>
    public static void SetRatioText(Text ctrMul, int value)
    {
        ctrMul.text = (value / 10000f).ToString("f3");
    }

    /// <summary>
    /// Either branch yields the float's default string plus "x": 25000 gives "2.5x" and 12500 gives
    /// "1.25x".
    /// </summary>
    public static void SetMultiplierText(Text ctrPayout, int value)
    {
        string strPayout = (value / 10000f).ToString();
        if (strPayout.Length <= 5)
        {
            ctrPayout.text = (value / 10000f) + "x";
        }
        else
        {
            ctrPayout.text = strPayout + "x";
        }
        // Centres the label whichever branch ran.
        ctrPayout.alignment = TextAnchor.MiddleCenter;
    }

    /// <summary>
    /// Same three writes as SetCoinTexts.
    /// </summary>
    public void SetCoinTextsAlt(Text ctrAccount, Text ctrDonasi, Text ctrPoint, long account, long donasi, long point)
    {
        ctrAccount.text = MoneyFormatter.bdq(account);
        ctrDonasi.text = MoneyFormatter.bdq(donasi);
        ctrPoint.text = MoneyFormatter.bdq(point);
    }

    /// <summary>
    /// Same scaling and "x" suffix as SetMultiplierText, so 30000 shows "3x".
    /// </summary>
    public static void SetMultiplierTextAlt(Text ctrMul, int value)
    {
        string strPayout = (value / 10000f).ToString();
        if (strPayout.Length <= 5)
        {
            ctrMul.text = (value / 10000f) + "x";
        }
        else
        {
            ctrMul.text = strPayout + "x";
        }
        ctrMul.alignment = TextAnchor.MiddleCenter;
    }
    
    /// <summary>
    /// Same three-decimal output as SetRatioText.
    /// </summary>
    public static void SetRatioTextAlt(Text ctrPayout, int value)
    {

        ctrPayout.text = (value / 10000f).ToString("f3");
    }

    public static void SetCoinText(Text ctrCoin, long coin)
    {
        ctrCoin.text = MoneyFormatter.bdq(coin);
    }

    public static void ResetCoinTexts()
    {
    }

    /// <summary>
    /// roomStack and espouse are not read; the caller gets a newly constructed roomOdds.
    /// </summary>
    public static LotteryProto.roomOdds CreateRoomOdds(int roomStack, int espouse)
    {
        LotteryProto.roomOdds  roomOdds = new LotteryProto.roomOdds();
        return roomOdds;
    }

    /// <summary>
    /// Keys 1 to 6 map to provider names. Any other key, such as 0, 7 or a negative, returns an
    /// empty string.
    /// </summary>
    public static string GetProviderName(int key)
    {
        string gameMode = string.Empty;
        switch (key)
        {
            case 3: gameMode = "CHINA4D";
                break;
            case 1: gameMode = "INDOLOTERE 11.30";
                break;
            case 2: gameMode = "KOREA";
                break;
            case 4: gameMode = "SINGAPORE";
                break;
            case 5: gameMode = "SINGAPORE49";
                break;
            case 6: gameMode = "INDOLOTERE 17.30";
                break;
        }
        return gameMode;
    }

    public static LotteryProto.roomOdds CreateRoomOddsAlt(int index, int stack)
    {
        LotteryProto.roomOdds roomOddsProto = new LotteryProto.roomOdds();

        return roomOddsProto;
    }

    /// <summary>
    /// Formats one amount with the same formatter as the coin texts.
    /// </summary>
    public static void SetPrizeText(Text ctrPrediksi, long value)
    {
        ctrPrediksi.text = MoneyFormatter.bdq(value);
    }

    void Start () {
	
	}

    public static void ResetOdds()
    {
    }

    /// <summary>
    /// The default equals the key 1 label, so key 0 and any key outside 1 to 14 also return
    /// "4D/3D/2D".
    /// </summary>
    public static string GetBetTypeName(int key) 
    {
        string betMode = "4D/3D/2D";
        switch (key)
        {
            // Key 0 keeps the default label.
            case 0:
                break;
            case 1: betMode = "4D/3D/2D";
                break;
            case 2: betMode = "4D/3D/2D SPECIAL";
                break;
            case 3: betMode = "COLOK JITU";
                break;
            case 4: betMode = "COLOK BEBAS";
                break;
            case 5: betMode = "COLOK BEBAS 2D";
                break;
            case 6: betMode = "COLOK NAGA";
                break;
            case 7: betMode = "SHIO";
                break;
            case 8: betMode = "TENGAH TEPI";
                break;
            case 9: betMode = "DASAR";
                break;
            case 10: betMode = "50-50";
                break;
            case 11: betMode = "SILANG HOMO";
                break;
            case 12: betMode = "KEMBANG KEMPIS";
                break;
            case 13: betMode = "KOMBINASI";
                break;
            case 14: betMode = "QUICK BET";
                break;
        }
        return betMode;
    }

    public static void SetCoinTextLong(Text ctrDonasi, long value)
    {
        ctrDonasi.text = MoneyFormatter.bdq(value);
    }


    public static void ResetProviderNames()
    {
    }

    public static void SetPrizeTextAlt(Text ctrCoin, long point)
    {
        ctrCoin.text = MoneyFormatter.bdq(point);
    }

    /// <summary>
    /// Same key-to-name table as GetProviderName, with an empty string for unlisted keys.
    /// </summary>
    public static string GetProviderNameAlt(int key)
    {
        string lotteryState = string.Empty;
        switch (key)
        {
            case 3:
                lotteryState = "CHINA4D";
                break;
            case 1:
                lotteryState = "INDOLOTERE 11.30";
                break;
            case 2:
                lotteryState = "KOREA";
                break;
            case 4:
                lotteryState = "SINGAPORE";
                break;
            case 5:
                lotteryState = "SINGAPORE49";
                break;
            case 6:
                lotteryState = "INDOLOTERE 17.30";
                break;
        }
        return lotteryState;
    }

    /// <summary>
    /// Returns exactly what GetBetTypeName returns, fallback included.
    /// </summary>
    public static string GetBetTypeNameAlt(int key)
    {
        return GetBetTypeName(key);
    }

    public static void ResetBetTypeNames()
    {
    }

    public static void ResetRatioTexts()
    {
    }

    void Update () {
	
	}

    public static void ResetPrizeState()
    {
    }
}
