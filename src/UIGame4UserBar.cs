/*
 * Shows a poker table's pre-action bar, a row of UIGame4UserBarItem buttons where the player can
 * mark one action in advance, and slides its root image in and out with DOTween. ApplyOpenType
 * picks which array slots are visible for the current open type. A click is mapped by GameObject
 * name to an index that is both the array slot and the pre-action tag stored on UIGame4Root. Each
 * toggle is also sent to an optional second bar through SyncPreSelection, which only redraws and
 * never calls back, so the two bars cannot loop.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIGame4UserBar : MonoBehaviour
{
    /// <summary>
    /// Values for ApplyOpenType: bet shows slots 1–4, call shows 1, 4 and 5, all-in shows 1 and 6.
    /// </summary>
    public const int TYPE_OPEN_BET = 0;									//开启bet类型四按钮

    public const int TYPE_OPEN_CALL = 1;									//开启call类型三按钮

    public const int TYPE_OPEN_ALLIN = 2;									//开启allin类型两按钮

    /// <summary>
    /// Indexed by the same numbers as the pre-action tag; slot 0 is hidden by every open type.
    /// </summary>
    [SerializeField]
    private UIGame4UserBarItem[] mUserBarItemArray;                         //按钮体

    [SerializeField]
    private Image mRootImage;                                               //根节点

    [SerializeField]
    private UIGame4UserBar mSyncAnotherUserBar;                             //另外一个按钮管理

    /// <summary>
    /// The slide tween started last, whether opening or hiding, kept so ResetRootPosition can kill
    /// it.
    /// </summary>
    private Tween mCloseTween = null;

    #region Mono

    void Start()
    {

    }

    /// <summary>
    /// Removes the handlers added in OnEnable, so disabling and re-enabling does not attach the
    /// click handler twice.
    /// </summary>
    private void OnDisable()
    {
        for (int i = 0; i < this.mUserBarItemArray.Length; ++i)
        {
            if (null != this.mUserBarItemArray[i])
            {
                EventTriggerListener.Get(this.mUserBarItemArray[i].gameObject).onClick -= OnUserBarItemClickHandler;
            }
        }
    }

    /// <summary>
    /// Kills the running tween first so it cannot move the root after the snap; -110 is the same Y
    /// the hide tween targets, so this is an instant hide.
    /// </summary>
    public void ResetRootPosition()
    {
        //先杀掉内部的动画
        if (this.mCloseTween != null)
        {
            this.mCloseTween.Kill();
            this.mCloseTween = null;
        }


        this.mRootImage.rectTransform.localPosition = new Vector3(
                                        this.mRootImage.rectTransform.localPosition.x,
                                        -110f,
                                        this.mRootImage.rectTransform.localPosition.z);
    }

    private void OnUserBarItemClickHandler(GameObject go, PointerEventData eventData)
    {
        LMMonoSingleton<SoundManager>.GetInstance().PlayOneShot(SoundKeys.Click);

        UIGame4UserBarItem UserBarItem = go.GetComponent<UIGame4UserBarItem>();
        if (UserBarItem != null)
        {
            UserBarItem.PlayPressAnimation();
        }

        string itemGoName = go.name;                // 按钮名字
        // Names not listed below leave the index at 0.
        int itemIndex = 0;                           //按钮索引

        if (itemGoName.Equals("FoldButton"))             //弃牌按钮
        {
            itemIndex = 1;
        }
        else if (itemGoName.Equals("CheckFoldButton"))   //check/fold按钮
        {
            itemIndex = 2;
        }
        else if (itemGoName.Equals("CheckButton"))       //过牌按钮
        {
            itemIndex = 3;
        }
        else if (itemGoName.Equals("CallAnyButton"))     //call Any按钮
        {
            itemIndex = 4;
        }
        else if (itemGoName.Equals("CallButton"))        //call 按钮
        {
            itemIndex = 5;
        }
        else if (itemGoName.Equals("AllInButton"))      //all in 按钮
        {
            itemIndex = 6;
        }

        //清除上次选中的按钮
        for (int i = 1; i < this.mUserBarItemArray.Length; ++i)
        {
            if (i != itemIndex)
            {
                if (null != this.mUserBarItemArray[i])
                {
                    this.mUserBarItemArray[i].Deselect();
                }
            }
        }

        // Guards short arrays: with six items, index 6 is skipped and the tag is left unchanged.
        if (itemIndex < this.mUserBarItemArray.Length)
        {
            // A click on the already selected button toggles it off, resets the tag to 0 and tells
            // the other bar to clear as well.
            if (this.mUserBarItemArray[itemIndex].IsSelected())
            {
                Debug.Log("UnSelcet:" + itemIndex);

                this.mUserBarItemArray[itemIndex].Deselect();
                UIGame4Root.GetInstance().SetPreActionTag(0);       //设置预操作

                //另外那一份也要刷新
                if (null != this.mSyncAnotherUserBar)
                {
                    // Built in the same message shape SyncPreSelection takes, where selectRes 0
                    // means nothing selected.
                    TexaspokerProto.SC_SUBS_PRE_SELECTION temp = new TexaspokerProto.SC_SUBS_PRE_SELECTION();
                    temp.selectRes = 0;
                    this.mSyncAnotherUserBar.SyncPreSelection(temp);
                }
            }
            else
            {
                this.mUserBarItemArray[itemIndex].Select();
                Debug.Log("Select:" + itemIndex);

                //设置button
                UIGame4Root.GetInstance().SetPreActionTag(itemIndex);

                if (null != this.mSyncAnotherUserBar)
                {
                    TexaspokerProto.SC_SUBS_PRE_SELECTION temp = new TexaspokerProto.SC_SUBS_PRE_SELECTION();
                    temp.selectRes = itemIndex;
                    this.mSyncAnotherUserBar.SyncPreSelection(temp);
                }
            }
        }
    }

    private void OnCloseBarTweenFinish()
    {
        this.mCloseTween = null;
    }

    /// <summary>
    /// 开启bar
    /// </summary>
    /// <param name="type"></param>
    public void ApplyOpenType(int type)
    {
        // The tag as it stood before this open; the checks below test this old value even after a
        // rewrite.
        int state = UIGame4Root.GetInstance().GetPreActionTag();

        bool[] showBtn = new bool[8];

        if (type == UIGame4UserBar.TYPE_OPEN_BET)
        {
            showBtn[1] = true;
            showBtn[2] = true;
            showBtn[3] = true;
            showBtn[4] = true;
        }
        else if (type == UIGame4UserBar.TYPE_OPEN_CALL)
        {
            showBtn[1] = true;
            showBtn[4] = true;
            showBtn[5] = true;

            // Slots 2 and 3 are hidden in call mode, so check/fold falls back to fold (1) and
            // check is dropped; a stored 4 stays, since slot 4 is still shown.
            if (state == 2)
            {
                UIGame4Root.GetInstance().SetPreActionTag(1);
            }

            if (state == 3)
            {
                UIGame4Root.GetInstance().SetPreActionTag(0);
            }

        }
        else if (type == UIGame4UserBar.TYPE_OPEN_ALLIN)
        {
            showBtn[1] = true;
            showBtn[6] = true;

            if (state == 2)
            {
                UIGame4Root.GetInstance().SetPreActionTag(1);
            }

            if (state == 3)
            {
                UIGame4Root.GetInstance().SetPreActionTag(0);
            }

            // In all-in mode call-any (4) becomes all-in (6) and call (5) is dropped, because only
            // slots 1 and 6 remain.
            if (state == 4)
            {
                UIGame4Root.GetInstance().SetPreActionTag(6);
            }

            if (state == 5)
            {
                UIGame4Root.GetInstance().SetPreActionTag(0);
            }
        }

        // Clears all highlights so that only the tag, read again below, is shown as selected.
        for (int i = 0; i < this.mUserBarItemArray.Length; ++i)
        {
            if (null != this.mUserBarItemArray[i])
            {
                this.mUserBarItemArray[i].Deselect();
            }
        }

        // Bounded by both lengths, so slots past index 7 keep their current visibility.
        for (int i = 0; i < showBtn.Length && i < this.mUserBarItemArray.Length; ++i)
        {
            if (null != this.mUserBarItemArray[i])
            {
                if (showBtn[i])
                {
                    this.mUserBarItemArray[i].gameObject.SetActive(true);
                }
                else
                {
                    this.mUserBarItemArray[i].gameObject.SetActive(false);
                }

            }
        }

        // Reads the tag after the rewrites above: a stored 4 entering all-in mode becomes 6, so
        // slot 6 is selected.
        if (UIGame4Root.GetInstance().GetPreActionTag() > 0)
        {
            // 选中按钮
            this.mUserBarItemArray[UIGame4Root.GetInstance().GetPreActionTag()].Select();
        }

        // Slides the root up to Y 0 over 0.4 s after a 0.1 s delay; the completion callback is
        // empty, so mCloseTween keeps its reference after it finishes.
        this.mCloseTween = this.mRootImage.rectTransform
                                            .DOLocalMoveY(0f, 0.4f)
                                            .SetDelay(0.1f)
                                            .SetEase(Ease.OutQuad)
                                            .OnComplete(delegate ()
                                            {
                                            });
    }

    /// <summary>
    /// Subscribes each item's click to the shared handler, which tells the buttons apart by name.
    /// </summary>
    private void OnEnable()
    {
        for (int i = 0; i < this.mUserBarItemArray.Length; ++i)
        {
            if (null != this.mUserBarItemArray[i])
            {
                EventTriggerListener.Get(this.mUserBarItemArray[i].gameObject).onClick += OnUserBarItemClickHandler;
            }
        }
    }

    /// <summary>
    /// Slides the root down to -110; OnCloseBarTweenFinish clears the stored reference when the
    /// tween completes.
    /// </summary>
    public void StartRootHideTween()
    {
        this.mCloseTween = this.mRootImage.rectTransform
                                         .DOLocalMoveY(-110f, 0.4f)
                                         .SetDelay(0.1f)
                                         .SetEase(Ease.OutQuad)
                                         .OnComplete(OnCloseBarTweenFinish);
    }

    void OnDestroy()
    {
        this.mUserBarItemArray = null;
        this.mRootImage = null;
    }

    /// <summary>
    /// Only redraws, including slot 0: it neither sets the tag nor syncs onward, so calling it from
    /// the other bar cannot loop back.
    /// </summary>
    public void SyncPreSelection(TexaspokerProto.SC_SUBS_PRE_SELECTION data)
    {
        for (int i = 0; i < this.mUserBarItemArray.Length; ++i)
        {
            if (null != this.mUserBarItemArray[i])
            {
                this.mUserBarItemArray[i].Deselect();
            }
        }

        int iSelectRes = data.selectRes;
        // Zero or less means nothing is selected after the clear.
        if (iSelectRes > 0)
        {
            this.mUserBarItemArray[iSelectRes].Select();
        }
    }
    #endregion
}
