/*
 * Drives a timed, step-by-step reveal of a round's comparison result. BeginReveal stores the
 * server result and starts a clock, and Update then advances one pot about every four seconds,
 * passing each pot to OnShowPot. After the last pot, Update raises OnEnd, hands the local seat's
 * jackpot entry to OnShowJackPotWin, and pushes final chip totals through OnSetFinalJetton. Stop
 * ends the reveal early but still applies the final totals if a reveal was running. The win sound
 * is chosen once, when the first pot is shown.
 */
using DominoProto;
using LobbyNetwork;
using UnityEngine;

namespace PointGame
{
    public class UIPointResultControl : MonoBehaviour
    {
        /// <summary>
        /// The result being revealed. BeginReveal sets it and every later step reads it, so Update
        /// and Stop depend on BeginReveal having run first.
        /// </summary>
        DominoProto.SC_SUBS_COMP_CARDS_RES mPointReportData;
        RootForPointGame mRootLogic;

        public ShowPlayerCardHandler OnShowPlayerCard;
        public ShowPotHandler OnShowPot;

        public EndHandler OnEnd;

        public ShowJackpotWinHandler OnShowJackPotWin;

        /// <summary>
        /// True from BeginReveal until the final step or Stop; Update does nothing while it is
        /// false.
        /// </summary>
        bool mStartResultShow;
        /// <summary>
        /// Counts the steps taken. Step n shows pot n-1, and a count one past the number of pots
        /// triggers the ending.
        /// </summary>
        int mCurResultShowIndex;

        /// <summary>
        /// Time.time at which the next step fires; it stays -1 until BeginReveal sets it.
        /// </summary>
        float mResultShowWaitTimeToEnd = -1;

        public SetFinalJettonHandler OnSetFinalJetton;

        /// <summary>
        /// Ends the reveal early. Final totals are applied only when a reveal was in progress, so
        /// calling Stop again, or before BeginReveal, only clears the flag.
        /// </summary>
        public void Stop()
        {
            if (mStartResultShow)
            {
                if (OnSetFinalJetton != null)
                {
                    OnSetFinalJetton(mPointReportData.AllPlayerCmpRes);
                }
            }

            mStartResultShow = false;
        }

        /// <summary>
        /// Big-win threshold for a jackpot entry's winJetton: 10 * 10000 = 100000.
        /// </summary>
        long winJackPot = 10 * 10000;

        /// <summary>
        /// Plays exactly one sound. It is the big-win clip if any jackpot entry for the local seat
        /// reaches winJackPot, and otherwise the normal win clip, which also plays when there are
        /// no jackpot entries.
        /// </summary>
        void ProcessWin()
        {
            var isBigPrize = false;
            if (mPointReportData.AllJackpotWinRes != null)
            {
                foreach (var conWin in mPointReportData.AllJackpotWinRes)
                {
                    // CharId is a chair, matched as the jackpot display matches it.
                    if (conWin.CharId == LMMonoSingleton<LobbyManager>.GetInstance().GameUserIndex && conWin.winJetton >= winJackPot)
                    {
                        isBigPrize = true;
                    }
                }
            }

            if (isBigPrize)
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudio(DominoEvent.DOMINO_BIG_WIN));
            }
            else
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudio(DominoEvent.DOMINO_WIN));
            }
        }

        /// <summary>
        /// Starts a reveal. If the first pot's winNoticeType is 0, player cards are not shown here;
        /// otherwise, or when there are no pots, OnShowPlayerCard receives the whole result. Either
        /// way the deadline ends up at Time.time + 4, so the first pot appears about four seconds
        /// later.
        /// </summary>
        public void BeginReveal(SC_SUBS_COMP_CARDS_RES mPointReportData, RootForPointGame gameRoot)
        {
            this.mPointReportData = mPointReportData;
            this.mRootLogic = gameRoot;

            bool playerCardNode = false;
            if (mPointReportData.GameResult.Length > 0)
            {
                if (mPointReportData.GameResult[0].winNoticeType == 0)
                {
                    playerCardNode = true;
                }
            }

            mCurResultShowIndex = 0;

            if (playerCardNode)
            {
                mCurResultShowIndex = 0;
                mResultShowWaitTimeToEnd = Time.time + 1.5f;
            }
            else
            {
                if (OnShowPlayerCard != null)
                {
                    OnShowPlayerCard(mPointReportData);
                }
            }

            mResultShowWaitTimeToEnd = Time.time + 4f;
            mStartResultShow = true;
        }

        /// <summary>
        /// 处理开奖流程
        /// </summary>
        void Update()
        {
            // A step fires once the deadline passes and sets the next one four seconds ahead. With
            // three pots, they show at about 4, 8 and 12 seconds after BeginReveal, and the ending
            // runs at about 16.
            if (mStartResultShow && mResultShowWaitTimeToEnd < Time.time)
            {
                mCurResultShowIndex += 1;

                mResultShowWaitTimeToEnd = Time.time + 4f;
                if (mCurResultShowIndex - 1 < mPointReportData.GameResult.Length)
                {
                    if (OnShowPot != null)
                    {
                        // The win sound plays only with the first pot, and only when OnShowPot is
                        // set.
                        if (mCurResultShowIndex - 1 == 0)
                        {
                            ProcessWin();
                        }

                        // The second argument is true only for the last pot, for example index 2
                        // of 3.
                        OnShowPot(mPointReportData.GameResult[mCurResultShowIndex - 1], mCurResultShowIndex - 1 == mPointReportData.GameResult.Length - 1);
                    }
                }
                else
                {
                    if (OnEnd != null)
                    {
                        // The jackpot display and final totals run only when OnEnd is set; the
                        // reveal stops either way.
                        OnEnd();

                        ProcessJactPotWin();

                        if (OnSetFinalJetton != null)
                        {
                            OnSetFinalJetton(mPointReportData.AllPlayerCmpRes);
                        }
                    }

                    mStartResultShow = false;
                }
            }
        }

        /// <summary>
        /// 处理奖金池胜利信息
        /// </summary>
        void ProcessJactPotWin()
        {
            // Passes the first jackpot entry whose CharId matches the local seat to
            // OnShowJackPotWin; the break limits it to at most one call.
            UnityEngine.Debug.LogError("processJactPotWin" + mPointReportData.AllJackpotWinRes);
            if (mPointReportData.AllJackpotWinRes != null)
            {
                int CharId = LMMonoSingleton<LobbyManager>.GetInstance().GameUserIndex;
                for (int i = 0; i < mPointReportData.AllJackpotWinRes.Length; i++)
                {
                    if (CharId == mPointReportData.AllJackpotWinRes[i].CharId)
                    {
                        if (OnShowJackPotWin != null)
                        {
                            OnShowJackPotWin(mPointReportData.AllJackpotWinRes[i]);
                        }

                        break;
                    }
                }
            }
        }

        public delegate void ShowPlayerCardHandler(SC_SUBS_COMP_CARDS_RES result);

        public delegate void ShowPotHandler(PotCmpRes onePot, bool isFinalShow);

        public delegate void ShowJackpotWinHandler(JackpotRes jackpotRes);

        public delegate void SetFinalJettonHandler(CmpPlayer[] playerLst);

        public delegate void EndHandler();
    }
}
