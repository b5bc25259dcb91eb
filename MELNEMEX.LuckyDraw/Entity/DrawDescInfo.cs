/*
 * Holds one draw description as plain get/set properties over private fields, with no validation
 * or logic. A new instance starts with a GUID-string ID and a year of 0. It is marked
 * serializable, derives from BaseEntity, and is filled and read by the SQLite mapper.
 */
using System;
using MELNEMEX.Framework.ControlUtil;
//这些相当于#include，加上了需要的模块名字


namespace MELNEMEX.LuckyDraw.Entity
{
    [Serializable]
    public class DrawDescInfo : BaseEntity
    {
        public DrawDescInfo()
        { }

        #region Model


        /// <summary>
        /// The GUID is generated on every construction, including when the mapper creates an entity
        /// for a row it has read. The mapper then overwrites it with the stored ID, so the
        /// generated value survives only on entities built in code.
        /// </summary>
        private string m_ID = System.Guid.NewGuid().ToString();

        private string m_DrawName;

        private string m_Note;

        /// <summary>
        /// DrawYear starts at 0 until it is set, so 0 means no year has been assigned.
        /// </summary>
        private int m_DrawYear = 0;

        /// <summary>
        /// Left unset, EditTime is DateTime.MinValue, because DateTime cannot be null.
        /// </summary>
        private DateTime m_EditTime;

        public virtual string ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        public virtual string DrawName
        {
            set { m_DrawName = value; }
            get { return m_DrawName; }
        }
        public virtual string Note
        {
            set { m_Note = value; }
            get { return m_Note; }
        }
        /// <summary>
        /// 年份
        /// </summary>
        public virtual int DrawYear
        {
            set { m_DrawYear = value; }
            get { return m_DrawYear; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        public virtual DateTime EditTime
        {
            set { m_EditTime = value; }
            get { return m_EditTime; }
        }
        #endregion Model

    }
}
