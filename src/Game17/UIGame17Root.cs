/*
 * Runs the timed bonus-phase sequences of the slot screen as Unity coroutines. The two start
 * routines lock the spin buttons and reset the base win display. They then play a trigger sound
 * and a frame animation at a reel position read from m_ScrollWhirlScp, and switch the game state.
 * FreeGameEnd and BigWinEffect show the results, update the money text and buttons, and return to
 * the common game. Each view object may have a "V" counterpart that gets the same calls when
 * assigned, and the routines can end in ForceGetOut when the server has flagged it.
 */
using UnityEngine;
using System;
using System.Collections;

namespace Game17
{
    internal sealed partial class UIGame17Root : MonoBehaviour
    {
        // Game Handle.
        IEnumerator DoFreeGameStart(bool ReturnToDragonSelect)
        {

            // m_BigBagRoot gates the whole routine: if it is unassigned the coroutine stops here,
            // before _bIsFreeGameWill is cleared at the end.
            if (m_BigBagRoot)
            {
                // Both spin buttons go to CanNotClick so no new spin can start while the intro
                // plays.
                m_SpinButton.SetSpinState(UIGame17SpinButton.SpinState.CanNotClick);
                m_SpinButtonV.SetSpinState(UIGame17SpinButton.SpinState.CanNotClick);


                m_BigBagRoot.SetActive(true);

                if (m_BigBagRootV != null)
                {
                    m_BigBagRootV.SetActive(true);

                }
                // The 1.5 second pause keeps the big bag visible before the base win text is
                // zeroed.
                yield return new WaitForSeconds(1.5f);

            }
            else
            {
                yield break;
            }
         
            m_PlayerInfoScp.Kind_WinRealCash(true);
            m_GameTextScp.Kind_SetBaseWinMoney(0, 0f, true);

            yield return new WaitForSeconds(PayLineTable.DelayIntro);

            LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundName(FiveDragonAltEvent.FIVEDRAGON_CHOOSE_TRIGGER));
            // The returned array must hold at least two entries. Elements 0 and 1 are passed as a
            // pair to both frame animators, so both views animate the same reel cell.
            int[] Positions = m_ScrollWhirlScp.Kind_GetBigBagAnimationIndex();
            if (m_FrameAniScp != null)
            {
                m_FrameAniScp.SetAniIndex(Positions[0], Positions[1]);
                m_FrameAniScp.Kind_StartAni();
            }
            if (m_FrameAniScpV != null)
            {
                m_FrameAniScpV.SetAniIndex(Positions[0], Positions[1]);
                m_FrameAniScpV.Kind_StartAni();
            }
            // The big bag stays visible for DelayFrameAni so the frame animation can finish before
            // it is hidden.
            yield return new WaitForSeconds(PayLineTable.DelayFrameAni);

            m_BigBagRoot.SetActive(false);
            if (m_BigBagRootV != null)
            {
                m_BigBagRootV.SetActive(false);

            }

