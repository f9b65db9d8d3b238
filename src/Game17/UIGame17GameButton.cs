using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// The screen's play marks: the win mark on the spin button and the auto-play times.
    /// </summary>
    internal sealed class UIGame17GameButton : MonoBehaviour
    {
        [SerializeField] private GameObject m_SpinWinRoot;
        [SerializeField] private Text m_AutoTimesText;

        internal void Kind_IsSpinWinPlay(bool hasWin)
        {
            m_SpinWinRoot.SetActive(hasWin);
        }

        /// <summary>
        /// Shows the remaining times while auto-play is on. Every caller passes false for the last
        /// flag, which changes nothing here.
        /// </summary>
        internal void Kind_SetAutoPlay(bool isAuto, int autoTimes, bool flag)
        {
            m_AutoTimesText.text = isAuto ? autoTimes.ToString() : string.Empty;
        }
    }
}
