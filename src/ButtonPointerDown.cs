/*
 * Passes Unity pointer-down, drag and pointer-up events to optional delegate fields, and its
 * Invoke methods call the same delegates directly so other code can simulate that input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonPointerDown : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public delegate void PointerEventCallback(PointerEventData eventData);

    /// <summary>
    /// Unassigned delegates are null, and each handler checks for that first, so an event with no
    /// subscriber is dropped.
    /// </summary>
    public PointerEventCallback onPointDown;

    public PointerEventCallback onDrag;

    public PointerEventCallback onPointUp;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onPointDown != null)
        {
            onPointDown(eventData);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(eventData);
        }
    }

    /// <summary>
    /// Fires the same onDrag delegate as OnDrag, but without the event system.
    /// </summary>
    public void InvokeDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(eventData);
        }
    }

    public void InvokePointerDown(PointerEventData eventData)
    {
        if (onPointDown != null)
        {
            onPointDown(eventData);
        }
    }

    public void InvokePointerUp(PointerEventData eventData)
    {
        if (onPointUp != null)
        {
            onPointUp(eventData);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPointUp != null)
        {
            onPointUp(eventData);
        }
    }
}
