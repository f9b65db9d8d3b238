using UnityEngine;

namespace Game6
{
    /// <summary>
    /// Base of Game 6's dialogs, which are pages opened over the game's root. A dialog calls its
    /// Start and OnDestroy first from its own; the base has nothing of its own to set up or free.
    /// </summary>
    public class UIGame6DialogBase : MonoBehaviour
    {
        protected void Start()
        {
        }

        protected void OnDestroy()
        {
        }
    }
}
