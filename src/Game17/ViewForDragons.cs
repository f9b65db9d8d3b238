using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// A paged view of the dragons: one page shown at a time, stepped by the next and previous
    /// buttons, wrapping around.
    /// </summary>
    internal sealed class ViewForDragons : MonoBehaviour
    {
        [SerializeField] private GameObject[] m_Pages;
        [SerializeField] private Button m_NextButton;
        [SerializeField] private Button m_PrevButton;

        private int _curPage;

        /// <summary>
        /// Sets the buttons' listeners afresh, so calling it again does not add a second step.
        /// </summary>
        internal void MyStart()
        {
            m_NextButton.onClick.RemoveAllListeners();
            m_NextButton.onClick.AddListener(() => mbq(_curPage + 1));
            m_PrevButton.onClick.RemoveAllListeners();
            m_PrevButton.onClick.AddListener(() => mbq(_curPage - 1));
        }

        /// <summary>
        /// Shows the page at that index, wrapped into the pages' range.
        /// </summary>
        internal void mbq(int page)
        {
            _curPage = (page % m_Pages.Length + m_Pages.Length) % m_Pages.Length;
            for (int i = 0; i < m_Pages.Length; i++)
            {
                m_Pages[i].SetActive(i == _curPage);
            }
        }

        internal int mbr()
        {
            return _curPage;
        }
    }
}
