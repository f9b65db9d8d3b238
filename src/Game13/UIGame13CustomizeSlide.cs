using UnityEngine;

namespace Game13
{
    /// <summary>A paged slide: its content moves by one page step a page; fdn(n) shows page n (from 1).</summary>
    public class UIGame13CustomizeSlide : MonoBehaviour
    {
        [SerializeField] RectTransform m_Content;
        [SerializeField] Vector2 m_PageStep;

        public void fdn(int page)
        {
            m_Content.anchoredPosition = -(page - 1) * m_PageStep;
        }
    }
}
