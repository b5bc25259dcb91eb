/*
 * Holds one draw result as plain get/set properties: who won, with which number, what award and
 * when. It adds no logic or validation. It is serializable and derives from BaseEntity. A new
 * instance starts with a GUID-string ID and an ObtainYear of 0, and the SQLite mapper fills and
 * reads every field by column name.
 */
using System;
using MELNEMEX.Framework.ControlUtil;
//这些相当于#include，加上了需要的模块名字


namespace MELNEMEX.LuckyDraw.Entity
{
    [Serializable]
    public class DrawResultInfo : BaseEntity
    {
        public DrawResultInfo()
        { }

        #region Model


        /// <summary>
        /// The GUID default gives each new result a distinct key; when the mapper loads a row, it
        /// overwrites the key with the stored ID.
        /// </summary>
        private string m_ID = System.Guid.NewGuid().ToString();

        private string m_DrawDesc_ID;

        /// <summary>
        /// The result keeps copies of the number, the winner's name and the award details as
        /// strings rather than references to other entities.
        /// </summary>
        private string m_DrawNo;

        private string m_UserName;

        private string m_AwardsType;

        private string m_AwardsContent;

        private string m_Note;

        /// <summary>
        /// ObtainTime defaults to DateTime.MinValue until it is set.
        /// </summary>
        private DateTime m_ObtainTime;

        /// <summary>
        /// ObtainYear is stored separately and starts at 0. Setting ObtainTime does not update it,
        /// so a caller must set both for them to agree; for example, an ObtainTime in 2024 needs
        /// ObtainYear = 2024.
        /// </summary>
        private int m_ObtainYear = 0;

        /// <summary>
        /// Status is a free-form string; this class places no limit on its values.
        /// </summary>
        private string m_Status;

        public virtual string ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        public string DrawDesc_ID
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
        public virtual DateTime ObtainTime
        {
            set { m_ObtainTime = value; }
            get { return m_ObtainTime; }
        }
        public virtual int ObtainYear
        {
            set { m_ObtainYear = value; }
            get { return m_ObtainYear; }
        }
        public virtual string Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        #endregion Model

    }
}
