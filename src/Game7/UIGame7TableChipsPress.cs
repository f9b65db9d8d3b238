using UnityEngine;
using UnityEngine.EventSystems;

namespace Game7
{
    /// <summary>
    /// Put on each cell of Game 7's table: reports the cell's index when the pointer goes down on
    /// it, and again when the pointer comes up or leaves it.
    /// </summary>
    public class UIGame7TableChipsPress : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        public delegate void OnPressDelegate(int index);

        public OnPressDelegate onTableChipsPress;
        public OnPressDelegate onTableChipsExit;

        int mIndex;
        bool mIsExternal;
        bool mIsVertical;

        public void SetIndex(int index) { mIndex = index; }
        public void SetIsExternal(bool isExternal) { mIsExternal = isExternal; }
        public void SetIsVertical(bool isVertical) { mIsVertical = isVertical; }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (onTableChipsPress != null)
            {
                onTableChipsPress(mIndex);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            Exit();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Exit();
        }

        void Exit()
        {
            if (onTableChipsExit != null)
            {
                onTableChipsExit(mIndex);
            }
        }
    }
}
