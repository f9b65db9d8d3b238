/*
 * Shows a player's lack values as point images. The values are sorted, and each one gets a sprite
 * from UIGame42ResHelper, up to the number of images. The remaining images are hidden, and
 * FuncShowLackScore then lays out the shown ones in rows.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Game42
{
    class UIGame42PlayerLack : MonoBehaviour
    {
        //height of point image is 32
        //width of the max line is 128
        [SerializeField]
        UnityEngine.UI.Image[] m_LackPointImg;
        //one line has max number of point image
        [SerializeField]
        int m_LineFixed = 4;


        /// <summary>
        /// A null array is treated as empty, which hides every image. Values beyond the image count
        /// are dropped after the ascending sort, so the largest ones are lost.
        /// </summary>
        internal void ShowLackPoints(int[] lack)
        {
            lack = lack ?? new int[0];


            List<int> lackList = new List<int>(lack);
            lackList.Sort();

            int lackCnt = Mathf.Min(lackList.Count, m_LackPointImg.Length);
            for (int i = 0; i < lackCnt; i++)
            {
                m_LackPointImg[i].sprite = UIGame42ResHelper.GetInstance().GetLackPointSprite(lackList[i]);
                m_LackPointImg[i].gameObject.SetActive(true);
            }
            for (int i = lackCnt; i < m_LackPointImg.Length; i++)
            {
                m_LackPointImg[i].gameObject.SetActive(false);
            }

            FuncShowLackScore(lackCnt);
        }
        /// <summary>
        /// Same body as ShowLackPoints.
        /// </summary>
        internal void ApplyLackPoints(int[] lack)
        {
            lack = lack ?? new int[0];


            List<int> lackList = new List<int>(lack);
            lackList.Sort();

            int lackCnt = Mathf.Min(lackList.Count, m_LackPointImg.Length);
            for (int i = 0; i < lackCnt; i++)
            {
                m_LackPointImg[i].sprite = UIGame42ResHelper.GetInstance().GetLackPointSprite(lackList[i]);
                m_LackPointImg[i].gameObject.SetActive(true);
            }
            for (int i = lackCnt; i < m_LackPointImg.Length; i++)
            {
                m_LackPointImg[i].gameObject.SetActive(false);
            }

            FuncShowLackScore(lackCnt);
        }
        /// <summary>
        /// Fills rows of at most m_LineFixed images, each row 32 above the previous one, walking
        /// the image array in order.
        /// </summary>
        private void FuncShowLackScore(int mLackCount)
        {
            int cnt = 0;
            float perlineY = 0;
            while (mLackCount > 0)
            {
                // Example with 6 shown images and m_LineFixed 4: the first row holds 4 images at x
                // -32, 0, 32 and 64 with y 0, and the second holds 2 at x -16 and 16 with y 32.
                int lineCnt = mLackCount > m_LineFixed ? m_LineFixed : mLackCount;
                float lineX = 0;
                if (lineCnt == 1)
                { lineX = 0; }
                else if (lineCnt == 2)
                { lineX = -16; }
                else
                { lineX = -32; }
                for (int i = 0; i < lineCnt; i++)
                {
                    m_LackPointImg[cnt].rectTransform.anchoredPosition = new Vector2(lineX + 32 * i, perlineY);
                    cnt++;
                    mLackCount--;
                }
                perlineY += 32;
            }
        }
    }
}
