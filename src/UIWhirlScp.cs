using UnityEngine;

/// <summary>A game screen's orientation: horizontal (landscape) or vertical (portrait) layout.</summary>
public class UIWhirlScp : MonoBehaviour
{
    public enum ForwardType
    {
        Horizontal,
        Vertical,
        Left,
    }
}
