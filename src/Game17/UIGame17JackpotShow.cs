using UnityEngine;

namespace Game17
{
    /// <summary>
    /// The jackpot's payout on the card board: the win panel, then the winning cards sparkling while
    /// the credit is counted, then the board cleared as the credit goes to the account.
    /// </summary>
    internal sealed class UIGame17JackpotShow : MonoBehaviour
    {
        [SerializeField] private UIGame17Jackpot m_Board;

        internal void Kind_ShowJackpotFinalState()
        {
            m_Board.ShowWinPanel();
        }

        internal void Kind_StartCreditAni()
        {
            m_Board.RestartSelectBlink();
        }

        internal void Kind_ChangeCredtiToAccount()
        {
            m_Board.ResetBoard();
        }
    }
}
