/*
 * Fills a record page with a title, a set of bottom text labels and a grid of icon tiles cloned
 * from one of two template objects: a plain icon tile, or an icon tile with an "x{count}" label.
 * Each public entry point builds its tiles beside its template and hands them to ShowRecord.
 * ShowRecord destroys the tiles from the previous call, keeps the new list, hides both templates,
 * writes the texts and then calls LayoutItems. LayoutItems scales the tiles and places them row by
 * row around the centre of their shared parent's area.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game21
{
    public class UIGame21RecordPageItem : MonoBehaviour
    {
        [SerializeField]
        private Text m_TitleTxt;

        [SerializeField]
        private Text[] m_BotDisTxt;

        [SerializeField]
        private GameObject m_WinDisPrefabGo;

        [SerializeField]
        private GameObject m_NoWinDisPrefabGo;

        /// <summary>
        /// Tiles created by the latest ShowRecord call, kept so the next call can destroy them.
        /// </summary>
        private List<GameObject> m_ShownItems;

        internal void ShowNoWinIcons(string title, string[] bottomTexts, Sprite[] icons)
        {
            var items = new List<GameObject>();
            for (int i = 0; i < icons.Length; i++)
            {
                // Each clone is parented next to the template, so LayoutItems measures that
                // parent's area.
                var item = GameObject.Instantiate(m_NoWinDisPrefabGo, m_NoWinDisPrefabGo.transform.parent);
                item.transform.Find("image_icon").GetComponent<Image>().sprite = icons[i];
                item.SetActive(true);
                items.Add(item);
            }
            ShowRecord(title, bottomTexts, items, true);
        }

        /// <summary>
        /// Items must be non-empty and share the first item's parent. They are sized from the first
        /// item's sizeDelta and anchored to the parent's top-left corner, so y offsets are
        /// negative.
        /// </summary>
        private void LayoutItems(List<GameObject> items, bool squareGrid)
        {
            if (null == items || items.Count == 0)
                return;
            var parentRect = items[0].transform.parent as RectTransform;
            var areaWidth = parentRect.sizeDelta.x;
            var areaHeight = parentRect.sizeDelta.y;
            var itemRect = items[0].transform as RectTransform;
            var itemWidth = itemRect.sizeDelta.x;
            var itemHeight = itemRect.sizeDelta.y;
            int columns = 0;
            int rows = 0;
            float scale = 1;
            if (squareGrid)
            {
                // Square mode fills the width. For example, 5 items give a 3x3 grid, and a
                // 300-wide area with 50-wide items gives scale 300/(50*3) = 2.
                columns = rows = Mathf.CeilToInt(Mathf.Sqrt(items.Count));
                scale = areaWidth / (itemWidth * columns);
            }
            else
            {
                // Shrinks in 0.1 steps from full size until the rows fit the height. For example,
                // 10 items 100x100 in a 250x250 area: at scale 1 that is 2 columns and 5 rows, 500
                // high; the first scale that fits is 0.7, giving 3 columns and 4 rows, 280 wide...
                // no. The rows are 4 high at 70 each, 280 high, which does not fit, and scale 0.6
                // gives 4 columns, 3 rows and 180 high, which does fit.
                for (float tryScale = 1; tryScale > 0; tryScale -= 0.1f)
                {
                    scale = tryScale;
                    float scaledWidth = itemWidth * tryScale;
                    columns = Mathf.FloorToInt(areaWidth / scaledWidth);
                    rows = Mathf.CeilToInt((float)items.Count / columns);
                    float totalHeight = itemHeight * tryScale * rows;
                    if (totalHeight <= areaHeight)
                        break;
                }
            }
            itemWidth *= scale;
            itemHeight *= scale;
            Vector3 itemScale = Vector3.one * scale;
            Vector2 anchorMin = new Vector2(0f, 1f);
            Vector2 anchorMax = new Vector2(0f, 1f);
            items.ForEach((item) =>
            {
                item.transform.localScale = itemScale;
                (item.transform as RectTransform).anchorMin = anchorMin;
                (item.transform as RectTransform).anchorMax = anchorMax;
            });
            float centerX = areaWidth / 2f;
            // With an even count, the middle falls between two cells, so the centre shifts by half
            // a cell. For example, 2 columns 100 wide in a 200-wide area: centerX is 150 and
            // startX is 50, giving positions 50 and 150.
            if (columns % 2 == 0)
                centerX += itemWidth / 2f;
            float centerY = areaHeight / 2f;
            if (rows % 2 == 0)
                centerY += itemHeight / 2f;
            // columns / 2 is integer division, counting the whole cells to the left of the centre
            // cell.
            float startX = centerX - columns / 2 * itemWidth;
            float startY = centerY - rows / 2 * itemHeight;
            Vector2 position = Vector2.one;
            int index = 0;
            for (int row = 0; row < rows; row++)
            {
                position.y = -(startY + row * itemHeight);
                for (int column = 0; column < columns; column++)
                {
                    position.x = startX + column * itemWidth;
                    (items[index].transform as RectTransform).anchoredPosition = position;
                    // Stops once every item is placed, so a partly filled last row stays
                    // left-aligned.
                    if (++index >= items.Count)
                        return;
                }
            }
        }

        internal void ShowNoWinIconList(string title, string[] bottomTexts, Sprite[] icons)
        {
            var items = new List<GameObject>();
            for (int i = 0; i < icons.Length; i++)
            {
                var item = GameObject.Instantiate(m_NoWinDisPrefabGo, m_NoWinDisPrefabGo.transform.parent);
                item.transform.Find("image_icon").GetComponent<Image>().sprite = icons[i];
                item.SetActive(true);
                items.Add(item);
            }
            ShowRecord(title, bottomTexts, items, true);
        }

        internal void ShowWinItems(string title, string[] bottomTexts, Sprite[] icons, int[] counts)
        {
            var items = new List<GameObject>();
            for (int i = 0; i < icons.Length; i++)
            {
                var item = GameObject.Instantiate(m_WinDisPrefabGo, m_WinDisPrefabGo.transform.parent);
                item.transform.Find("image_icon").GetComponent<Image>().sprite = icons[i];
                // counts needs at least as many entries as icons.
                item.transform.Find("text_count").GetComponent<Text>().text = string.Format("x{0}", counts[i]);
                item.SetActive(true);
                items.Add(item);
            }
            ShowRecord(title, bottomTexts, items, false);
        }

        internal void ShowWinItemList(string title, string[] bottomTexts, Sprite[] icons, int[] counts)
        {
            var items = new List<GameObject>();
            for (int i = 0; i < icons.Length; i++)
            {
                var itemIns = GameObject.Instantiate(m_WinDisPrefabGo, m_WinDisPrefabGo.transform.parent);
                itemIns.transform.Find("image_icon").GetComponent<Image>().sprite = icons[i];
                itemIns.transform.Find("text_count").GetComponent<Text>().text = string.Format("x{0}", counts[i]);
                itemIns.SetActive(true);
                items.Add(itemIns);
            }
            ShowRecord(title, bottomTexts, items, false);
        }

        /// <summary>
        /// The squareGrid flag is true for the plain-icon pages and false for the counted pages.
        /// </summary>
        private void ShowRecord(string title, string[] bottomTexts, List<GameObject> items, bool squareGrid)
        {
            if (null != m_ShownItems)
            {
                m_ShownItems.ForEach((old) =>
                {
                    // Tiles destroyed elsewhere compare equal to null in Unity and are skipped.
                    if (null != old)
                        Destroy(old);
                });
            }
            m_ShownItems = items;
            // The templates are hidden only after cloning; each clone was already set active.
            m_WinDisPrefabGo.SetActive(false);
            m_NoWinDisPrefabGo.SetActive(false);
            m_TitleTxt.text = title;
            // Labels with no matching entry in bottomTexts are cleared, and any extra entries are
            // ignored.
            for (int i = 0; i < m_BotDisTxt.Length; i++)
            {
                if (i < bottomTexts.Length)
                {
                    m_BotDisTxt[i].text = bottomTexts[i];
                }
                else
                {
                    m_BotDisTxt[i].text = string.Empty;
                }
            }
            LayoutItems(items, squareGrid);
        }
    }
}
