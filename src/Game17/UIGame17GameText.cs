using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// The screen's texts: the win, total bet, free-game times, the free game's total win and the
    /// jackpot's win and total.
    /// </summary>
    internal sealed class UIGame17GameText : MonoBehaviour
    {
        [SerializeField] private Text m_WinText;
        [SerializeField] private Text m_TotalBetText;
        [SerializeField] private Text m_FreeTimesText;
        [SerializeField] private Text m_FreeTotalWinText;
        [SerializeField] private Text m_JackpotWinText;
        [SerializeField] private Text m_TotalWinText;

        private static string Money(double value)
        {
            return value.ToString("#,0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shows the win in the win box.
        /// </summary>
        internal void Kind_SetCashMoney(double money)
        {
            m_WinText.text = Money(money);
        }

        /// <summary>
        /// Every caller shows the win at once, with no roll time, so only the amount is used.
        /// </summary>
        internal void Kind_SetBaseWinMoney(long money, float rollTime, bool immediately)
        {
            Kind_SetCashMoney(money);
        }

        internal void Kind_SetWinRealCash(long money)
        {
            Kind_SetCashMoney(money);
        }

        internal void Kind_SetTotalBet(long totalBet)
        {
            m_TotalBetText.text = Money(totalBet);
        }

        internal void Kind_SetFreeGameTimes(int times)
        {
            m_FreeTimesText.text = times.ToString();
        }

        internal void Kind_SetFreeGameTotalWin(double money)
        {
            m_FreeTotalWinText.text = Money(money);
        }

        internal void Kind_SetJackpotWin(long money)
        {
            m_JackpotWinText.text = Money(money);
        }

        internal void Kind_SetTotalWin(long money)
        {
            m_TotalWinText.text = Money(money);
        }
    }
}
