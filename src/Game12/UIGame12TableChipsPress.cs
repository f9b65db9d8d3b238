using UnityEngine;
using UnityEngine.EventSystems;

namespace Game12
{
	/// <summary>
	/// The press of one table cell: pointer down reports the cell to onTableChipsPress, pointer up or
	/// exit to onTableChipsExit.
	/// </summary>
	public class UIGame12TableChipsPress : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
	{
		public System.Action<int> onTableChipsPress;
		public System.Action<int> onTableChipsExit;

		int mIndex;
		bool mIsVertical;

		public void SetIndex(int index)
		{
			mIndex = index;
		}

		public void SetIsVertical(bool isVertical)
		{
			mIsVertical = isVertical;
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			if (onTableChipsPress != null)
			{
				onTableChipsPress(mIndex);
			}
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			OnPointerExit(eventData);
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			if (onTableChipsExit != null)
			{
				onTableChipsExit(mIndex);
			}
		}
	}
}
