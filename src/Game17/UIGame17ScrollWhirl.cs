using System.Collections.Generic;
using Dragons5Proto;
using UnityEngine;
using UnityEngine.UI;

namespace Game17
{
    /// <summary>
    /// The 3x5 reels: a result's symbols in m_CellImgs (row * 5 + column, row 0 at the top), and the
    /// cells of the symbols that open the features.
    /// </summary>
    internal sealed class UIGame17ScrollWhirl : MonoBehaviour
    {
        [SerializeField] private Image[] m_CellImgs;

        private string[] _curSymbols = new string[15];

        internal void Kind_ShowResult(SymbolList[] rows, Dictionary<string, Sprite> iconDic)
        {
            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 5; column++)
                {
                    _curSymbols[row * 5 + column] = rows[row].Symbol[column];
                    m_CellImgs[row * 5 + column].sprite = iconDic[rows[row].Symbol[column]];
                }
            }
        }

        /// <summary>
        /// The cells of the scatters, which open the free game.
        /// </summary>
        internal int[] Kind_GetBigBagAnimationIndex()
        {
            return FindCells(SlotSymbolSet.KEY_Scatter);
        }

        /// <summary>
        /// The cells of the red envelopes, which open the jackpot.
        /// </summary>
        internal int[] Kind_GetFlowerAnimationIndex()
        {
            return FindCells(SlotSymbolSet.KEY_RedEnvelope);
        }

        private int[] FindCells(SlotSymbolSet symbol)
        {
            string code = LMMonoSingleton<LocManager>.GetInstance().GetConvertString(symbol)[0];
            List<int> cells = new List<int>();
            for (int i = 0; i < _curSymbols.Length; i++)
            {
                if (_curSymbols[i] == code)
                {
                    cells.Add(i);
                }
            }
            return cells.ToArray();
        }
    }
}
