/*
 * Drives the action bar of selectable buttons and keeps each button's highlight in step with the
 * selection number stored in UIGame5Root. OnEnable and OnDisable attach and detach one click
 * handler on every item. ShowActionOptionsById picks which items are visible for a layout type,
 * remaps a stored selection whose button is hidden, re-highlights, and slides the bar up. A click
 * toggles one item and writes its number, or 0, back to the root. AnimateHide and
 * HideRootImmediately move the bar down, either animated or at once.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DominoProto;
using UnityEngine.Events;

namespace Game5
{
    public class UIGame5UserBar : MonoBehaviour
    {
        /// <summary>
        /// Layout codes for ShowActionOptionsById, which compares its argument against 0, 1 and 2.
        /// </summary>
        public const int TYPE_OPEN_BET = 0;
        public const int TYPE_OPEN_CALL = 1;
        public const int TYPE_OPEN_ALLIN = 2;

        [SerializeField]
        private UIGame5UserBarItem[] mUserBarItemArray;
        [SerializeField]
        private Image mRootImage;
        /// <summary>
        /// Hide tween in flight; its OnComplete nulls it, so HideRootImmediately only kills a tween
        /// that is still running.
        /// </summary>
        private Tween mCloseTween;

        /// <summary>
        /// Removes the handler that OnEnable added, so a bar that is disabled and enabled again
        /// keeps a single subscription per item.
        /// </summary>
        void OnDisable()
        {
			for (int i = 0; i < this.mUserBarItemArray.Length; i++)
			{
				if (this.mUserBarItemArray[i] != null)
				{
					EventTriggerListener.Get(this.mUserBarItemArray[i].gameObject).onClick -= this.OnItemClick;
				}
			}
        }

        public void AnimateHide()
        {
			// Slides the root to local y -110 over 0.4 s after a 0.1 s delay, the same y that
			// HideRootImmediately snaps to.
			this.mCloseTween = this.mRootImage.rectTransform.DOLocalMoveY(-110f, 0.4f, false).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(delegate
			{
				this.mCloseTween = null;
			});
        }

        void OnEnable()
        {
			for (int i = 0; i < this.mUserBarItemArray.Length; i++)
			{
				if (this.mUserBarItemArray[i] != null)
				{
					EventTriggerListener.Get(this.mUserBarItemArray[i].gameObject).onClick += this.OnItemClick;
				}
			}
        }

        void Start()
        {
            
        }

        void OnDestroy()
        {
			this.mUserBarItemArray = null;
			this.mRootImage = null;
        }

		/// <summary>
		/// Acts only while the selection is 5: it resets the root to 0 and un-highlights item 5,
		/// and leaves any other selection alone.
		/// </summary>
		public void ClearCallSelection()
		{
            if (UIGame5Root.GetInstance().GetSelectState() == 5)
            {
                UIGame5Root.GetInstance().SetSelect(0);
                this.mUserBarItemArray[5].ResetState();
            }
		}

		/// <summary>
		/// Any type other than 0, 1 or 2 hides every item. For example, type 1 with a stored
		/// selection of 2 leaves items 1, 4 and 5 visible and remaps the selection to 1, so item 1
		/// is highlighted.
		/// </summary>
		public void ShowActionOptionsById(int type)
		{
			int selectState = UIGame5Root.GetInstance().GetSelectState();
			// One visibility flag per item index, sized 8. The loop below stops at the shorter of
			// this array and the item array.
			bool[] array = new bool[8];
			if (type == 0)
			{
				array[1] = true;
				array[2] = true;
				array[3] = true;
				array[4] = true;
			}
			else if (type == 1)
			{
				array[1] = true;
				array[4] = true;
				array[5] = true;
				if (selectState == 2)
				{
					UIGame5Root.GetInstance().SetSelect(1);
				}
				if (selectState == 3)
				{
					UIGame5Root.GetInstance().SetSelect(0);
				}
			}
			else if (type == 2)
			{
				array[1] = true;
				array[6] = true;
				if (selectState == 2)
				{
					UIGame5Root.GetInstance().SetSelect(1);
				}
				if (selectState == 3)
				{
					UIGame5Root.GetInstance().SetSelect(0);
				}
				if (selectState == 4)
				{
					UIGame5Root.GetInstance().SetSelect(6);
				}
				if (selectState == 5)
				{
					UIGame5Root.GetInstance().SetSelect(0);
				}
			}
			// Clears every highlight first so only the current selection is marked afterward.
			for (int i = 0; i < this.mUserBarItemArray.Length; i++)
			{
				if (this.mUserBarItemArray[i] != null)
				{
					this.mUserBarItemArray[i].ResetState();
				}
			}
			for (int j = 0; j < array.Length && j < this.mUserBarItemArray.Length; j++)
			{
				if (this.mUserBarItemArray[j] != null)
				{
					if (array[j])
					{
						this.mUserBarItemArray[j].gameObject.SetActive(true);
					}
					else
					{
						this.mUserBarItemArray[j].gameObject.SetActive(false);
					}
				}
			}
            // Reads the selection again because the remapping above may have changed it. A value
            // of 0 means nothing is highlighted.
            if (UIGame5Root.GetInstance().GetSelectState() > 0)
			    this.mUserBarItemArray[UIGame5Root.GetInstance().GetSelectState()].Select();
			// Slides the bar back up to y 0 with the same timing as the hide.
			this.mCloseTween = this.mRootImage.rectTransform.DOLocalMoveY(0f, 0.4f, false).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(delegate
			{
			});
		}

		/// <summary>
		/// Turns the clicked object's name into a selection number. An unrecognised name gives 0,
		/// so item 0 is toggled.
		/// </summary>
		void OnItemClick(GameObject obj, PointerEventData eventData)
		{
			//播放音效
			LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetAudioClip(DominoEvent.DOMINO_CLICK));
			
			UIGame5UserBarItem component = obj.GetComponent<UIGame5UserBarItem>();
			if (component != null)
			{
				component.PlayFlashAnimation();
			}
			string name = obj.name;
			int num = 0;
			if (name.Equals("FoldButton"))
			{
				num = 1;
			}
			else if (name.Equals("CheckFoldButton"))
			{
				num = 2;
			}
			else if (name.Equals("CheckButton"))
			{
				num = 3;
			}
			else if (name.Equals("CallAnyButton"))
			{
				num = 4;
			}
			else if (name.Equals("CallButton"))
			{
				num = 5;
			}
			else if (name.Equals("AllInButton"))
			{
				num = 6;
			}
			// Starts at 1, so this loop never resets item 0.
			for (int i = 1; i < this.mUserBarItemArray.Length; i++)
			{
				if (i != num)
				{
					if (this.mUserBarItemArray[i] != null)
					{
						this.mUserBarItemArray[i].ResetState();
					}
				}
			}
			// Toggles the item: clicking the selected item clears it and stores 0; otherwise the
			// item is selected and its number is stored.
			if (num < this.mUserBarItemArray.Length)
			{
				if (this.mUserBarItemArray[num].IsSelected())
				{
                    Debug.Log("UnSelcet:" + num);
					this.mUserBarItemArray[num].ResetState();
					UIGame5Root.GetInstance().SetSelect(0);
				}
				else
				{
                    this.mUserBarItemArray[num].Select();
                    Debug.Log("Select:" + num);
					UIGame5Root.GetInstance().SetSelect(num);
				}
			}
		}

		/// <summary>
		/// Kill(false) stops the tween without completing it, so its OnComplete does not run and
		/// the field is cleared here.
		/// </summary>
		public void HideRootImmediately()
		{
			if (this.mCloseTween != null)
			{
				this.mCloseTween.Kill(false);
				this.mCloseTween = null;
			}
			this.mRootImage.rectTransform.localPosition = new Vector3(this.mRootImage.rectTransform.localPosition.x, -110f, this.mRootImage.rectTransform.localPosition.z);
		}

        /// <summary>
        /// Shows the selection from the pre-selection message: all items reset, then item selectRes
        /// is highlighted if it is above 0. The root's stored selection is not updated.
        /// </summary>
        public void ApplyPreSelectionResult(SC_SUBS_PRE_SELECTION s)
        {
            for (int i = 0; i < this.mUserBarItemArray.Length; i++)
            {
                if (this.mUserBarItemArray[i] != null)
                {
                    this.mUserBarItemArray[i].ResetState();
                }
            }
            int selectRes = s.selectRes;
            if (selectRes > 0)
            {
                this.mUserBarItemArray[selectRes].Select();
            }
        }
    }
}
