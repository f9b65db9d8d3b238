/*
 * Drives one button of the turn bar: it shows a formatted amount and replays a highlight animation
 * when tapped.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PointGame
{
    public class UIPointTurnBarItem : MonoBehaviour
    {
        [SerializeField]
        private Text mValueText;

        [SerializeField]
        private Animator mAnimator;

        private void OnDestroy()
        {

            mValueText = null;
            mAnimator = null;
        }

        /// <summary>
        /// Formats the value through MoneyFormatter.bdv and does nothing when no Text is assigned.
        /// </summary>
        public void SetValueText(long value)
        {
            if (mValueText != null)
            {
                mValueText.text = MoneyFormatter.bdv(value);
            }
        }
        public UIPointTurnBarItem () {}

        private void OnEnable()
        {

        }

        private void Start()
        {

        }

        /// <summary>
        /// Restarts the "ui_quan" state on layer 0 from normalized time 0, so a repeat tap replays
        /// it from the start.
        /// </summary>
        public void PlayHighlight()
        {
            if (mAnimator != null)
            {
                mAnimator.Play("ui_quan", 0, 0);
            }
        }

        private void OnDisable()
        {
        }
    }

}
