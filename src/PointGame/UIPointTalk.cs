/*
 * Shows a speech bubble for a seat, either sized text or a looping sprite emote, and hides it
 * again after a fixed delay. ShowTalkBubble fills in the content, sets the deadline and activates
 * the object. Update deactivates it once real time passes that deadline, which also stops Update
 * until the next call.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PointGame
{
    /// <summary>
    /// 玩家说话的气泡，文字或动画表情
    /// </summary>
    public class UIPointTalk : MonoBehaviour
    {
        [SerializeField] private Image mContentBack;//背景
        [SerializeField] private Text mContentWord;//话内容
        [SerializeField] private Image mContentEmotion;//话的动画表情

        /// <summary>
        /// A real-time deadline in seconds: 3 s after the call for text, 4 s for an emote.
        /// </summary>
        private float showUntilTime;//话显示的时机
        public void ShowTalkBubble(bool animation, string content, Sprite[] animationSlip)
		{
			showUntilTime = Time.realtimeSinceStartup + 3;
            if(animation)
            {
                showUntilTime = Time.realtimeSinceStartup + 4;//动画比较长，就向后延
				mContentBack.gameObject.SetActive (false);
				mContentWord.gameObject.SetActive (false);
				mContentEmotion.gameObject.SetActive (true);
				mContentBack.rectTransform.sizeDelta = new Vector2(100, mContentBack.rectTransform.sizeDelta.y);

                Sprite tmpSlip = null;
                // mContentEmotion must carry a UISpriteAnimation component, which receives the
                // collected frames below.
                UISpriteAnimation speekAnimation = mContentEmotion.GetComponent<UISpriteAnimation>();
				System.Collections.Generic.List<Sprite> spriteframes = new System.Collections.Generic.List<Sprite> ();
				// Collects frames named content plus an underscore plus a two-digit index starting
				// at 01, e.g. "smile_01", "smile_02". The scan stops at the first missing index or
				// after 99, so a gap drops every later frame.
				for (int i = 1; i < 100; ++i)
				{					
					tmpSlip = null;
                    for(int j = 0; j < animationSlip.Length; ++j)
					{
                        if(animationSlip[j].name == content + "_" + i.ToString().PadLeft(2, '0'))
						{
                            tmpSlip = animationSlip[j];
							break;
						}
					}
                    if(tmpSlip != null)
                    {
						spriteframes.Add (tmpSlip);
                    }
                    else
                    {
                        break;
					}
				}
				// If no frame was found, the image keeps its previous sprite and the animation is
				// given an empty list.
				if (spriteframes.Count > 0) {
					mContentEmotion.sprite = spriteframes [0];
				}

                speekAnimation.SpriteFrames = spriteframes;
                speekAnimation.Loop = true;
				speekAnimation.FPS = 6;
				speekAnimation.RebuildSpriteList (false);
            }
            else
            {
				mContentBack.gameObject.SetActive (true);
				mContentWord.gameObject.SetActive (true);
				mContentEmotion.gameObject.SetActive (false);
                mContentWord.text = content;
                // Width is scaled by 0.75 before sizing. A preferredWidth of 200 gives 150, which
                // passes the 70 threshold, so the text box becomes 201 wide and the background
                // 180. A preferredWidth of about 93 or less gives both a fixed width of 100.
                float textWidth = mContentWord.preferredWidth*0.75F;
                if(textWidth > 70)
				{
					mContentWord.GetComponent<RectTransform> ().sizeDelta = new Vector2 (mContentWord.preferredWidth + 1f, mContentWord.GetComponent<RectTransform> ().sizeDelta.y);
					mContentBack.GetComponent<RectTransform> ().sizeDelta = new Vector2 (30f + textWidth, mContentBack.GetComponent<RectTransform> ().sizeDelta.y);
                }
                else
                {
					mContentWord.GetComponent<RectTransform> ().sizeDelta = new Vector2 (100f, mContentWord.GetComponent<RectTransform> ().sizeDelta.y);
					mContentBack.GetComponent<RectTransform> ().sizeDelta = new Vector2 (100f, mContentBack.GetComponent<RectTransform> ().sizeDelta.y);
                }
            }
			// Activated last so that Update, which only runs while the object is active, starts
			// checking the new deadline.
			this.gameObject.SetActive(true);
        }

        // Update is called once per frame
        void Update()//时间到了，自动关闭
        {
			if(Time.realtimeSinceStartup > showUntilTime)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
}
