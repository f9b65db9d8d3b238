/*
 * Holds sprite arrays set in the Inspector and exposes them through a static instance assigned in
 * Awake. Number and index lookups return null when out of range instead of throwing. Array getters
 * hand out the stored arrays themselves.
 */
using UnityEngine;


namespace Game42
{
    internal class UIGame42ResHelper : MonoBehaviour
    {
        [SerializeField]
        private Sprite[] m_CardPoint;

        [SerializeField]
        private Sprite[] m_LackPoint;

        [SerializeField]
        private Sprite[] mEmojAllSpriteLists;

        [SerializeField]
        private Sprite[] m_CardOpenSpt;

        [System.Diagnostics.DebuggerBrowsableAttribute(
            System.Diagnostics.DebuggerBrowsableState.Never)]
        private static UIGame42ResHelper s_Instance;

        /// <summary>
        /// The index is zero-based. With 4 sprites, indexes 0 to 3 return a sprite, and -1 or 4
        /// return null. GetLackPointSprite behaves the same.
        /// </summary>
        internal Sprite GetLackSprite(int index)
        {
            if (m_LackPoint.Length == 0)
            {
                return null;
            }

            if (index < 0 || index >= m_LackPoint.Length)
            {
                return null;
            }

            return m_LackPoint[index];
        }
        internal static UIGame42ResHelper GetInstance()
        {
            return s_Instance;
        }
        private void Awake()
        {
            s_Instance = this;
        }
        /// <summary>
        /// The number is one-based: number 1 returns element 0, and number equal to Length returns
        /// the last element. Zero, negatives and values above Length return null.
        /// GetCardSpriteByNumber is identical.
        /// </summary>
        internal Sprite GetCardSprite(int number)
        {
            if (m_CardPoint.Length == 0)
            {
                return null;
            }

            if (number <= 0 || number > m_CardPoint.Length)
            {
                return null;
            }

            return m_CardPoint[number - 1];
        }
        /// <summary>
        /// Returns the serialized array itself, so a change made by one caller is seen by every
        /// later caller. GetEmojiSpriteList returns the same array, and the two card-open getters
        /// share theirs.
        /// </summary>
        internal Sprite[] GetEmojiSprites()
        {
            return mEmojAllSpriteLists;
        }
        internal Sprite[] GetEmojiSpriteList()
        {
            return mEmojAllSpriteLists;
        }
        internal Sprite GetCardSpriteByNumber(int number)
        {
            if (m_CardPoint.Length == 0)
            {
                return null;
            }

            if (number <= 0 || number > m_CardPoint.Length)
            {
                return null;
            }

            return m_CardPoint[number - 1];
        }
        internal Sprite[] GetCardOpenSprites()
        {
            return m_CardOpenSpt;
        }
        internal Sprite GetLackPointSprite(int index)
        {
            if (m_LackPoint.Length == 0)
            {
                return null;
            }

            if (index < 0 || index >= m_LackPoint.Length)
            {
                return null;
            }

            return m_LackPoint[index];
        }

        internal static UIGame42ResHelper GetCurrentInstance()
        {
            return s_Instance;
        }
        internal Sprite[] GetCardOpenSpriteList()
        {
            return m_CardOpenSpt;
        }
    }
}
