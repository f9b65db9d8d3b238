using UnityEngine;

namespace Game12
{
	/// <summary>A paged slide: its content moves by one page step a page; etk(n) shows page n (from 1).</summary>
	public class UIGame12CustomizeSlide : MonoBehaviour
	{
		[SerializeField] RectTransform m_Content;
		[SerializeField] Vector2 m_PageStep;

		public void etk(int page)
		{
			m_Content.anchoredPosition = -(page - 1) * m_PageStep;
		}
	}
}
