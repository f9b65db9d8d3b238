using UnityEngine;

namespace Game17
{
    /// <summary>
    /// The frames that light up over two reel cells (row * 5 + column) while a feature opens.
    /// </summary>
    internal sealed class UIGame17FrameAni : MonoBehaviour
    {
        [SerializeField] private GameObject[] m_CellFrames;

        private int _iFirst;
        private int _iSecond;

        internal void SetAniIndex(int first, int second)
        {
            _iFirst = first;
            _iSecond = second;
        }

        internal void Kind_SetDrawIndex(int first, int second)
        {
            SetAniIndex(first, second);
        }

        /// <summary>
        /// Shows the frames of the two cells set last.
        /// </summary>
        internal void Kind_StartAni()
        {
            gameObject.SetActive(true);
            for (int i = 0; i < m_CellFrames.Length; i++)
            {
                m_CellFrames[i].SetActive(i == _iFirst || i == _iSecond);
            }
        }

        internal void Kind_StopAni()
        {
            for (int i = 0; i < m_CellFrames.Length; i++)
            {
                m_CellFrames[i].SetActive(false);
            }
        }

        internal void jou(bool play)
        {
            if (play)
            {
                Kind_StartAni();
            }
            else
            {
                Kind_StopAni();
            }
        }

        /// <summary>
        /// Stops and hides the frame animation.
        /// </summary>
        internal void joq()
        {
            Kind_StopAni();
            gameObject.SetActive(false);
        }
    }
}
