/*
 * Drives one bet row: two type toggles pick one of two bet types, and a bet button takes focus and
 * then receives typed digits. The row shows the stake, odds, discount and subtotal. The row index
 * set by SetItemIndex decides by parity whether the types are 703/704 or 701/702, and
 * ApplyOddsList and SetDiscountNumber supply the odds and discount rate that SetDisAndSubtotal
 * uses. State lives in curBet, typeLast and curBtn; digits update the display only while curBtn is
 * set, and BuildBetMessage turns the state into a LotteryProto.oneBet.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Game11Item : MonoBehaviour
{
    public delegate void OddsChangedHandler();
    /// <summary>
    /// Invoked after every type toggle click without a null check, so a handler must be assigned
    /// before the toggles are used.
    /// </summary>
    public OddsChangedHandler writeOdds;

    [SerializeField]
    Button[] toogleType;

    [SerializeField]
    Text[] txtOdds;

    [SerializeField]
    Text txtDiscount;

    [SerializeField]
    Text txtSubtotal;

    [SerializeField]
    Button payBet;

    [HideInInspector]
    public int curItemId;
    /// <summary>
    /// Typed stake as decimal digits; empty means no stake, and AppendBetDigit keeps it free of a
    /// leading zero and no longer than the root's betCount.
    /// </summary>
    string curBet = string.Empty;
    /// <summary>
    /// Index of the selected toggle, 0 or 1, or -1 when none is selected; GetBetType adds it to 701
    /// or 703.
    /// </summary>
    int typeLast = -1;
    /// <summary>
    /// Button that currently has focus for digit entry; while null, typed digits change curBet but
    /// not the button text or the totals.
    /// </summary>
    GameObject curBtn;
    /// <summary>
    /// Discount in ten-thousandths, e.g. 500 gives a rate of 0.05 in SetDisAndSubtotal.
    /// </summary>
    int curDisNum;
    int multiple;
    /// <summary>
    /// Odds for toggle 0 and toggle 1, stored as the server value divided by 10000.
    /// </summary>
    float oddsN;
    float oddsO;
    float discN = 0;
    float subtoN = 0;
  

    /// <summary>
    /// 获取单种下注类型注数
    /// </summary>
    /// <returns></returns>
    public int GetBetTotal()
    {
        // An empty stake counts as zero; otherwise the result is stake times multiple, e.g. "12"
        // with multiple 10 gives 120.
        if(curBet == string.Empty)
            return 0;
        else
            return int.Parse(curBet)*multiple;
    }


    void OnEnable()
    {
        for(int i=0;i<toogleType.Length;i ++)
        {
            // Copy the index so each lambda captures its own value; capturing i would make every
            // toggle report the final loop value.
            int t = i;
            toogleType[t].onClick.AddListener(() => { OnToogleClick(t); });
        }
        // OnDisable removes all these listeners, so re-enabling doesn't stack duplicate handlers.
        payBet.onClick.AddListener(OnPayClick);
    }

     void OnPayClick()
    {
        OnPayClick(payBet.transform);
    }

    void OnPayClick(Transform btn)
    {
        UIGame40Root.Instance.btnData = UIGame40Root.BetButtonMode.bet;
        PlayBet(btn);
        // curBtn must be set before LoopFlash starts, since the coroutine reads it.
        curBtn = btn.gameObject;
        if(curBet != string.Empty)
        {
            btn.Find("TextS").gameObject.SetActive(false);
            btn.Find("TextNum").gameObject.SetActive(true);
        }
        else
        {
            StartCoroutine("LoopFlash");
            btn.Find("TextNum").gameObject.SetActive(false);
        }
    }

    public long GetDiscountAmount()
    {

        return (long)discN;
    }

    void OnDisable()
    {
        for(int i=0;i<toogleType.Length;i ++)
        {
            toogleType[i].onClick.RemoveAllListeners();
        }
        payBet.onClick.RemoveAllListeners();
    }



    void PlayBet(Transform a)
    {
        // Stopping by name also halts the copy that LoopFlash restarts for itself.
        StopCoroutine("LoopFlash");
        payBet.transform.Find("TextS").gameObject.SetActive(false);
        UIGame40Root.Instance.HidePanel();
        UIGame40Root.Instance.KillEffect(curItemId);
        // A button named ButtonBet gains the highlight and loses its placeholder; any other
        // argument, including null from a toggle click, unfocuses the bet button and restores its
        // placeholder when no stake is typed.
        if(a != null && a.name == "ButtonBet")
        {
            UIGame40Root.Instance.ResetBetState();
            a.Find("ImageBg").gameObject.SetActive(true);
            a.Find("Texth").gameObject.SetActive(false);
        }
        else
        {
            UIGame40Root.Instance.ResetTouchState();
            payBet.transform.Find("ImageBg").gameObject.SetActive(false);
            if(curBet == string.Empty)
            {
                payBet.transform.Find("Texth").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns the row to no type and no stake while keeping multiple, discount and odds, so
    /// RefreshSubtotal can reuse them later.
    /// </summary>
    public void OnReset()
    {
        for(int i=0;i<toogleType.Length;i ++)
        {
            toogleType[i].transform.Find("Image").gameObject.SetActive(false);
        }
        payBet.transform.Find("ImageBg").gameObject.SetActive(false);
        payBet.transform.Find("TextS").gameObject.SetActive(false);
        payBet.transform.Find("TextNum").gameObject.SetActive(false);
        payBet.transform.Find("Texth").gameObject.SetActive(true);

        ResetTextViews();
        curBtn = null;

        curBet = string.Empty;
        typeLast = -1;
        discN = 0;
        subtoN = 0;
    }

    /// <summary>
    /// 得到下注信息数据
    /// </summary>
    /// <returns></returns>
    public LotteryProto.oneBet BuildBetMessage()
    {
        LotteryProto.oneBet onebet = new LotteryProto.oneBet();
        onebet.countryType = UIGame40Root.Instance.curCountryId;
        // Game ids of 4 or higher are sent as the room type themselves; lower ids send speace4D
        // instead.
        if(UIGame40Root.Instance.curGameId >= 4)
            onebet.roomType = UIGame40Root.Instance.curGameId;
        else
            onebet.roomType = UIGame40Root.Instance.speace4D;
        onebet.betType = GetBetType();
        onebet.betNumber = "0";
        // long.Parse rejects an empty string, so a stake must be typed before this is called; the
        // product is computed in long.
        onebet.betJetton = long.Parse(curBet) * multiple;
        onebet.betType_2 = 0;

        return onebet;
    }

    /// <summary>
    /// 显示闪烁文字
    /// </summary>
    /// <returns></returns>
    IEnumerator LoopFlash()
    {
        // Each pass shows the hint for 0.7 s, hides it for 0.7 s and restarts itself, giving a 1.4
        // s blink until stopped by name.
        curBtn.transform.Find("TextS").gameObject.SetActive(true);
        yield return new WaitForSeconds(0.7f);
        curBtn.transform.Find("TextS").gameObject.SetActive(false);
        yield return new WaitForSeconds(0.7f);
        StartCoroutine("LoopFlash");
    }

    /// <summary>
    /// 输入投注金额
    /// </summary>
    /// <param name="value"></param>
    public void AppendBetDigit(int value)
    {
        // A value of -1 works as backspace and deletes the last digit; other values append one
        // digit.
        if(value == -1)
        {
            if(curBet != string.Empty)
            {
                curBet = curBet.Substring(0, curBet.Length-1);
            }
        }
        else if(curBet == string.Empty && value != 0 && curBet.Length < UIGame40Root.Instance.betCount)
        {
            // An empty stake ignores 0, so there is no leading zero; both append branches stop at
            // betCount digits, e.g. with betCount 3, "125" ignores a fourth digit.
            curBet +=value;
        }
        else if(curBet != string.Empty && curBet.Length < UIGame40Root.Instance.betCount)
        {
            curBet += value;
        }

        // Only a focused button shows the stake; an emptied stake brings back the blinking hint
        // and zeroed totals.
        if(curBtn != null)
        {
            if(curBet != string.Empty)
            {
                SetDisAndSubtotal(curDisNum, int.Parse(curBet));
                StopCoroutine("LoopFlash");
                curBtn.transform.Find("TextNum").GetComponent<Text>().text = curBet;
                curBtn.transform.Find("TextS").gameObject.SetActive(false);
                curBtn.transform.Find("TextNum").gameObject.SetActive(true);
            }
            else
            {
                StartCoroutine("LoopFlash");
                curBtn.transform.Find("TextNum").gameObject.SetActive(false);

                SetDisAndSubtotal(0, 0);
            }
        }
    }

    // Update is called once per frame
    void Update () {
        
    }

    /// <summary>
    /// 释放当前按钮
    /// </summary>
    public void ReleaseCurrentButton()
    {
        // Unfocusing stops the blink and the highlight, and an empty ButtonBet gets its
        // placeholder back; clearing curBtn makes later digits skip the display.
        if(curBtn != null)
        {
            StopCoroutine("LoopFlash");
            curBtn.transform.Find("ImageBg").gameObject.SetActive(false);
            if(curBet == string.Empty && curBtn.name == "ButtonBet")
            {
                curBtn.transform.Find("TextS").gameObject.SetActive(false);
                curBtn.transform.Find("Texth").gameObject.SetActive(true);
            }
            curBtn = null;
        }
    }

    /// <summary>
    /// 得到达到当前类型的ID
    /// </summary>
    /// <returns></returns>
    public int GetBetType()
    {
        // Even rows map toggles 0/1 to 703/704 and odd rows to 701/702; no selection gives -1.
        if(typeLast == -1)
            return -1;
        else if (curItemId % 2 == 0)
        {
            return typeLast + 703;
        }
        else
        {
            return typeLast + 701;
        }
    }

  

    /// <summary>
    /// 设置倍率
    /// </summary>
    /// <param name="a"></param>
    public void SetMultiple(int a)
    {
        multiple     = a;
    }

    /// <summary>
    /// 设置类型
    /// </summary>
    /// <param name="a"></param>
    public void SetItemIndex(int a)
    {
        curItemId = a;
         // The title is one-based: index 0 shows "1.".
         this.GetComponent<Transform>().Find("TextTitle").GetComponent<Text>().text = (curItemId+1)+".";
    }

    /// <summary>
    /// 刷新折扣和小计
    /// </summary>
    public void RefreshSubtotal()
    {
        // Recomputes with the current multiple and discount, so callers can refresh after
        // SetMultiple or SetDiscountNumber.
        if(curBet != string.Empty)
        {
            SetDisAndSubtotal(curDisNum, int.Parse(curBet));
        }
        else
        {
            SetDisAndSubtotal(0, 0);
        }
    }

    /// <summary>
    /// 设置游戏折扣号码
    /// </summary>
    /// <param name="a"></param>
    public void SetDiscountNumber(LotteryProto.roomDisc a)
    {
        curDisNum = a.disc_normal;
    }

    /// <summary>
    /// 设置游戏类型
    /// </summary>
    public void ApplyOddsList(LotteryProto.roomOdds[] b)
    {

        // Even rows read types 703 and 704 and odd rows 701 and 702, matching GetBetType; entries
        // of other types are ignored, and a type absent from the list keeps its old odds.
        if(curItemId %2 == 0)//第一个预制体
        {
            Debug.Log("当前为第一个预制体");
            for(int i=0;i<b.Length;i ++)
            {
                if(b[i].betType == 703)
                {
                    oddsN = b[i].odds / 10000f;
                    WriteAllCoinData.SetRatioTextAlt(txtOdds[0], b[i].odds);
                }
                else if(b[i].betType == 704)
                {
                    oddsO = b[i].odds / 10000f;
                    WriteAllCoinData.SetRatioTextAlt(txtOdds[1], b[i].odds);
                }
            }
        }
        else
        {
            for(int i=0;i<b.Length;i ++)
            {
                if(b[i].betType == 701)
                {
                    oddsN = b[i].odds / 10000f;
                    WriteAllCoinData.SetRatioTextAlt(txtOdds[0], b[i].odds);
                }
                else if(b[i].betType == 702)
                {
                    oddsO = b[i].odds / 10000f;
                    WriteAllCoinData.SetRatioTextAlt(txtOdds[1], b[i].odds);
                }
            }
        }
        // Restores the normal size after ShowOddsPlaceholder enlarged the dash.
        txtOdds[0].fontSize = 25;
        txtOdds[1].fontSize = 25;
    }

    string GetName(int id)
    {
        string str = string.Empty;
        // Ids 0 to 3 are GetBetType minus 701: 701 Big, 702 Small, 703 Odd, 704 Even; any other id
        // gives an empty string.
        switch (id)
        {
            case 0:
                str = LMMonoSingleton<LocManager>.GetInstance().GetByKey(LotteryKeys.KEY_GAMETYPE_Big);
                break;
            case 1:
                str = LMMonoSingleton<LocManager>.GetInstance().GetByKey(LotteryKeys.KEY_GAMETYPE_Small);
                break;
            case 2:
                str = LMMonoSingleton<LocManager>.GetInstance().GetByKey(LotteryKeys.KEY_GAMETYPE_ODD);
                break;
            case 3:
                str = LMMonoSingleton<LocManager>.GetInstance().GetByKey(LotteryKeys.KEY_GAMETYPE_Even);
                break;
            default:
                break;
        }
        return str;
    }

    /// <summary>
    /// 选中单个类型
    /// </summary>
    /// <param name="a"></param>
    void OnToogleClick(int a)
    {
        // Only the first two toggles are handled; clicking the selected one clears the selection,
        // and clicking the other switches to it and clears its partner's mark.
        for(int i=0;i<2;i ++)
        {
            if(a == i)
            {
                if(typeLast == a)
                {
                    typeLast = -1;
                    toogleType[a].transform.Find("Image").gameObject.SetActive(false);
                }
                else
                {
                    typeLast = a;
                    toogleType[a].transform.Find("Image").gameObject.SetActive(true);
                }
            }
            else
            {
                toogleType[i].transform.Find("Image").gameObject.SetActive(false);
            }
        }

        PlayBet(null);
        writeOdds();

    }

    /// <summary>
    /// 设置折扣和小计
    /// </summary>
    /// <param name="a"></param>
    void SetDisAndSubtotal(float a,int b)
    {
        // The stake times multiple is scaled by the rate a/10000. Example: stake 12, multiple 10
        // and a = 500 give 120 and a rate of 0.05; with non-negative odds the discount is 6 and
        // the subtotal 114; with odds -0.5 the base grows to 120*0.5+120 = 180, so the discount is
        // 9 and the subtotal 171.
        float subMultiple = b * multiple;

        discN = a / 10000;
        subtoN = 0;
        // Even types (702, 704) use oddsO; odd types and the -1 of no selection use oddsN, since
        // -1 % 2 is -1 in C#.
        if(GetBetType() % 2 == 0)
        {
            if(oddsO < 0)
            {
                discN = ((subMultiple * oddsO * -1) + subMultiple) * discN;
                subtoN = subMultiple * oddsO * -1 + subMultiple - discN;

            }
            else
            {
                discN = subMultiple * discN;
                subtoN = subMultiple  - discN;
            }
        }
        else
        {
            if(oddsN < 0)
            {
                discN = ((subMultiple * oddsN * -1) + subMultiple) * discN;
                subtoN = subMultiple * oddsN * -1 + subMultiple - discN;
            }
            else
            {
                discN =  subMultiple * discN;
                subtoN = subMultiple - discN;
            }
        }

        // Casting to int drops the fractions before formatting.
        txtSubtotal.text = MoneyFormatter.get_ten_thousand_valuationBy_int((int)subtoN);
        txtDiscount.text = MoneyFormatter.get_ten_thousand_valuationBy_int((int)discN);

        // No selected type or a zero stake shows the placeholder texts instead of the figures.
        if (typeLast < 0 || b == 0)
        {
            GetComponent<Transform>().Find("TextDis").GetComponent<Text>().enabled = false;
            GetComponent<Transform>().Find("TextSubtotal").GetComponent<Text>().enabled = false;

            GetComponent<Transform>().Find("TextDis/Texth").GetComponent<Text>().enabled = true;
            GetComponent<Transform>().Find("TextSubtotal/Texth").GetComponent<Text>().enabled = true;
        }
        else
        {
            GetComponent<Transform>().Find("TextDis").GetComponent<Text>().enabled = true;
            GetComponent<Transform>().Find("TextSubtotal").GetComponent<Text>().enabled = true;

            GetComponent<Transform>().Find("TextDis/Texth").GetComponent<Text>().enabled = false;
            GetComponent<Transform>().Find("TextSubtotal/Texth").GetComponent<Text>().enabled = false;
            
            SetDisActive(true,a/100f);

        }
    }
    
    public long GetSubtotal()
    {
        return (long)subtoN;
    }

    void SetDisActive(bool a,double b= 0)
    {
        // A stored Screen preference of 1 leaves the detail views as they are.
        if (PlayerPrefs.GetInt("Screen") == 1)
        {
            return;
        }
        txtDiscount.gameObject.SetActive(a);
        txtSubtotal.gameObject.SetActive(a);
        txtOdds[0].transform.parent.gameObject.SetActive(a);
        GetComponent<Transform>().Find("TextType").gameObject.SetActive(a);

        // The detail odds follow the selected type: 701/703 show oddsN and the others oddsO,
        // multiplied back to ten-thousandths.
        if (GetBetType() == 701 || GetBetType() == 703)
        {
            WriteAllCoinData.SetRatioTextAlt(txtOdds[0].transform.parent.GetComponent<Text>(), (int)(oddsN * 10000));
        }
        else
        {
            WriteAllCoinData.SetRatioTextAlt(txtOdds[0].transform.parent.GetComponent<Text>(), (int)(oddsO * 10000));
        }

        int type = GetBetType();
        // With no selection, -1 is clamped to 0, so GetName receives -701 and the type label
        // becomes empty.
        type = type > 0 ? type : 0;
        GetComponent<Transform>().Find("TextType").GetComponent<Text>().text = GetName(type - 701);
    }


    /// <summary>
    /// 重置折扣和小计
    /// </summary>
    public void ResetTextViews()
    {
        GetComponent<Transform>().Find("TextDis").GetComponent<Text>().enabled = false;
        GetComponent<Transform>().Find("TextSubtotal").GetComponent<Text>().enabled = false;

        GetComponent<Transform>().Find("TextDis/Texth").GetComponent<Text>().enabled = true;
        GetComponent<Transform>().Find("TextSubtotal/Texth").GetComponent<Text>().enabled = true;

        SetDisActive(false);

    }


    /// <summary>
    /// Marks the odds as unknown; ApplyOddsList later sets the font size back.
    /// </summary>
    public void ShowOddsPlaceholder()
    {
        txtOdds[0].text = "-";
        txtOdds[1].text = "-";
        txtOdds[0].fontSize = 68;
        txtOdds[1].fontSize = 68;
    }


    // Use this for initialization
    void Start () {
        SetDisActive(false);
    }

}
