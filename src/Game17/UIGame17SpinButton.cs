using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// The spin button: its Button takes taps only while the state is CanClick.
    /// </summary>
    internal sealed class UIGame17SpinButton : MonoBehaviour
    {
        internal enum SpinState
        {
            CanClick = 0,
            CanNotClick = 1,
        }

        internal void SetSpinState(SpinState state)
        {
            GetComponent<Button>().interactable = state == SpinState.CanClick;
        }
    }
}
