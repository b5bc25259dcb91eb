/*
 * Holds one award record as plain get/set properties over private fields, with no validation or
 * logic. It is marked serializable and derives from BaseEntity. The SQLite mapper fills it from a
 * row and reads it back into a column table for writing.
 */
using System;
using MELNEMEX.Framework.ControlUtil;
//这些相当于#include，加上了需要的模块名字


namespace MELNEMEX.LuckyDraw.Entity
{
    [Serializable]
    public class DrawAwardInfo : BaseEntity
    {
        public DrawAwardInfo()
        { }

        #region Model

/// <summary>
/// m_ID has no initializer, so a new DrawAwardInfo has a null ID until one is assigned. The other
/// entity classes, by contrast, start with a GUID string.
/// </summary>
private string m_ID;
        /// <summary>
        /// Holds the ID of the draw description this award belongs to; nothing here checks that it
        /// refers to an existing description.
        /// </summary>
        private string m_DrawDesc_ID;

        private string m_AwardsType;

        private string m_AwardsContent;

        private string m_Note;

        /// <summary>
        /// EditTime is a value type, so an unset one reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime m_EditTime;

        public virtual string ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        public virtual string DrawDesc_ID
        {
            set { m_DrawDesc_ID = value; }
            get { return m_DrawDesc_ID; }
        }
        public virtual string AwardsType
        {
            set { m_AwardsType = value; }
            get { return m_AwardsType; }
        }
        public virtual string AwardsContent
        {
            set { m_AwardsContent = value; }
            get { return m_AwardsContent; }
        }
        public virtual string Note
        {
            set { m_Note = value; }
            get { return m_Note; }
        }
        public virtual DateTime EditTime
        {
            set { m_EditTime = value; }
            get { return m_EditTime; }
        }
        #endregion Model

    }
}
