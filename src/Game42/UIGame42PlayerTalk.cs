/*
 * Shows a chat bubble over a player that hides itself after a delay. ShowTalk and ShowTalkEntry
 * have the same body. For text, they show the words and size the back image to fit; for an
 * emotion, they hide the text and back and play a looping animation built from numbered sprites.
 * Each call resets showUntilTime to 3 seconds ahead for text or 4 for an emotion, and Update
 * deactivates the object once real time passes it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Game42
{
    public class UIGame42PlayerTalk : MonoBehaviour
    {
        /// <summary>
        /// Compared against Time.realtimeSinceStartup, so the delay ignores Time.timeScale.
        /// </summary>
        float showUntilTime;
        [SerializeField]
        UnityEngine.UI.Image mContentBack;
        [SerializeField]
        UnityEngine.UI.Text mContentWord;
        [SerializeField]
        UnityEngine.UI.Image mContentEmotion;

        public void ShowTalk(bool isEmotion, string text, UnityEngine.Sprite[] mEmotionSprite)
        {
            showUntilTime = Time.realtimeSinceStartup + 3;

            if (isEmotion)
            {
                showUntilTime = Time.realtimeSinceStartup + 4;
                mContentBack.gameObject.SetActive(false);
                mContentWord.gameObject.SetActive(false);
                mContentEmotion.gameObject.SetActive(true);

                mContentBack.rectTransform.sizeDelta = new Vector2(100, mContentBack.rectTransform.sizeDelta.y);

                UnityEngine.Sprite item = null;
                UISpriteAnimation uiAnimation = mContentEmotion.GetComponent<UISpriteAnimation>();
                List<UnityEngine.Sprite> list = new List<UnityEngine.Sprite>();
                // Collects frames named text plus "_" plus a two-digit index starting at 01, for
                // example "x_01" and "x_02". Collection stops at the first missing index, so a gap
                // ends the animation and at most 99 frames are used.
                for (int i = 1; i < 100; i++)
                {
                    item = null;
                    // Linear search for each index; the first sprite with a matching name wins.
                    for (int j = 0; j < mEmotionSprite.Length; j++)
                    {
                        if (mEmotionSprite[j].name == text + "_" + (i).ToString().PadLeft(2, '0'))
                        {
                            item = mEmotionSprite[j];
                            break;
                        }
                    }

                    if (item != null)
                    {
                        list.Add(item);
                    }
                    else
                    {
                        break;
                    }
                }
                // With no matching sprites, the image keeps its previous sprite while the
                // animation gets an empty frame list.
                if (list.Count > 0)
                {
                    mContentEmotion.sprite = list[0];
                }
                uiAnimation.SpriteFrames = list;
                uiAnimation.Loop = true;
                uiAnimation.FPS = 6f;
                uiAnimation.FuncPlay(false);
            }
            else
            {
                mContentBack.gameObject.SetActive(true);
                mContentWord.gameObject.SetActive(true);
                mContentEmotion.gameObject.SetActive(false);

                mContentWord.text = text;
                // Scaled widths of 70 or less keep both rects at 100. For example, a
                // preferredWidth of 80 gives 60, so both stay 100. A preferredWidth of 120 gives
                // 90, so the text rect becomes 121 and the back 120, which is 30 plus 90.
                float textWidth = mContentWord.preferredWidth * 0.75f;
                if (textWidth > 100f - 30)
                {
                    mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(mContentWord.preferredWidth + 1, mContentWord.GetComponent<RectTransform>().sizeDelta.y);
                    mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(30 + textWidth, mContentBack.GetComponent<RectTransform>().sizeDelta.y);
                }
                else
                {
                    mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(100, mContentWord.GetComponent<RectTransform>().sizeDelta.y);
                    mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(100, mContentBack.GetComponent<RectTransform>().sizeDelta.y);
                }
            }


            // Update only runs while the object is active, so the hide timer starts checking from
            // here.
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Same steps as ShowTalk.
        /// </summary>
        public void ShowTalkEntry(bool isEmotion, string text, UnityEngine.Sprite[] mEmotionSprite)
        {
            showUntilTime = Time.realtimeSinceStartup + 3;

            if (isEmotion)
            {
                showUntilTime = Time.realtimeSinceStartup + 4;
                mContentBack.gameObject.SetActive(false);
                mContentWord.gameObject.SetActive(false);
                mContentEmotion.gameObject.SetActive(true);

                mContentBack.rectTransform.sizeDelta = new Vector2(100, mContentBack.rectTransform.sizeDelta.y);

                UnityEngine.Sprite item = null;
                UISpriteAnimation uiAnimation = mContentEmotion.GetComponent<UISpriteAnimation>();
                List<UnityEngine.Sprite> list = new List<UnityEngine.Sprite>();
                for (int i = 1; i < 100; i++)
                {
                    item = null;
                    for (int j = 0; j < mEmotionSprite.Length; j++)
                    {
                        if (mEmotionSprite[j].name == text + "_" + (i).ToString().PadLeft(2, '0'))
                        {
                            item = mEmotionSprite[j];
                            break;
                        }
                    }

                    if (item != null)
                    {
                        list.Add(item);
                    }
                    else
                    {
                        break;
                    }
                }
                if (list.Count > 0)
                {
                    mContentEmotion.sprite = list[0];
                }
                uiAnimation.SpriteFrames = list;
                uiAnimation.Loop = true;
                uiAnimation.FPS = 6f;
                uiAnimation.FuncPlay(false);
            }
            else
            {
                mContentBack.gameObject.SetActive(true);
                mContentWord.gameObject.SetActive(true);
                mContentEmotion.gameObject.SetActive(false);

                mContentWord.text = text;
                float textWidth = mContentWord.preferredWidth * 0.75f;
                if (textWidth > 100f - 30)
                {
                    mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(mContentWord.preferredWidth + 1, mContentWord.GetComponent<RectTransform>().sizeDelta.y);
                    mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(30 + textWidth, mContentBack.GetComponent<RectTransform>().sizeDelta.y);
                }
                else
                {
                    mContentWord.GetComponent<RectTransform>().sizeDelta = new Vector2(100, mContentWord.GetComponent<RectTransform>().sizeDelta.y);
                    mContentBack.GetComponent<RectTransform>().sizeDelta = new Vector2(100, mContentBack.GetComponent<RectTransform>().sizeDelta.y);
                }
            }
            gameObject.SetActive(true);
        }

        private void Update()
        {
            // Once hidden, Update stops running until the next show call reactivates the object.
            if (Time.realtimeSinceStartup > showUntilTime)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
