using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// The player's balance. The balance the server reports is kept and shown only when the win is
    /// paid in, so the display does not run ahead of the screen's win sequence.
    /// </summary>
    internal sealed class UIGame17PlayerInfo : MonoBehaviour
    {
        [SerializeField] private Text m_CoinText;

        private long _lRealCash;

        internal void Kind_SetRealCash(long cash)
        {
            _lRealCash = cash;
        }

        /// <summary>
        /// With true, the kept balance is shown.
        /// </summary>
        internal void Kind_WinRealCash(bool payIn)
        {
            if (payIn)
            {
                m_CoinText.text = MoneyFormatter.FormatCoinCnt(_lRealCash);
            }
        }
    }
}
