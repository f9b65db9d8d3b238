/*
 * Represents one button of the bar: it keeps its own selected flag and recolors its mark,
 * background and label between a yellow selected color and white. On a click the bar asks it to
 * play a highlight clip on its Animator. Unselecting also sets the alpha of the Image on the
 * animator object's first child to 0, which selecting leaves as it is.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PointGame
{
    //按钮
    public class UIPointUserBarItem : MonoBehaviour
    {
        [SerializeField]
        private Image mButtonImage;

        [SerializeField]
        private Text mButtonText;

        [SerializeField]
        private Image mMarkImage;//打勾的image

        [SerializeField]
        private Animator mAnimator;

        /// <summary>
        /// Both colors are serialized, so values set in the inspector replace these defaults.
        /// </summary>
        [SerializeField]
        private Color m_SelectCol = new Color(253f / 255, 222f / 255, 15f / 255, 1);//选中是黄色的
        [SerializeField]
        private Color m_UnSelectCol = new Color(1f, 1f, 1f, 1f);//没选中是白色的
        /// <summary>
        /// Changed only by SetSelected and SetUnselected; the bar reads it through IsSelected to
        /// decide whether a click selects or clears the button.
        /// </summary>
        private bool mIsSelected = false;

        void OnDestroy()
        {
            mButtonImage = null;
            mButtonText = null;
            mMarkImage = null;
            mAnimator = null;
        }

        //重置选项
        public void SetUnselected()
        {
            mIsSelected = false;

            if (mMarkImage != null)
            {
                mMarkImage.color = m_UnSelectCol;
            }
            if (mButtonImage != null)
            {
                mButtonImage.color = m_UnSelectCol;
            }
            if (mButtonText != null)
            {
                mButtonText.color = m_UnSelectCol;
            }

            if (mAnimator != null)
            {
                // Requires the animator's object to have a first child with an Image; an alpha of
                // 0 hides it while keeping its RGB white.
                mAnimator.gameObject.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0);
            }
        }

        //重置选项
        public void ForceUnselected()
        {
            SetUnselected();
        }

        void Start()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {

        }

        //选中状态
        public void SetSelected()
        {
            mIsSelected = true;
            if (mMarkImage != null)
            {
                mMarkImage.color = m_SelectCol;
            }
            if (mButtonImage != null)
            {
                mButtonImage.color = m_SelectCol;
            }
            if (mButtonText != null)
            {
                mButtonText.color = m_SelectCol;

            }
        }

        //选中状态
        public void ForceSelected()
        {
            SetSelected();
        }

        //播放跳动
        public void PlayHighlightAnimationNow()
        {
            if (mAnimator != null)
            {
                // Plays the clip on layer 0 from normalized time 0, so repeated clicks restart it
                // from the beginning.
                mAnimator.Play("ui_quan", 0, 0);
            }
        }

        //播放跳动
        public void PlayHighlightAnimation()
        {
            PlayHighlightAnimationNow();
        }

        public bool IsSelected()
        {
            return mIsSelected;
        }

        public bool IsSelectedState()
        {
            return mIsSelected;
        }
    }
}
