/*
 * Paces the end-of-round result display on a timer. StartResultDisplay stores the comparison
 * response and arms the clock, and Update then fires OnShowPot once per pot result every four
 * seconds. When the pots run out, it raises OnEnd, reports a jackpot win for the local character
 * and passes all players' final chips to OnSetFinalJetton. Stop cuts the sequence short but still
 * delivers those final chips if the sequence was running. Every step reads the response held in
 * mCompRes, so StartResultDisplay must run before Update or Stop can act.
 */
using UnityEngine;
using DominoProto;

namespace Game5
{
    public class UIGame5ResultControl : MonoBehaviour
    {
        public delegate void ShowPlayerCardHandler(SC_SUBS_COMP_CARDS_RES CompRes);
        public delegate void PotResultHandler(PotCmpRes showPot, bool isFinal);
        public delegate void JackpotWinHandler(JackpotRes jackpotRes);
        public delegate void FinalJettonHandler(CmpPlayer[] cmpPlayer);
        public delegate void EndHandler();

        SC_SUBS_COMP_CARDS_RES mCompRes;

        UIGame5Root m_root;

        /// <summary>
        /// Game time at which Update next advances. With mIsRunning false, Update stays idle
        /// whatever this holds.
        /// </summary>
        float m_timeRecord = -1;
        public ShowPlayerCardHandler OnShowPlayerCard;
        public PotResultHandler OnShowPot;
        public EndHandler OnEnd;
        public JackpotWinHandler OnShowJackPotWin;
        public FinalJettonHandler OnSetFinalJetton;
        /// <summary>
        /// Jackpot win, in chips, at or above which the local player hears the big-win sound
        /// instead of the ordinary win sound.
        /// </summary>
        long jackpotMinScore = 100000;

        private bool mIsRunning = false;
        /// <summary>
        /// Counts timer ticks since start: tick n shows GameResult[n - 1], and the tick after the
        /// last pot ends the run.
        /// </summary>
        private int step = 0;

        /// <summary>
        /// Ends the display early; if it was still running, the final chips are delivered here
        /// because Update will no longer reach its end branch.
        /// </summary>
        public void Stop()
        {
            if (mIsRunning && OnSetFinalJetton != null)
            {
                OnSetFinalJetton(mCompRes.AllPlayerCmpRes);
            }
            mIsRunning = false;
        }

        /// <summary>
        /// 检测是否赢得了传说奖池
        /// </summary>
        private void processJactPotWin(){
            Debug.LogError("processJactPotWin" + mCompRes.AllJackpotWinRes);
            if(mCompRes.AllJackpotWinRes != null){
                // Only the first entry matching the local character is passed on, because of the
                // break below.
                int charId = LobbyManager.GetInstance().GetCharaterId();
                //比较每个玩家赢得了什么奖池
                for (int i = 0; i < mCompRes.AllJackpotWinRes.Length; i++)
                {
                    if (charId == mCompRes.AllJackpotWinRes[i].CharId)
                    {
                        if (OnShowJackPotWin != null)
                        {
                            OnShowJackPotWin(mCompRes.AllJackpotWinRes[i]);
                        }
                        break;
                    }
                }
            }      
        }

        private void playWinSound()
        {
            bool isBigWin = false;
            // A single matching entry at or over the threshold is enough for the big-win sound;
            // matching entries below it leave the ordinary win sound.
            if (mCompRes.AllJackpotWinRes != null)
            {
                foreach (JackpotRes jackpotRes in mCompRes.AllJackpotWinRes)
                {
                    // CharId is a chair, matched as the jackpot display matches it.
                    if (jackpotRes.CharId == LobbyManager.GetInstance().GetCharaterId() && jackpotRes.winJetton >= jackpotMinScore)
                    {
                        isBigWin = true;
                    }
                }
            }
            if (isBigWin)
            {
                SoundManager.GetInstance().PlayAsync(LocManager.GetInstance().GetText(DominoEvent.DOMINO_BIG_WIN));
            }
            else
            {
                SoundManager.GetInstance().PlayAsync(LocManager.GetInstance().GetText(DominoEvent.DOMINO_WIN));
            }
        }

        public void StartResultDisplay(SC_SUBS_COMP_CARDS_RES compRes, UIGame5Root root)
        {
            mCompRes = compRes;
            m_root = root;

            // A first pot with winNoticeType 0 skips the player-card reveal; any other value, or
            // an empty GameResult, shows the cards right away.
            bool isFirstWin = false;
            if (compRes.GameResult.Length > 0)
            {
                if (compRes.GameResult[0].winNoticeType == 0)
                {
                    isFirstWin = true;
                }
            }
            step = 0;
            if (isFirstWin)
            {
                step = 0;
                m_timeRecord = Time.time + 1.5f;
            }
            else
            {
                if (OnShowPlayerCard != null)
                {
                    OnShowPlayerCard(mCompRes);
                }
            }
            // Whichever branch ran, the first tick lands four seconds from now; with three pots,
            // they show at about 4, 8 and 12 seconds and the end comes at 16.
            m_timeRecord = Time.time + 4f;
            mIsRunning = true;
        }

        void Update()
        {
            // Update polls every frame but acts only once the stored deadline has passed, then
            // pushes the deadline four seconds further.
            if (mIsRunning && m_timeRecord < Time.time)
            {
                step += 1;
				m_timeRecord = Time.time + 4f;
                // step - 1 is the zero-based pot index, and the flag passed to OnShowPot is true
                // only for the last pot.
                if (step - 1 < mCompRes.GameResult.Length)
                {
                    if (OnShowPot != null)
                    {
                        if (step - 1 == 0)
                        {
                            // The win sound plays once, together with the first pot.
                            playWinSound();
                        }
                        OnShowPot(mCompRes.GameResult[step - 1], step - 1 == mCompRes.GameResult.Length - 1);
                    }
                }
                else
                {
                    // Jackpot reporting and final chip delivery happen only when an OnEnd handler
                    // is assigned; the run stops either way.
                    if (OnEnd != null)
                    {
                        OnEnd();
                        processJactPotWin();
                        if (OnSetFinalJetton != null)
                        {
                            OnSetFinalJetton(mCompRes.AllPlayerCmpRes);
                        }
                    }
                    mIsRunning = false;
                }
            }
        }
    }
}
