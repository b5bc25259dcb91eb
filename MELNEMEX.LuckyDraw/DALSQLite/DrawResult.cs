/*
 * Maps rows of the TL_DrawResult table to DrawResultInfo objects and back, on top of BaseDALSQLite
 * and the IDrawResult contract. The constructor names the table and the key column "ID" and orders
 * results by ObtainTime. DataReaderToEntity reads all ten columns of one row by name.
 * GetHashByEntity produces the matching column-to-value table for writes.
 */
using System.Data;
using System.Collections;
using System.Text;
using MELNEMEX.LuckyDraw.IDAL;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;
namespace MELNEMEX.LuckyDraw.DALSQLite
{
    // 表名：TL_DrawResult,功能：抽奖结果表，说明：

    public class DrawResult : BaseDALSQLite<DrawResultInfo>, IDrawResult
    {
        /// <summary>
        /// 获取本类的一个实例
        /// </summary>
        public static DrawResult Instance
        {
            // Returns a new mapper on each access; no instance is cached.
            get { return new DrawResult(); }
        }
        public DrawResult()
            : base("TL_DrawResult", "ID")
        {
            // Results sort by ObtainTime rather than EditTime, which this table does not have.
            // isDescending is left as the base class sets it.
            this.sortField = "ObtainTime";
        }

        #region 数据操作的虚方法
        /// <summary>
        /// 通过SmartDataReader得到实体。
        /// 这种方式不需要担心数据库表的列的顺序!
        /// </summary>
        /// <param name="dataReader">SmartDataReader</param>
        /// <returns>DrawResultInfo</returns>
        protected override DrawResultInfo DataReaderToEntity(IDataReader dataReader)
        {
            DrawResultInfo model = new DrawResultInfo();
            SmartDataReader smartReader = new SmartDataReader(dataReader);

            // A result row copies DrawNo, UserName, AwardsType and AwardsContent as its own
            // strings rather than holding keys to the number and award tables. A later change to
            // those tables therefore leaves the stored result unchanged.
            model.ID = smartReader.GetString("ID");
            model.DrawDesc_ID = smartReader.GetString("DrawDesc_ID");
            model.DrawNo = smartReader.GetString("DrawNo");
            model.UserName = smartReader.GetString("UserName");
            model.AwardsType = smartReader.GetString("AwardsType");
            model.AwardsContent = smartReader.GetString("AwardsContent");
            model.Note = smartReader.GetString("Note");
            model.ObtainTime = smartReader.GetDateTime("ObtainTime");
            // ObtainYear is read as an integer, separately from ObtainTime; nothing here derives
            // one from the other.
            model.ObtainYear = smartReader.GetInt32("ObtainYear");
            model.Status = smartReader.GetString("Status");

            return model;
        }


        protected override Hashtable GetHashByEntity(DrawResultInfo model)
        {
            Hashtable ht = new Hashtable();
            // The ten keys must match the column names read in DataReaderToEntity, and none may
            // repeat, because Hashtable.Add throws on a duplicate key.
            ht.Add("ID", model.ID);
            ht.Add("DrawDesc_ID", model.DrawDesc_ID);
            ht.Add("DrawNo", model.DrawNo);
            ht.Add("UserName", model.UserName);
            ht.Add("AwardsType", model.AwardsType);
            ht.Add("AwardsContent", model.AwardsContent);
            ht.Add("Note", model.Note);
            ht.Add("ObtainTime", model.ObtainTime);
            ht.Add("ObtainYear", model.ObtainYear);
            ht.Add("Status", model.Status);

            return ht;
        }

        #endregion

    }
}
