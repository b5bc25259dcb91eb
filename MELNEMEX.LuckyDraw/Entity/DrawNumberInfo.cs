/*
 * Holds one assigned draw number and the person it belongs to, as plain get/set properties with no
 * checks. It is serializable and derives from BaseEntity. A new instance gets a GUID-string ID,
 * which the SQLite mapper replaces when it loads a stored row.
 */
using System;
using MELNEMEX.Framework.ControlUtil;
//这些相当于#include，加上了需要的模块名字


namespace MELNEMEX.LuckyDraw.Entity
{
    [Serializable]
    public class DrawNumberInfo : BaseEntity
    {
        public DrawNumberInfo()
        { }

        #region Model


        /// <summary>
        /// A new object gets a fresh GUID string as its ID, so an entity created for insertion
        /// already has a distinct key without the caller assigning one.
        /// </summary>
        private string m_ID = System.Guid.NewGuid().ToString();

        /// <summary>
        /// Links the number to a draw description by that description's ID string; the link is not
        /// checked here.
        /// </summary>
        private string m_DrawDesc_ID;

        /// <summary>
        /// DrawNo is a string, so numbers compare and sort as text: for example, "10" comes before
        /// "9".
        /// </summary>
        private string m_DrawNo;

        private string m_UserName;

        private string m_Sex;

        private string m_Rank;

        private string m_Note;

        /// <summary>
        /// An unset EditTime is DateTime.MinValue, because DateTime is a value type.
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
        public virtual string DrawNo
        {
            set { m_DrawNo = value; }
            get { return m_DrawNo; }
        }
        public virtual string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        public virtual string Sex
        {
            set { m_Sex = value; }
            get { return m_Sex; }
        }
        public virtual string Rank
        {
            set { m_Rank = value; }
            get { return m_Rank; }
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
