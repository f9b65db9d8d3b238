/*
 * A single turn bar button that shows a formatted amount label and plays a tap animation when
 * asked. Its serialized references may be unset, in which case both calls do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game5
{
    public class UIGame5TurnBarItem : MonoBehaviour
    {
        [SerializeField]
        private Text mValueText;

        [SerializeField]
        private Animator mAnimator;

        void Start()
        {

        }

        void OnEnable()
        {

        }

        void OnDestroy()
        {
            mValueText = null;
            mAnimator = null;
        }

        public void SetItemValue(long val)
        {
            if (mValueText != null)
            {
                mValueText.text = MoneyFormatter.ReduceMoneySimpleConvert_Game(val);
            }
        }

        void OnDisable()
        {

        }

        public void PlayTapAnimation()
        {
            if (mAnimator != null)
            {
                // Restarts the state from normalized time 0 on layer 0, so repeated taps replay
                // the animation from the start.
                mAnimator.Play("ui_quan", 0, 0.0f);
            }
        }
    }
}
