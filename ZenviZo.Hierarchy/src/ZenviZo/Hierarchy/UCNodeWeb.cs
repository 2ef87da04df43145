/*
 * A serializable snapshot of one tree node's display data: name, text, tooltip, tag, image index,
 * state image key and expanded state. These are kept as plain public fields, so they can be read
 * and written directly.
 */
using System;

namespace ZenviZo.Hierarchy
{
    #region UCNodeWeb Class
    [Serializable]
    internal sealed class UCNodeWeb
    {
        public string m_sName;
        public string m_sText;
        public string m_sToolTipText;
        public string m_sTag;
        /// <summary>
        /// The main image is addressed by index, while the state image is addressed by key.
        /// </summary>
        public int m_iImageIndex;
        public string m_sStateImageKey;
        public bool m_bIsexpanded;

        /// <summary>
        /// Creates an empty node snapshot, used as the data of a tree's root.
        /// </summary>
        public UCNodeWeb()
        {
        }

        /// <summary>
        /// Copies each argument into the matching field unchanged; null strings are kept as null.
        /// </summary>
        public UCNodeWeb(string a_sName,
                            string a_sText,
                            string a_sToolTipText,
                            string a_sTag,
                            int a_iImageIndex,
                            string a_sStateImageKey,
                            bool a_bIsexpanded) 
        {
            m_sName = a_sName;
            m_sText = a_sText;
            m_sToolTipText = a_sToolTipText;
            m_sTag = a_sTag;
            m_iImageIndex = a_iImageIndex;
            m_sStateImageKey = a_sStateImageKey;
            m_bIsexpanded = a_bIsexpanded;
        }
    } 
    #endregion       
}
