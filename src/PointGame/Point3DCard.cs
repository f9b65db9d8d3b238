using DG.Tweening;
using UnityEngine;

namespace PointGame
{
    /// <summary>
    /// A seat's hand on the 3D table: up to four domino tiles laid out from the item's own place.
    /// Back in the middle stack the tiles are hidden (the table's face-down stack stands for them);
    /// dealt, they fly from there to the hand, face up when revealed. A tile's mesh is its value.
    /// </summary>
    internal sealed class Point3DCard : MonoBehaviour
    {
        // The hand's tiles, in hand order.
        [SerializeField]
        private MeshFilter[] m_Cards;
        // From one tile of the hand to the next, in the item's space.
        [SerializeField]
        private Vector3 m_HandStep = new Vector3(0.12f, 0f, 0f);
        // From one tile to the next up the middle stack, in world space.
        [SerializeField]
        private Vector3 m_MidStep = new Vector3(0f, 0.02f, 0f);
        [SerializeField]
        private float m_FlyTime = 0.3f;

        private static readonly Quaternion FaceDown = Quaternion.Euler(0f, 0f, 180f);
        private Point3DController _3DCtr;
        private bool _inMid;

        internal void Init(int seat, Point3DController controller)
        {
            _3DCtr = controller;
            plt(seat);
        }

        /// <summary>Puts every tile back face down and hidden, for the seat the item now stands for.</summary>
        internal void plt(int seat)
        {
            for (int i = 0; i < m_Cards.Length; i++)
            {
                m_Cards[i].transform.DOKill(false);
                m_Cards[i].transform.localRotation = FaceDown;
                m_Cards[i].gameObject.SetActive(false);
            }
        }

        internal void plw()
        {
            gameObject.SetActive(true);
        }

        internal void plx()
        {
            gameObject.SetActive(false);
        }

        /// <summary>Hides every tile where it lies.</summary>
        internal void pma()
        {
            for (int i = 0; i < m_Cards.Length; i++)
            {
                m_Cards[i].gameObject.SetActive(false);
            }
        }

        /// <summary>Lays the hand again at its middle-stack slot and answers false while it is there; true once it has left.</summary>
        internal bool pmc(int midIndex, Vector3 midPosition)
        {
            if (!_inMid)
            {
                return true;
            }
            pmf(midIndex, midPosition, false);
            return false;
        }

        /// <summary>
        /// Deals tiles startIndex to startIndex+count-1 from the middle to the hand. In a staggered
        /// deal each tile leaves after delay plus one round (totalDelay) per tile dealt before it;
        /// otherwise it is placed at once. Revealed tiles land face up.
        /// </summary>
        internal void pmd(bool animate, int startIndex, int count, bool staggered, float delay, float totalDelay, bool reveal, bool containsSelf)
        {
            _inMid = false;
            for (int i = startIndex; i < startIndex + count && i < m_Cards.Length; i++)
            {
                Transform card = m_Cards[i].transform;
                Quaternion face = reveal ? Quaternion.identity : FaceDown;
                card.DOKill(false);
                card.gameObject.SetActive(true);
                if (animate && staggered)
                {
                    card.localRotation = FaceDown;
                    card.DOMove(HandPosition(i), m_FlyTime).SetDelay(delay + totalDelay * (i - startIndex)).OnComplete(delegate
                    {
                        card.localRotation = face;
                    });
                }
                else
                {
                    card.position = HandPosition(i);
                    card.localRotation = face;
                }
            }
        }

        /// <summary>Gives the tiles their values, in hand order.</summary>
        internal void pme(int[] cards)
        {
            for (int i = 0; i < cards.Length && i < m_Cards.Length; i++)
            {
                m_Cards[i].mesh = _3DCtr.GetCardMesh(cards[i]);
            }
        }

        /// <summary>Sends the hand to slot midIndex of the middle stack at midPosition, where its tiles are hidden.</summary>
        internal void pmf(int midIndex, Vector3 midPosition, bool animate)
        {
            _inMid = true;
            for (int i = 0; i < m_Cards.Length; i++)
            {
                Transform card = m_Cards[i].transform;
                Vector3 target = midPosition + m_MidStep * (midIndex * m_Cards.Length + i);
                card.DOKill(false);
                card.localRotation = FaceDown;
                if (animate && card.gameObject.activeSelf)
                {
                    card.DOMove(target, m_FlyTime).OnComplete(delegate
                    {
                        card.gameObject.SetActive(false);
                    });
                }
                else
                {
                    card.position = target;
                    card.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>Shows the first count tiles of a known hand face up.</summary>
        internal void pmi(int[] cards, int count)
        {
            pmm(0, count, false);
            pme(cards);
            for (int i = 0; i < count && i < m_Cards.Length; i++)
            {
                m_Cards[i].transform.localRotation = Quaternion.identity;
            }
        }

        /// <summary>One tile: face up or down, hidden or shown, the turn animated or not.</summary>
        internal void pmj(int cardIndex, bool faceUp, bool hide, bool animate)
        {
            if (cardIndex < 0 || cardIndex >= m_Cards.Length)
            {
                return;
            }
            Transform card = m_Cards[cardIndex].transform;
            card.gameObject.SetActive(!hide);
            Vector3 angles = faceUp ? Vector3.zero : new Vector3(0f, 0f, 180f);
            if (animate)
            {
                card.DOLocalRotate(angles, m_FlyTime);
            }
            else
            {
                card.localEulerAngles = angles;
            }
        }

        /// <summary>Gives the tiles their values and turns them face up when open, face down otherwise.</summary>
        internal void pmk(int[] cards, bool open)
        {
            pme(cards);
            for (int i = 0; i < cards.Length && i < m_Cards.Length; i++)
            {
                m_Cards[i].transform.localRotation = open ? Quaternion.identity : FaceDown;
            }
        }

        /// <summary>Shows tiles startIndex to startIndex+count-1 in the hand, moved there or placed at once.</summary>
        internal void pmm(int startIndex, int count, bool animate)
        {
            _inMid = false;
            for (int i = startIndex; i < startIndex + count && i < m_Cards.Length; i++)
            {
                Transform card = m_Cards[i].transform;
                card.DOKill(false);
                card.gameObject.SetActive(true);
                if (animate)
                {
                    card.DOMove(HandPosition(i), m_FlyTime);
                }
                else
                {
                    card.position = HandPosition(i);
                }
            }
        }

        private Vector3 HandPosition(int index)
        {
            return transform.TransformPoint(m_HandStep * index);
        }
    }
}
