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

    #region Game 17New
    System.Action<ForwardType> _onWhirl;
    ForwardType _curForward = ForwardType.Horizontal;

    /// <summary>Adds a callback called with the new layout each time the screen turns.</summary>
    public void njq(System.Action<ForwardType> callback)
    {
        _onWhirl += callback;
    }

    void Update()
    {
        UnityEngine.ScreenOrientation orientation = Screen.orientation;
        ForwardType forward = orientation == UnityEngine.ScreenOrientation.Portrait || orientation == UnityEngine.ScreenOrientation.PortraitUpsideDown ? ForwardType.Vertical : ForwardType.Horizontal;
        if (forward != _curForward)
        {
            _curForward = forward;
            if (_onWhirl != null)
            {
                _onWhirl(forward);
            }
        }
    }
    #endregion
}
