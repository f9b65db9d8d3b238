/*
 * Gives one action-bar button its selected or unselected look. Select sets a flag and tints the
 * mark, button image and text with a single highlight colour. ResetState clears the flag, returns
 * them to opaque white and makes the animator's first child image transparent. PlayFlashAnimation
 * restarts the flash state, and every reference is null-checked before use.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game5
{
    public class UIGame5UserBarItem : MonoBehaviour
    {
        [SerializeField]
        private Image mButtonImage;
        [SerializeField]
        private Text mButtonText;
        [SerializeField]
        private Image mMarkImage;
        [SerializeField]
        private Animator mAnimator;
        /// <summary>
        /// The flag UIGame5UserBar reads through IsSelected to decide whether a click selects or
        /// deselects.
        /// </summary>
        private bool mIsSelected;

        void Start()
        {
        }

        void OnDestroy()
        {
            this.mButtonImage = null;
            this.mButtonText = null;
            this.mMarkImage = null;
            this.mAnimator = null;
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        public bool IsSelected()
        {
            return this.mIsSelected;
        }

        public void Select()
        {
            this.mIsSelected = true;
            if (this.mMarkImage != null)
            {
                // The same colour is applied to all three graphics so the button reads as one
                // highlighted unit.
                this.mMarkImage.color = new Color(0.99215686f, 0.87058824f, 0.05882353f, 1f);
            }
            if (this.mButtonImage != null)
            {
                this.mButtonImage.color = new Color(0.99215686f, 0.87058824f, 0.05882353f, 1f);
            }
            if (this.mButtonText != null)
            {
                this.mButtonText.color = new Color(0.99215686f, 0.87058824f, 0.05882353f, 1f);
            }
        }

        public void ResetState()
        {
            this.mIsSelected = false;
            if (this.mMarkImage != null)
            {
                this.mMarkImage.color = new Color(1f, 1f, 1f, 1f);
            }
            if (this.mButtonImage != null)
            {
                this.mButtonImage.color = new Color(1f, 1f, 1f, 1f);
            }
            if (this.mButtonText != null)
            {
                this.mButtonText.color = new Color(1f, 1f, 1f, 1f);
            }
            // Sets alpha to 0 on the Image of the animator object's first child, hiding what the
            // flash left visible; it expects that child to exist.
            if (this.mAnimator != null)
            {
                (this.mAnimator.gameObject.transform.GetChild(0).GetComponent<Image>()).color = new Color(1f, 1f, 1f, 0f);
            }
        }

        public void PlayFlashAnimation()
        {
            if (this.mAnimator != null)
            {
                // Starts from normalized time 0 on layer 0, so repeated clicks restart the flash
                // instead of continuing it.
                this.mAnimator.Play("ui_quan", 0, 0f);
            }
        }
    }
}