            // The remaining free game count is shown first. In the dragon-select branch it is
            // replaced with 1 straight away.
            m_GameTextScp.Kind_SetFreeGameTimes(_iFreeGameAllowTimes);
            // When ReturnToDragonSelect is true, the game enters the dragon selection state and
            // _iFreeTimes restarts at 1 for the coming free round.
            if (ReturnToDragonSelect == true)
            {
                RefreshGameText();
                GameStateChange(DragonGameState.enGameState_In_Select_Dragons);
                m_GameTextScp.Kind_SetFreeGameTimes(1);
                _iFreeTimes = 1;

                LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundName(FiveDragonAltEvent.FIVEDRAGON_CHOOSE_OVER));
            }
            // This line is reached only when the full sequence ran; the early exit above leaves
            // _bIsFreeGameWill unchanged.
            _bIsFreeGameWill = false;
        }
        /// <summary>
        /// Closes a free game round. It shows a summary only when the round is over with a positive
        /// total, then either returns to the common game or to dragon selection if free games
        /// remain.
        /// </summary>
        IEnumerator FreeGameEnd()
        {
             
            // As with the start routine, a missing m_FreeWinRoot ends the coroutine at once and
            // skips every state change below.
            if (m_FreeWinRoot)
            {
                yield return new WaitForSeconds(PayLineTable.DelayIntro);
                 
                // Both conditions must hold. For example, with 0 games left and a total of 0 the
                // summary is skipped, but the state handling below still runs.
                if (_iFreeGameAllowTimes <= 0 && _lFreeGameTotalWin > 0)
                {
                    m_FreeWinRoot.SetActive(true);
                    if (m_FreeWinRootV != null)
                    {
                        m_FreeWinRootV.SetActive(true);

                    }
                   

                    // The stored total is scaled by GetBetDecimalPointBase() before conversion to
                    // the displayed amount.
                    m_GameTextScp.Kind_SetFreeGameTotalWin(PayLineTable.ConvertToDouble(_lFreeGameTotalWin / GetBetDecimalPointBase()));
                    //音效
                    LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundName(FiveDragonAltEvent.FIVEDRAGON_FREEGAME_OVER));

                    yield return new WaitForSeconds(PayLineTable.DelayFreeWinShow);
                     
                    // Yielding the nested enumerator makes this coroutine wait until
                    // GameAccountChange has finished, and only then does the account delay start.
                    yield return GameAccountChange();
                    yield return new WaitForSeconds(PayLineTable.DelayAccountChange);
                   
                    DoFreeGameFinished();

                }

            }
            else
            {
                yield break;
            }
            // The free win panels are hidden on every path through the gate, including when no
            // summary was shown.
            m_FreeWinRoot.SetActive(false);
            if (m_FreeWinRootV != null)
            {
                m_FreeWinRootV.SetActive(false);

            }
            

            RefreshGameText();
            // With no free games left, the free total is reset and cash, buttons, auto play and
            // session time are restored for normal play. Otherwise the game goes back to dragon
            // selection with _iFreeTimes set to 1.
            if (_iFreeGameAllowTimes <= 0)
            {
                m_PlayerInfoScp.Kind_WinRealCash(true);
                _lFreeGameTotalWin = 0;
                m_GameTextScp.Kind_SetCashMoney(PayLineTable.ConvertToDouble(_lCurTotalWin / GetBetDecimalPointBase()));
                GameStateChange(DragonGameState.enGameState_In_CommonGame);

                m_GameButtonScp.Kind_IsSpinWinPlay(_lCurTotalWin>0);
                if (m_GameButtonScpV != null)
                {
                    m_GameButtonScpV.Kind_IsSpinWinPlay(_lCurTotalWin>0);
                }

               
                SetSessionTime();

                m_GameButtonScp.Kind_SetAutoPlay(_bIsAuto, _iAutoTimes, false);
                if (m_GameButtonScpV != null)
                {
                    m_GameButtonScpV.Kind_SetAutoPlay(_bIsAuto, _iAutoTimes, false);
                }
                ShowTipText(string.Empty);

            }
            else
            {
                GameStateChange(DragonGameState.enGameState_In_Select_Dragons);
                m_GameTextScp.Kind_SetFreeGameTimes(_iFreeGameAllowTimes);
                _iFreeTimes = 1;
            }
             

            // The forced exit is checked last, so the UI is already back in a consistent state
            // when it runs.
            if (_bKnickFromServerForGetoutAfterScroll)
            {
                ForceGetOut();
            }
        }

        // === jackpot ===
         
        IEnumerator WaitToJackpotStart(bool SkipIntro)
        {
             
            if (m_JackpotRoot)
            {
                // SkipIntro drops the button lock, the win reset and both intro delays, going
                // straight to the trigger animation.
                if (!SkipIntro)
                {
                    //暫時關閉所有Spin_Button
                    m_SpinButton.SetSpinState(UIGame17SpinButton.SpinState.CanNotClick);
                    m_SpinButtonV.SetSpinState(UIGame17SpinButton.SpinState.CanNotClick);
                    yield return new WaitForSeconds(1.5f);

                    m_PlayerInfoScp.Kind_WinRealCash(true);
                    m_GameTextScp.Kind_SetBaseWinMoney(0, 0f, true);

                    yield return new WaitForSeconds(PayLineTable.DelayJackpotIntro);
                }
            }
            else
            {
                yield break;
            }

            LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundName(FiveDragonAltEvent.FIVEDRAGON_GAMBLE_TRIGGER));
            // Unlike the free game start, the position comes from the flower index. It is also set
            // as the draw index before the animation starts.
            int[] Positions = m_ScrollWhirlScp.Kind_GetFlowerAnimationIndex();
            if (m_FrameAniScp != null)
            {
                m_FrameAniScp.Kind_SetDrawIndex(Positions[0], Positions[1]);
                m_FrameAniScp.SetAniIndex(Positions[0], Positions[1]);
                m_FrameAniScp.Kind_StartAni();
            }
            if (m_FrameAniScpV != null)
            {
                m_FrameAniScpV.Kind_SetDrawIndex(Positions[0], Positions[1]);
                m_FrameAniScpV.SetAniIndex(Positions[0], Positions[1]);
                m_FrameAniScpV.Kind_StartAni();

            }
            yield return new WaitForSeconds(PayLineTable.DelayFrameAni);

             
            m_BigBagRoot.SetActive(false);
            if (m_BigBagRootV != null)
            {
                m_BigBagRootV.SetActive(false);

            }

            yield return new WaitForSeconds(PayLineTable.DelayBigBagHide); 
            m_BigBagRoot.SetActive(false);
            if (m_BigBagRootV != null)
            {
                m_BigBagRootV.SetActive(false);

            }
          

            RefreshGameText();
            // The total bet shown is the bet count times the line count; for example 5 × 20 gives
            // 100.
            m_GameTextScp.Kind_SetTotalBet(Convert.ToInt64(_iBetCount * _iLineCount));
            m_GameTextScp.Kind_SetWinRealCash(0L);
            // The turnover state is entered only after the text refresh, and NextGameBtnInit
            // follows it.
            GameStateChange(DragonGameState.enGameState_In_TURNOVER_DRAGON);

            NextGameBtnInit();
        

            // The pending jackpot flag is cleared only when the sequence completes, not on the
            // early exit.
            _bIsJackpotWIll = false;
        }

        /// <summary>
        /// Plays the jackpot payout. It shows the final jackpot state, then runs the credit
        /// animation while the win texts show the given amounts, then stops the animations and
        /// moves the credit to the account. Finally it restores common play, and nothing runs if
        /// m_JackpotScp is unassigned.
        /// </summary>
        IEnumerator BigWinEffect(long JackpotAmount, long TotalWinAmount)
        {
             
            if (m_JackpotScp)
            {
                m_JackpotScp.Kind_ShowJackpotFinalState();
                if (m_JackpotScpV != null)
                {
                    m_JackpotScpV.Kind_ShowJackpotFinalState();

                }
                // The final jackpot state stays on screen for DelayJackpotFinal before the credit
                // animation and its sound start.
                yield return new WaitForSeconds(PayLineTable.DelayJackpotFinal);

                    
                LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundName(FiveDragonAltEvent.FIVEDRAGON_GAMBLE_WIN));
                m_JackpotScp.Kind_StartCreditAni();
                if (m_JackpotScpV != null)
                {
                    m_JackpotScpV.Kind_StartCreditAni();

                }
                if (m_FrameAniScp != null)
                {
                    m_FrameAniScp.Kind_StartAni();

                }
                if (m_FrameAniScpV != null)
                {
                    m_FrameAniScpV.Kind_StartAni();

                }
                m_GameTextScp.Kind_SetJackpotWin(JackpotAmount);
                m_GameTextScp.Kind_SetTotalWin(TotalWinAmount);
                // The credit animation runs for DelayCreditAni; the frame animations are then
                // stopped before the amount is shown as moved to the account.
                yield return new WaitForSeconds(PayLineTable.DelayCreditAni);

                 
                if (m_FrameAniScp != null)
                {
                    m_FrameAniScp.Kind_StopAni();
                     

                }
                if (m_FrameAniScpV != null)
                {
                    m_FrameAniScpV.Kind_StopAni();

                }
                m_JackpotScp.Kind_ChangeCredtiToAccount();
                if (m_JackpotScpV != null)
                {
                    m_JackpotScpV.Kind_ChangeCredtiToAccount();

                }
                RefreshGameText();
                m_GameTextScp.Kind_SetCashMoney(TotalWinAmount);
                m_PlayerInfoScp.Kind_WinRealCash(true);
                GameStateChange(DragonGameState.enGameState_In_CommonGame);
                // The spin-win flag comes from _lCurTotalWin, not from the TotalWinAmount
                // parameter.
                m_GameButtonScp.Kind_IsSpinWinPlay(_lCurTotalWin>0);
                m_GameButtonScp.Kind_SetAutoPlay(_bIsAuto, _iAutoTimes, false);
                if (m_GameButtonScpV != null)
                {
                    m_GameButtonScpV.Kind_IsSpinWinPlay(_lCurTotalWin>0);
                    m_GameButtonScpV.Kind_SetAutoPlay(_bIsAuto, _iAutoTimes, false);

                }
                SetSessionTime();
                // As in FreeGameEnd, a server request to get out is honoured only after the whole
                // jackpot presentation has finished.
                if (_bKnickFromServerForGetoutAfterScroll)
                {
                    ForceGetOut();
                }


            }
        }
    }
}
