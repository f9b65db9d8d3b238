using UnityEngine;

/// <summary>A game screen's orientation: horizontal (landscape) or vertical (portrait) layout.</summary>
public class UIWhirlScp : MonoBehaviour
{
    public enum ForwardType
    {
        Horizontal,
        Vertical,
        /// <summary>Landscape turned left: laid out as Horizontal (Game 42's hand reads it as the H layout).</summary>
        Left = Horizontal,
    }
}
