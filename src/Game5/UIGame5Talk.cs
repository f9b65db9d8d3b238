/*
 * Shows a chat bubble above a player that hides itself after a few seconds. It holds either a text
 * message, with the bubble width following the text, or an emotion animated from sprites. Both
 * show methods set showUntilTime and activate the object, and Update deactivates it once real time
 * passes that moment. Calling again before it expires restarts the timer and replaces the content.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game5
{
	public class UIGame5Talk : MonoBehaviour
	{
		/// <summary>
		/// Emotions stay 4 s and text stays 3 s. For an emotion, content is a name prefix: frames
		/// content_01, content_02 and so on are matched by exact name in emotionSprites and
		/// collected until the first missing number or 99 frames. For example, if only x_01 and
		/// x_02 exist, the animation gets two frames. If x_01 is missing, the list is empty and the
		/// image keeps its previous sprite.
		/// </summary>
		public void ShowTalk(bool isEmotion, string content, Sprite[] emotionSprites)
		{
			this.showUntilTime = Time.realtimeSinceStartup + 3f;
			if (isEmotion)
			{
				this.showUntilTime = Time.realtimeSinceStartup + 4f;
				this.mContentBack.gameObject.SetActive(false);
				this.mContentWord.gameObject.SetActive(false);
				this.mContentEmotion.gameObject.SetActive(true);
				this.mContentBack.rectTransform.sizeDelta = new Vector2(100f, this.mContentBack.rectTransform.sizeDelta.y);
				Sprite sprite = null;
				UISpriteAnimation uispriteAnimation = this.mContentEmotion.GetComponent<UISpriteAnimation>();
				List<Sprite> list = new List<Sprite>();
				for (int i = 1; i < 100; i++)
				{
					sprite = null;
					for (int j = 0; j < emotionSprites.Length; j++)
					{
						// PadLeft turns 1 into 01, so sprites must use two-digit numbering; a name
						// like x_1 is not matched.
						if (emotionSprites[j].name == content + "_" + i.ToString().PadLeft(2, '0'))
						{
							sprite = emotionSprites[j];
							break;
						}
					}
					if (sprite == null)
					{
						break;
					}
					list.Add(sprite);
				}
				if (list.Count > 0)
				{
					this.mContentEmotion.sprite = list[0];
				}
				// Frames loop at 6 per second; cds(false) is called after the frames and settings
				// are assigned.
				uispriteAnimation.SpriteFrames = list;
				uispriteAnimation.Loop = true;
				uispriteAnimation.FPS = 6f;
				uispriteAnimation.cds(false);
			}
			else
			{
				this.mContentBack.gameObject.SetActive(true);
				this.mContentWord.gameObject.SetActive(true);
				this.mContentEmotion.gameObject.SetActive(false);
				this.mContentWord.text = content;
				// The bubble is sized from 75% of the text's preferred width. With preferredWidth
				// 200, num is 150, so the text rect becomes 201 wide and the background 180. With
				// preferredWidth 80, num is 60, and both fall back to 100.
				float num = this.mContentWord.preferredWidth * 0.75f;
				if (num > 70f)
				{
					this.mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(this.mContentWord.preferredWidth + 1f, this.mContentWord.GetComponent<RectTransform>().sizeDelta.y);
					this.mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(30f + num, this.mContentBack.GetComponent<RectTransform>().sizeDelta.y);
				}
				else
				{
					this.mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, this.mContentWord.GetComponent<RectTransform>().sizeDelta.y);
					this.mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, this.mContentBack.GetComponent<RectTransform>().sizeDelta.y);
				}
			}
			// Activating the object last lets Update begin checking showUntilTime.
			base.gameObject.SetActive(true);
		}

		private void Update()
		{
			if (Time.realtimeSinceStartup > this.showUntilTime)
			{
				base.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Same behavior as ShowTalk, including durations, frame lookup and sizing.
		/// </summary>
		public void ShowTalkMessage(bool isEmotion, string content, Sprite[] emotionSprites)
		{
			this.showUntilTime = Time.realtimeSinceStartup + 3f;
			if (isEmotion)
			{
				this.showUntilTime = Time.realtimeSinceStartup + 4f;
				this.mContentBack.gameObject.SetActive(false);
				this.mContentWord.gameObject.SetActive(false);
				this.mContentEmotion.gameObject.SetActive(true);
				this.mContentBack.rectTransform.sizeDelta = new Vector2(100f, this.mContentBack.rectTransform.sizeDelta.y);
				Sprite sprite = null;
				UISpriteAnimation uispriteAnimation = this.mContentEmotion.GetComponent<UISpriteAnimation>();
				List<Sprite> list = new List<Sprite>();
				for (int i = 1; i < 100; i++)
				{
					sprite = null;
					for (int j = 0; j < emotionSprites.Length; j++)
					{
						if (emotionSprites[j].name == content + "_" + i.ToString().PadLeft(2, '0'))
						{
							sprite = emotionSprites[j];
							break;
						}
					}
					if (sprite == null)
					{
						break;
					}
					list.Add(sprite);
				}
				if (list.Count > 0)
				{
					this.mContentEmotion.sprite = list[0];
				}
				uispriteAnimation.SpriteFrames = list;
				uispriteAnimation.Loop = true;
				uispriteAnimation.FPS = 6f;
				uispriteAnimation.cds(false);
			}
			else
			{
				this.mContentBack.gameObject.SetActive(true);
				this.mContentWord.gameObject.SetActive(true);
				this.mContentEmotion.gameObject.SetActive(false);
				this.mContentWord.text = content;
				float num = this.mContentWord.preferredWidth * 0.75f;
				if (num > 70f)
				{
					this.mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(this.mContentWord.preferredWidth + 1f, this.mContentWord.GetComponent<RectTransform>().sizeDelta.y);
					this.mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(30f + num, this.mContentBack.GetComponent<RectTransform>().sizeDelta.y);
				}
				else
				{
					this.mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, this.mContentWord.GetComponent<RectTransform>().sizeDelta.y);
					this.mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, this.mContentBack.GetComponent<RectTransform>().sizeDelta.y);
				}
			}
			base.gameObject.SetActive(true);
		}

		/// <summary>
		/// Real-time moment after which Update hides the bubble.
		/// </summary>
		private float showUntilTime;

		[SerializeField]
		private Image mContentBack;

		[SerializeField]
		private Text mContentWord;

		[SerializeField]
		private Image mContentEmotion;
	}
}
