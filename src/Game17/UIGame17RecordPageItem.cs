/*
 * Fills one page of a game-history view with a title, a grid of symbol images, drawn pay-line
 * segments and a stack of info text lines, for base-game, free-game, gamble and jackpot records.
 * For spins, ScrollShow splits dash-separated row strings into symbols, sets a 3 × 5 image grid,
 * parses each dash-separated pay-line string through TransToPayLine and draws it through
 * showShowSpecialLine. Info lines go through ShowInfoText, which fills m_WinInfoText in order
 * using the shared counter _curWillShowTextIndex; ClearWinTexts resets that counter. _betCnt must
 * be set before ScrollShow runs, because TransToPayLine scales every parsed score by it.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Dragons5Proto;
using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// UI Game17 record page item.
    /// </summary>
    internal sealed class UIGame17RecordPageItem : MonoBehaviour
    {
        /// <summary>
        /// The m_ scroll icon images.
        /// </summary>
        [TooltipAttribute(" for scorll is [3 ,5], for jackpot and gamble is 1")]
        [SerializeField] private Image[] m_ScrollIconImgs;

        /// <summary>
        /// The m_ win line item.
        /// </summary>
        [SerializeField] private UIGame17WinLineItem[] m_WinLineItem;

        /// <summary>
        /// The m_ title text.
        /// </summary>
        [SerializeField] private Text m_TitleText;
        /// <summary>
        /// The m_ win info text.
        /// </summary>
        [SerializeField] private Text[] m_WinInfoText;

        /// <summary>
        /// Indexed in step with m_ScrollIconImgs by ShowJackpotRecord, which turns each entry on or
        /// off from the matching selectedJackpotArray flag.
        /// </summary>
        [Header("Special")]
        [SerializeField] private GameObject[] m_SpecialSelectGoAry;
        /// <summary>
        /// Next m_WinInfoText slot for ShowInfoText to fill. Once it reaches the array length,
        /// further messages are dropped until ClearWinTexts sets it back to 0.
        /// </summary>
        private int _curWillShowTextIndex;

        /// <summary>
        /// Multiplier that TransToPayLine applies to each parsed line score; it is written by the
        /// free-game and base-game paths just before ScrollShow.
        /// </summary>
        private float _betCnt;

        /// <summary>
        /// Shows the freeGame.
        /// </summary>
        /// <param name="freeGameRecord">Free game record.</param>
        /// <param name="iconDic">Icon dic.</param>
        internal long ShowFreeGameRecord(float betCnt, FreeGameRecord freeGameRecord, Dictionary<string, Sprite> iconDic)
        {
            // Clearing first makes the round, win and extra lines below start again at text slot
            // 0.
            ClearWinTexts();

            if (m_TitleText != null)
                this.m_TitleText.text = string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_FREEGAME_TITLE), freeGameRecord.cfs, freeGameRecord.tcfs);

            long totalWin = 0;
            if (m_ScrollIconImgs != null)
            {
                // Must be set before ScrollShow, because that call parses the pay lines and scales
                // their scores by this value.
                this._betCnt = betCnt;
                Show();
                int[] winLineAry;
                // ScrollShow also returns a summed line win, but this path ignores it and returns
                // freeGameRecord.tw instead. On an exception, winLineAry comes back empty and the
                // page is hidden.
                ScrollShow(freeGameRecord.lb, freeGameRecord.wo, iconDic, out winLineAry);



                // The order of ShowInfoText calls decides which text slot each line takes: round
                // first, then win, then the optional extras.
                ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_FREEGAME_ROUND), freeGameRecord.cfs));
                totalWin = freeGameRecord.tw;
                System.Text.StringBuilder winString = new System.Text.StringBuilder();


                winString.Append(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_FREEGAME_WIN), freeGameRecord.tw));
                for (int i = 0; i < winLineAry.Length; i++)
                {
                    winString.Append(", ");
                    winString.Append(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_WIN_APPEND_LINE), winLineAry[i]));
                }

                ShowInfoText(winString.ToString());


                // These extra lines appear only when their condition holds, and only if a text
                // slot remains.
                if (freeGameRecord.rt > 1)
                {
                    ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_FREEGAME_REDENVELOPETIMES), freeGameRecord.rt));
                }
                if (freeGameRecord.bsg)
                {
                    ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_FREEGAME_ANOTHERTIMES), 1));
                }

            }
            else
            {
                Hide();
            }
            return totalWin;
        }

        void OnEnable()
        {
            // Hides the text slots only while the counter is 0, so re-enabling a page that already
            // holds text keeps its lines visible.
            if (m_WinInfoText != null && _curWillShowTextIndex == 0)
            {
                for (int i = 0; i < m_WinInfoText.Length; i++)
                {
                    this.m_WinInfoText[i].gameObject.SetActive(false);
                }
                _curWillShowTextIndex = 0;
            }
        }


        /// <summary>
        /// Shows the gamble.
        /// </summary>
        /// <param name="gambleRecord">Gamble record.</param>
        /// <param name="winIcon">Win icon.</param>
        internal void ShowGambleSummary(GambolRecord gambleRecord, Sprite winIcon)
        {
            // Same reset as the other record paths, so the gamble win text lands in slot 0.
            ClearWinTexts();

            if (m_TitleText != null)
                this.m_TitleText.text = LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_GAMBLE_TITLE);

            // A gamble page uses only the first image slot, for the single win icon.
            if (m_ScrollIconImgs != null && m_ScrollIconImgs.Length > 0)
            {
                Show();
                m_ScrollIconImgs[0].sprite = winIcon;
                ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_GAMBLE_WIN), MoneyFormatter.FormatCoinCnt(gambleRecord.w)));
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Hides the item.
        /// </summary>
        internal void Hide()
        {
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Unlike OnEnable, this does not check m_WinInfoText for null before looping.
        /// </summary>
        internal void ClearWinTexts()
        {
            for (int i = 0; i < m_WinInfoText.Length; i++)
            {
                this.m_WinInfoText[i].gameObject.SetActive(false);
            }
            _curWillShowTextIndex = 0;
        }
      
        /// <summary>
        /// Shows the baseGame.
        /// </summary>
        /// <param name="baseGameRecord">Base game record.</param>
        /// <param name="iconDic">Icon dic.</param>
        internal void ShowBaseGameRecord(float betCnt,BaseGameRecord baseGameRecord, Dictionary<string, Sprite> iconDic)
        {
            // This path does not call ClearWinTexts, so its win line goes into whatever slot
            // _curWillShowTextIndex currently points at.
            if (m_TitleText != null)
                this.m_TitleText.text = LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_BASE_GAME_TITLE);

            if (m_ScrollIconImgs != null)
            {
                Show();
                this._betCnt = betCnt;
                int[] winLineAry = null;
                // The local total is not used below; the text shows baseGameRecord.te.
                long win =  ScrollShow(baseGameRecord.lb, baseGameRecord.wo, iconDic, out winLineAry);

                System.Text.StringBuilder winString = new System.Text.StringBuilder();

                winString.Append(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_BASEGAME_WIN), baseGameRecord.te));
                for (int i = 0; i < winLineAry.Length; i++) 
                {
                    winString.Append(", ");
                    winString.Append(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_WIN_APPEND_LINE), winLineAry[i]));
                }
                ShowInfoText(winString.ToString());
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Draws one pay line over m_WinLineItem, which is indexed column * 3 + row. Column 0
        /// always starts a LongLine anchored LeftMid. Each later column is checked against the win
        /// symbol or the wild symbol. A match extends the line, and the first mismatch caps the
        /// previous column with a RightMid end carrying the line number, then returns.
        /// </summary>
        void showShowSpecialLine(PayLineData payInfo, Color titleColor, SymbolList[] scrollIcons)
        {
            int[] topLine = PayLineTable.PayLinePoint[payInfo.iLineNum];
            bool letmid = true;
            m_WinLineItem[topLine[0]].InitSetType(titleColor, UIGame17WinLineItem.WinLineStyle.LongLine, UIGame17WinLineItem.WinLineAnchor.LeftMid, -1);
            UIGame17WinLineItem.WinLineAnchor lineSupplement = UIGame17WinLineItem.WinLineAnchor.None;
            UIGame17WinLineItem.WinLineStyle itemType = UIGame17WinLineItem.WinLineStyle.None;
            UIGame17WinLineItem.WinLineStyle tempType = UIGame17WinLineItem.WinLineStyle.None;

            for (int i = 1; i < topLine.Length; i++)
            {
                // index is the current column's item and index2 is the previous one. For topLine
                // {1,1,0,0,1} at i = 2, index = 6 and index2 = 4.
                int index = i * 3 + topLine[i];
                int index2 = (i - 1) * 3 + topLine[i - 1];

                int numDifference = topLine[i] - topLine[i - 1];
                // The anchor value is 3 plus the row step between columns, so steps of -2..2 give
                // 1..5. Below, the previous item gets 8 minus the step, giving 10..6.
                lineSupplement = (UIGame17WinLineItem.WinLineAnchor)(3 + numDifference);

                bool isSameSymbol = false;
                if (letmid == true)
                {
                    // Grid rows are read flipped: line row 0 looks in scrollIcons[2] and row 2 in
                    // scrollIcons[0].
                    isSameSymbol = scrollIcons[2 - topLine[i]].Symbol[i].Equals(payInfo.WinSymbol);
                    string wildSymbol = LMMonoSingleton<LocManager>.GetInstance().GetConvertString(SlotSymbolSet.KEY_Wild)[0];
                    if (scrollIcons[2 - topLine[i]].Symbol[i].Equals(wildSymbol))
                    {
                        isSameSymbol = true;
                    }
                    // Once a column fails to match, the line stops extending here.
                    letmid = isSameSymbol;
                }
                else {
                    isSameSymbol = false;
                }

                if (isSameSymbol)
                {
                    itemType = UIGame17WinLineItem.WinLineStyle.LongLine;

                    m_WinLineItem[index].InitSetType(titleColor, itemType, lineSupplement, -1);
                    // The previous item keeps its current style and only takes the new anchor
                    // toward this column. ChangeTempTypeToCur then commits it.
                    tempType = m_WinLineItem[index2].GetCurType();
                    m_WinLineItem[index2].InitSetType(titleColor, tempType, (UIGame17WinLineItem.WinLineAnchor)(8-numDifference), -1);
                    m_WinLineItem[index2].ChangeTempTypeToCur();
                }
                else
                {
                    m_WinLineItem[index2].InitSetType(titleColor, itemType, UIGame17WinLineItem.WinLineAnchor.RightMid, payInfo.iLineNum);
                    return;
                }
                
            }
            // Reached only when every column matched; the end cap goes on the last column's item,
            // 4 * 3 + row, using topLine[4].
            m_WinLineItem[topLine[4] + 12].InitSetType(titleColor, itemType, UIGame17WinLineItem.WinLineAnchor.RightMid, payInfo.iLineNum);
        }

        PayLineData TransToPayLine(string msg)
        {
            PayLineData payInfo = new PayLineData();

            // The fields are dash-separated in this order: line number, win symbol, score, wild
            // count, multiplier. Missing fields keep their defaults, and unparsable numbers become
            // 0 through TryParse.
            string[] res = msg.Split('-');
            if (res.Length > 0) int.TryParse(res[0], out payInfo.iLineNum);
            if (res.Length > 1) payInfo.WinSymbol = res[1];
            if (res.Length > 2) long.TryParse(res[2], out payInfo.winScore);
            if (res.Length > 3) int.TryParse(res[3], out payInfo.WildCnt);
            if (res.Length > 4) int.TryParse(res[4], out payInfo.SelectMultiplier);
            // The product is a float, and Convert.ToInt64 rounds it to the nearest even integer. A
            // score of 3 with _betCnt 0.5 gives 2, and a score of 5 with 0.5 also gives 2.
            payInfo.winScore = Convert.ToInt64(payInfo.winScore * _betCnt);
            return payInfo;

        }


        /// <summary>
        /// Shows the item.
        /// </summary>
        internal void Show()
        {
            this.gameObject.SetActive(true);
        }


        /// <summary>
        /// Shows the info text.
        /// </summary>
        /// <param name="msg">Message.</param>
        void ShowInfoText(string msg)
        {
            // If the slots are used up or the slot is null, the message is dropped and the counter
            // does not advance.
            if (m_WinInfoText != null && m_WinInfoText.Length > _curWillShowTextIndex)
            {
                if (this.m_WinInfoText[_curWillShowTextIndex] != null)
                {
                    this.m_WinInfoText[_curWillShowTextIndex].text = msg;
                    this.m_WinInfoText[_curWillShowTextIndex].gameObject.SetActive(true);
                    _curWillShowTextIndex++;
                }
            }
        }
        




        internal void ShowJackpotRecord(JackPotWinRecord jackPotWinRecord, Sprite[] iconSprites, bool[] selectedJackpotArray)
        {
            ClearWinTexts();

            if (m_TitleText != null)
                this.m_TitleText.text = LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_JACKPOT_TITLE);

            // The loop below indexes m_ScrollIconImgs and m_SpecialSelectGoAry by the same i up to
            // iconSprites.Length, so both need at least that many entries.
            if (m_ScrollIconImgs != null && m_ScrollIconImgs.Length > 0 && iconSprites != null && selectedJackpotArray != null && iconSprites.Length == selectedJackpotArray.Length)
            {
                Show();
                for (int i = 0; i < iconSprites.Length; i++)
                {
                    m_ScrollIconImgs[i].sprite = iconSprites[i];
                    m_SpecialSelectGoAry[i].SetActive(selectedJackpotArray[i]);

                }
                // The win-type name key comes from offset arithmetic on jackPotWinRecord.e: 1
                // gives key value 34, and 2 gives 35.
                ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_JACKPOT_WINTYPE), LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex((Game17TextKeys)(34 + jackPotWinRecord.e - 1))));
                ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_JACKPOT_WIN_AMOUNT), MoneyFormatter.FormatCoinCnt(jackPotWinRecord.w)));
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Shows the win jackpot record.
        /// </summary>
        /// <param name="winValue">Win value.</param>
        internal void ShowJackpotWinAmount(long winValue)
        {
            // Like the two methods below, this only appends a line after whatever the page already
            // shows, with no clearing.
            ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_JACKPOT_WIN), MoneyFormatter.FormatCoinCnt(winValue)));
        }

        /// <summary>
        /// Shows the gamble win amount.
        /// </summary>
        /// <param name="winValue">Win value.</param>
        internal void ShowGambleWinAmount(long winValue)
        {
            ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_GAMBLE_WIN), MoneyFormatter.FormatCoinCnt(winValue)));
        }

        /// <summary>
        /// Shows the free spin bonus and the free game count.
        /// </summary>
        /// <param name="bonus">Free spin bonus.</param>
        /// <param name="freeGameCount">Free game count.</param>
        internal void ShowFreeSpinBonus(long bonus, long freeGameCount)
        {
            ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_BASEGAME_FREESPIN_BONUS), MoneyFormatter.FormatCoinCnt(bonus)));
            // The free game count goes through the coin formatter, just like the bonus amount.
            ShowInfoText(string.Format(LMMonoSingleton<LocManager>.GetInstance().GetTextByIndex(Game17TextKeys.KEY_GAME17_RECORDS_BASEGAME_FREEGAMECOUNT), MoneyFormatter.FormatCoinCnt(freeGameCount)));
        }

        /// <summary>
        /// Expects at least 3 row strings, each splitting into at least 5 symbols, and each symbol
        /// must be a key in iconDic. Any exception, such as a missing key or a short row, is
        /// caught: the page is hidden, lineDic becomes empty and 0 is returned.
        /// </summary>
        long ScrollShow(string[] rows, string[] lines, Dictionary<string, Sprite> iconDic, out int[] lineDic)
        {
            try
            {
                SymbolList[] scrollIcons = new SymbolList[3];
                for (int row = 0; row < 3; row++)
                {
                    scrollIcons[row] = TransToScrollIcon(row, rows[row]);
                }

                PayLineData[] payInfos = new PayLineData[lines.Length];
                for (int i = 0; i < lines.Length; i++)
                {
                    payInfos[i] = TransToPayLine(lines[i]);
                }

                long totaiWin = 0;


                for (int row = 0; row < 3; row++)
                {
                    for (int column = 0; column < 5; column++)
                    {
                        // Images are laid out row-major, so row 1, column 2 is slot 7.
                        this.m_ScrollIconImgs[row * 5 + column].sprite = iconDic[scrollIcons[row].Symbol[column]];
                        m_ScrollIconImgs[row * 5 + column].SetNativeSize();
                    }
                }

                int colorIndex = 0;
                if (m_WinLineItem != null)
                {
                    // Clears leftover segments from an earlier page before new lines are drawn.
                    foreach (UIGame17WinLineItem lineItem in m_WinLineItem)
                    {
                        lineItem.ResetSuplementShow();
                    }
                }

                // Holds one line number per parsed pay line, in the same order; callers turn these
                // into the ", line" suffixes.
                lineDic = new int[payInfos.Length];

                if (lines != null && lines.Length > 0)
                {
                    for (int l = 0; l < payInfos.Length; l++)
                    {
                        // Each line takes the next colour, wrapping around at the end.
                        
                        {
                            Color resColor = PayLineTable.PayLineColors[colorIndex];

                            if (payInfos[l] != null)
                            {
                                showShowSpecialLine(payInfos[l], resColor, scrollIcons);
                                lineDic[l] = payInfos[l].iLineNum;
                            }
                            int indexEx = (colorIndex + 1);
                            colorIndex = indexEx;
                            colorIndex = indexEx >= PayLineTable.PayLineColors.Length ? 0 : colorIndex;
                        }
                        // Adds each line's score, already scaled by _betCnt in TransToPayLine.
                        totaiWin += payInfos[l].winScore;
                    }

                }
                return totaiWin;
            }
            catch (Exception e)
            {
                Debug.LogError("error at scroll show " + e.Message);
                this.Hide();
                lineDic = new int[0];
                return 0;
            }
        }

        SymbolList TransToScrollIcon(int rows, string msg)
        {
            SymbolList scrollIcon = new SymbolList();
            scrollIcon.row = rows;
            // The row string splits on '-' into one symbol per column, each used later as an
            // iconDic key.
            scrollIcon.Symbol = msg.Split('-');
            return scrollIcon;
        }
    }
}
