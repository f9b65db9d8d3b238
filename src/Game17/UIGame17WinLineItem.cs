using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// One cell of a record's 3x5 win-line grid. A line is drawn through it as a body (its own
    /// Image), a piece entering from the left (m_InImg) and a piece leaving to the right
    /// (m_OutImg), each turned toward its anchor, and at a line's end the line number.
    /// </summary>
    internal sealed class UIGame17WinLineItem : MonoBehaviour
    {
        internal enum WinLineStyle
        {
            None = 0,
            LongLine = 1,
        }

        /// <summary>
        /// Where a piece meets the cell's edge: 2 to 4 on the left side (top, middle, bottom), 7 to
        /// 9 on the right side (top, middle, bottom).
        /// </summary>
        internal enum WinLineAnchor
        {
            None = 0,
            LeftTop = 2,
            LeftMid = 3,
            LeftBottom = 4,
            RightTop = 7,
            RightMid = 8,
            RightBottom = 9,
        }

        [SerializeField] private Image m_InImg;
        [SerializeField] private Image m_OutImg;
        [SerializeField] private Text m_LineNumText;

        private WinLineStyle _curType;
        private WinLineStyle _tempType;

        /// <summary>
        /// Shows this cell's part of a line in the colour: the body for a style other than None, the
        /// piece toward the anchor, and the line number when lineNo is 0 or more. The style is kept
        /// as pending until ChangeTempTypeToCur.
        /// </summary>
        internal void InitSetType(Color color, WinLineStyle style, WinLineAnchor anchor, int lineNo)
        {
            _tempType = style;
            Image body = GetComponent<Image>();
            if (style != WinLineStyle.None)
            {
                body.enabled = true;
                body.color = color;
            }
            int side = (int)anchor;
            if (side >= 2 && side <= 4)
            {
                ShowPiece(m_InImg, color, (3 - side) * 45f);
            }
            else if (side >= 7)
            {
                ShowPiece(m_OutImg, color, (side - 8) * 45f);
            }
            if (lineNo >= 0)
            {
                m_LineNumText.text = lineNo.ToString();
                m_LineNumText.color = color;
                m_LineNumText.gameObject.SetActive(true);
            }
        }

        private static void ShowPiece(Image piece, Color color, float angle)
        {
            piece.color = color;
            piece.transform.localEulerAngles = new Vector3(0f, 0f, angle);
            piece.gameObject.SetActive(true);
        }

        internal WinLineStyle GetCurType()
        {
            return _curType;
        }

        internal void ChangeTempTypeToCur()
        {
            _curType = _tempType;
        }

        /// <summary>
        /// Clears every line drawn through the cell.
        /// </summary>
        internal void ResetSuplementShow()
        {
            GetComponent<Image>().enabled = false;
            m_InImg.gameObject.SetActive(false);
            m_OutImg.gameObject.SetActive(false);
            m_LineNumText.gameObject.SetActive(false);
            _curType = WinLineStyle.None;
            _tempType = WinLineStyle.None;
        }
    }
}
