/*
 * Holds one turn-bar button's optional amount label and highlight animator, letting the bar show a
 * shortened money amount and replay the highlight.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIGame4TurnBarItem : MonoBehaviour
{
    [SerializeField]
    private Text mValueText = null;

    [SerializeField]
    private Animator mAnimator = null;

    void OnDestroy()
    {
        mValueText = null;
        mAnimator = null;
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

    public void SetValueText(long value)
    {
        if (mValueText != null)
        {
            mValueText.text = MoneyFormatter.getShortMoneyStr(value);
        }
    }

    public void PlayHighlightAnimation()
    {
        if (mAnimator != null)
        {
            // Normalized time 0 on layer 0 restarts the state even while it is playing.
            mAnimator.Play("ui_quan", 0, 0.0f);
        }
    }

}
