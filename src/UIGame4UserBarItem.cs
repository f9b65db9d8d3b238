/*
 * Draws one button of the pre-action bar, keeping a selected flag and showing it by tinting the
 * mark, background and label yellow when selected and white when not. Any of these parts may be
 * unassigned and is then skipped, and the button can replay a press animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGame4UserBarItem : MonoBehaviour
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
    /// Read back by the bar to decide whether a click toggles this button off; only Select and
    /// Deselect change it.
    /// </summary>
    private bool mIsSelected = false;

    #region Mono
    void Start()
    {

    }

    public bool IsSelected()
    {
        return this.mIsSelected;
    }

    /// <summary>
    /// 播放弹出效果
    /// </summary>
    public void PlayPressAnimation()
    {
        if (this.mAnimator != null)
        {
            // Layer 0 at normalized time 0 restarts "ui_quan" from its first frame even while it
            // is already playing.
            this.mAnimator.Play("ui_quan", 0, 0f);
        }
    }

    /// <summary>
    /// 取消选中按钮
    /// </summary>
    public void Deselect()
    {
        this.mIsSelected = false;

        if (null != this.mMarkImage)
        {
            this.mMarkImage.color = new Color(1f, 1f, 1f, 1f);
        }

        if (null != this.mButtonImage)
        {
            this.mButtonImage.color = new Color(1f, 1f, 1f, 1f);
        }

        if (null != this.mButtonText)
        {
            this.mButtonText.color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// 选中按钮
    /// </summary>
    public void Select()
    {
        this.mIsSelected = true;

        if (null != this.mMarkImage)
        {
            // The colour is given as 253, 222 and 15 out of 255, a yellow; the same value is used
            // for all three parts.
            this.mMarkImage.color = new Color(253f / 255f, 222f / 255f, 15f / 255f, 1f);
        }

        if (null != this.mButtonImage)
        {
            this.mButtonImage.color = new Color(253f / 255f, 222f / 255f, 15f / 255f, 1f);
        }

        if (null != this.mButtonText)
        {
            this.mButtonText.color = new Color(253f / 255f, 222f / 255f, 15f / 255f, 1f);
        }
    }

    void OnDestroy()
    {
        this.mButtonImage = null;
        this.mButtonText = null;
        this.mMarkImage = null;
        this.mAnimator = null;
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }
    #endregion
}
