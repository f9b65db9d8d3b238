using UnityEngine;
using UnityEngine.EventSystems;

namespace Game13
{
    /// <summary>
    /// The press of one table zone: pointer down reports the zone to onTableChipsPress, pointer up or
    /// exit to onTableChipsExit.
    /// </summary>
    public class UIGame13TableChipsPress : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        public System.Action<int> onTableChipsPress;
        public System.Action<int> onTableChipsExit;

        int mIndex;
        bool mIsVertical;

        public void Init(int index)
        {
            mIndex = index;
        }

        public void SetHProc(bool isVertical)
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
