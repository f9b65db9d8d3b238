using ClientProto;
using DominoProto;
using UnityEngine;

namespace PointGame
{
    /// <summary>
    /// A seat's panel on the 3D table: the player's name and chips, the jackpot side bet bought
    /// for the hand, the amount won, the mark shown while the seat's cards lie in the middle, and
    /// the spot the dealer marker moves to.
    /// </summary>
    internal sealed class Point3DPlayerInfo : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_InfoRootGo;
        [SerializeField]
        private TextMesh m_NameText;
        [SerializeField]
        private TextMesh m_ChipsText;
        [SerializeField]
        private TextMesh m_JackpotText;
        [SerializeField]
        private TextMesh m_WinText;
        [SerializeField]
        private GameObject m_MidFlagGo;
        [SerializeField]
        private Transform m_DPoint;

        private string _name = string.Empty;
        private long _chips;

        /// <summary>Sets the panel up empty for the server chair it now shows.</summary>
        internal void Init(int chairId)
        {
            pqk();
        }

        /// <summary>A closed seat: the panel is hidden.</summary>
        internal void pqa()
        {
            gameObject.SetActive(false);
        }

        /// <summary>An open seat: the panel is shown.</summary>
        internal void pqb()
        {
            gameObject.SetActive(true);
        }

        /// <summary>Shows the name and chips only while someone sits there.</summary>
        internal void pqc(vx state)
        {
            m_InfoRootGo.SetActive(state == vx.SEATED);
        }

        internal void pqd(RoomMember member)
        {
            _name = member.name;
            _chips = member.jetton;
            pqf();
            pqc(vx.SEATED);
        }

        internal void pqe(hisMemberInfo member)
        {
            _name = member.name;
            _chips = member.totalJetton;
            pqf();
            pqc(vx.SEATED);
        }

        /// <summary>Redraws the name and chips kept.</summary>
        internal void pqf()
        {
            m_NameText.text = _name ?? string.Empty;
            m_ChipsText.text = MoneyFormatter.bdq(_chips);
        }

        /// <summary>A seat at the start of a hand: its player, chips and jackpot side bet; the last win is cleared.</summary>
        internal void pqg(ChairStatus status)
        {
            _name = status.playerNickName;
            _chips = status.totalJetton;
            pqf();
            pqc(vx.SEATED);
            pqj(status.thisTurnBuyJackpot, status.lastTurnBuyJackpot);
            m_WinText.text = string.Empty;
        }

        internal void pqh(long chips)
        {
            _chips = chips;
            pqf();
        }

        /// <summary>A win: the chips grow by it and the amount shows; main and side are the pots it came from.</summary>
        internal void pqi(long chips, long mainAmount, long sideAmount)
        {
            _chips += chips;
            pqf();
            m_WinText.text = "+" + MoneyFormatter.bdq(chips);
        }

        /// <summary>The jackpot side bet bought for this hand (none shows nothing); the last hand's is not shown.</summary>
        internal void pqj(int thisTurn, int lastTurn)
        {
            m_JackpotText.text = thisTurn > 0 ? MoneyFormatter.bdv(thisTurn) : string.Empty;
        }

        /// <summary>The seat is left empty.</summary>
        internal void pqk()
        {
            _name = string.Empty;
            _chips = 0;
            pqf();
            pqc(vx.EMPTY);
            pqj(0, 0);
            m_WinText.text = string.Empty;
            pqo(false);
        }

        /// <summary>The seat waits for the next hand: its cards lie in the middle and no win shows.</summary>
        internal void pql()
        {
            m_WinText.text = string.Empty;
            pqo(true);
        }

        internal Vector3 pqn()
        {
            return m_DPoint.position;
        }

        internal void pqo(bool inMid)
        {
            m_MidFlagGo.SetActive(inMid);
        }
    }
}
