/*
 * Lets a player drag a card in a Unity UI. When a drag starts on a card that UIGame42Card allows,
 * a copy of the card is made under the nearest Canvas and follows the pointer; the original is not
 * moved here. The begin, move and end steps each come in two forms with the same bodies: the
 * EventSystem drag callbacks, and public methods that other code can call with a PointerEventData.
 * All three steps share the clone, the drag plane, the grab offset and the target pose. Update
 * eases the clone toward that pose each frame, and the DragStarted, DragMoved and DragEnded
 * callbacks report it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

namespace Game42
{
    class UIGame42PlayerCardDrag :MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Raised after the clone is created and placed; not raised when the card can't be dragged
        /// or no Canvas is found.
        /// </summary>
        internal Action DragStarted;
        /// <summary>
        /// Receives the new target position, which is the pointer's world point plus the grab
        /// offset, on every move while a clone exists.
        /// </summary>
        internal Action<Vector3> DragMoved;
        /// <summary>
        /// Receives the last target position and rotation after the clone has been passed to
        /// Destroy; RemoveDragClone, DestroyDragClone and OnDisable do not raise it.
        /// </summary>
        internal Action<Vector3, Quaternion> DragEnded;
        /// <summary>
        /// When true, the plane used to convert the pointer follows the UI rect under the pointer;
        /// when false, the canvas rect is used for the whole drag.
        /// </summary>
        public bool dragOnSurfaces = true;

        /// <summary>
        /// The floating copy, set by a successful begin. Unity's equality treats a destroyed object
        /// as null, so the null checks stop passing once its destruction has taken effect.
        /// </summary>
        private GameObject m_DraggingIcon;
        private RectTransform m_DraggingPlane;

        private Vector3 m_DragTargetPos = Vector3.zero;
        private Quaternion m_DragTargetRot = Quaternion.identity;

        /// <summary>
        /// Gap from the pointer's world point to the card at drag start, so the copy keeps the spot
        /// where it was grabbed.
        /// </summary>
        private Vector3 m_DragPosOff = Vector3.zero;

        /// <summary>
        /// Checks go itself first, then each parent in turn, and returns the first T found; returns
        /// null when go is null or no ancestor has one.
        /// </summary>
        public static T FindComponentUpward<T>(GameObject go) where T : Component
        {
            if (go == null) return null;
            var comp = go.GetComponent<T>();

            if (comp != null)
                return comp;

            Transform t = go.transform.parent;
            while (t != null && comp == null)
            {
                comp = t.gameObject.GetComponent<T>();
                t = t.parent;
            }
            return comp;
        }

        private Vector3 _GetDragTargetPos(PointerEventData data)
        {
            // The plane is switched only when the pointer is over an object with a RectTransform;
            // otherwise the previous plane is kept.
            if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
            {
                m_DraggingPlane = data.pointerEnter.transform as RectTransform;
            }

            Vector3 globalmousePos = transform.position;
            // The out parameter is always assigned by the call, so both returns give what it wrote
            // rather than transform.position.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalmousePos))
            {
                return globalmousePos;
            }
            return globalmousePos;
        }

        public void BeginDragCopy(PointerEventData obj)
        {
            // Without a UIGame42Card, or when its CanDrag returns false, only a debug message is
            // logged and no clone exists, so later move and end calls do nothing.
            var card = transform.GetComponent<UIGame42Card>();
            if (card == null || !card.CanDrag())
            {
                if (card == null)
                {
                    Debug.Log("not find");
                }
                else if (!card.CanDrag())
                {
                    Debug.Log("no click");
                }

                return;
            }

            var canvas = FindComponentUpward<Canvas>(gameObject);
            if (canvas == null)
            {
                return;
            }
            // The copy includes this component, so that component is destroyed to keep the copy
            // from handling drags itself.
            m_DraggingIcon = Instantiate(gameObject);

            Destroy(m_DraggingIcon.GetComponent<UIGame42PlayerCardDrag>());
            // Passing false keeps the copy's local position, rotation and scale rather than its
            // world values; SetAsLastSibling then draws it above the canvas's other children.
            m_DraggingIcon.transform.SetParent(canvas.transform, false);
            m_DraggingIcon.transform.SetAsLastSibling();

            if (dragOnSurfaces)
            {
                m_DraggingPlane = transform as RectTransform;
            }
            else
            {
                m_DraggingPlane = canvas.transform as RectTransform;
            }

            Vector3 pos = _GetDragTargetPos(obj);

            // Example: with the card at (10,0,0) and the pointer point at (12,1,0), the offset is
            // (-2,-1,0), so the target starts exactly on the card. A later pointer point of
            // (20,5,0) then gives a target of (18,4,0).
            m_DragPosOff = transform.position - pos;
            m_DragTargetPos = pos + m_DragPosOff;
            m_DragTargetRot = m_DraggingPlane.rotation;

            RectTransform rectTransform = m_DraggingIcon.GetComponent<RectTransform>();
            rectTransform.position = m_DragTargetPos;
            rectTransform.rotation = m_DragTargetRot;
                        
            if (DragStarted != null)
            {
                DragStarted();
            }
        }
        
        public void OnBeginDrag(PointerEventData eventData)
        {
            var card = transform.GetComponent<UIGame42Card>();
            if (card == null || !card.CanDrag())
            {
                if (card == null)
                {
                    Debug.Log("not find");
                }
                else if (!card.CanDrag())
                {
                    Debug.Log("no click");
                }

                return;
            }

            var canvas = FindComponentUpward<Canvas>(gameObject);
            if (canvas == null)
            {
                return;
            }
            m_DraggingIcon = Instantiate(gameObject);

            Destroy(m_DraggingIcon.GetComponent<UIGame42PlayerCardDrag>());
            m_DraggingIcon.transform.SetParent(canvas.transform, false);
            m_DraggingIcon.transform.SetAsLastSibling();

            if (dragOnSurfaces)
            {
                m_DraggingPlane = transform as RectTransform;
            }
            else
            {
                m_DraggingPlane = canvas.transform as RectTransform;
            }

            Vector3 pos = _GetDragTargetPos(eventData);

            m_DragPosOff = transform.position - pos;
            m_DragTargetPos = pos + m_DragPosOff;
            m_DragTargetRot = m_DraggingPlane.rotation;

            RectTransform rectTransform = m_DraggingIcon.GetComponent<RectTransform>();
            rectTransform.position = m_DragTargetPos;
            rectTransform.rotation = m_DragTargetRot;
                        
            if (DragStarted != null)
            {
                DragStarted();
            }
        }

        /// <summary>
        /// Only updates the targets; Update moves the clone.
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            if (m_DraggingIcon != null)
            {
                Vector3 pos = _GetDragTargetPos(eventData);

                m_DragTargetPos = pos + m_DragPosOff;
                m_DragTargetRot = m_DraggingPlane.rotation;

                if (DragMoved != null)
                {
                    DragMoved(m_DragTargetPos);
                }
            }
        }

        public void UpdateDragPosition(PointerEventData obj)
        {
            if (m_DraggingIcon != null)
            {
                Vector3 pos = _GetDragTargetPos(obj);

                m_DragTargetPos = pos + m_DragPosOff;
                m_DragTargetRot = m_DraggingPlane.rotation;

                if (DragMoved != null)
                {
                    DragMoved(m_DragTargetPos);
                }
            }
        }


        /// <summary>
        /// Same steps as OnEndDrag, for callers that end a drag themselves.
        /// </summary>
        public void CancelDrag(PointerEventData obj)
        {
            if (m_DraggingIcon != null)
            {
                Destroy(m_DraggingIcon);

                if (DragEnded != null)
                {
                    DragEnded(m_DragTargetPos, m_DragTargetRot);
                }
            }
        }

        /// <summary>
        /// Destroys any clone so it is not left on the canvas when the card is disabled.
        /// </summary>
        private void OnDisable()
        {
            DestroyDragClone();
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_DraggingIcon != null)
            {
                Destroy(m_DraggingIcon);

                if (DragEnded != null)
                {
                    DragEnded(m_DragTargetPos, m_DragTargetRot);
                }
            }
        }

        /// <summary>
        /// Drops the clone without raising DragEnded; same body as DestroyDragClone.
        /// </summary>
        public void RemoveDragClone()
        {
            if (m_DraggingIcon != null)
            {
                Destroy(m_DraggingIcon);
            }
        }

        public void DestroyDragClone()
        {
            if (m_DraggingIcon != null)
            {
                Destroy(m_DraggingIcon);
            }
        }

        void Update()
        {
            if (m_DraggingIcon != null)
            {
                RectTransform rectTransform = m_DraggingIcon.GetComponent<RectTransform>();
                // Each frame closes half the remaining gap, so a gap of 40 becomes 20, then 10,
                // then 5. The clone eases onto the target at a rate tied to frame rate.
                rectTransform.position = Vector3.Lerp(rectTransform.position, m_DragTargetPos, 0.5f);
                rectTransform.rotation = Quaternion.Lerp(rectTransform.rotation, m_DragTargetRot, 0.5f);
            }
        }
    }
}
