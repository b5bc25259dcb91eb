/*
 * Holds one participating staff member as plain get/set properties over private fields, with no
 * validation or logic. A new instance gets a GUID-string ID. The class is serializable and derives
 * from BaseEntity. Unlike number and result records, it has no draw description link, so a staff
 * record stands apart from any one draw.
 */
using System;
using MELNEMEX.Framework.ControlUtil;
//这些相当于#include，加上了需要的模块名字


namespace MELNEMEX.LuckyDraw.Entity
{
    [Serializable]
    public class DrawStaffInfo : BaseEntity
    {
        public DrawStaffInfo()
        { }

        #region Model


        /// <summary>
        /// Each new instance gets its own GUID string as its ID; the SQLite mapper replaces it with
        /// the stored value when reading a row.
        /// </summary>
        private string m_ID = System.Guid.NewGuid().ToString();

        private string m_UserName;

        /// <summary>
        /// Sex and Rank are kept as strings with no fixed set of values enforced here.
        /// </summary>
        private string m_Sex;

        private string m_Rank;

        private string m_Note;

        /// <summary>
        /// EditTime reads as DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime m_EditTime;

        /// <summary>
        /// Status starts as null and is free text; nothing in this class restricts it.
        /// </summary>
        private string m_Status;

        public virtual string ID
        {
            set { m_ID = value; }
            get { return m_ID; }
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
        public virtual string Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        #endregion Model

    }
}
