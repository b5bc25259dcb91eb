/*
 * Maps rows of the TL_DrawAward table to DrawAwardInfo objects and back, on top of BaseDALSQLite
 * and the IDrawAward contract. The constructor names the table and its key column "ID" and sets
 * the default sort. DataReaderToEntity builds one entity from the current row of a reader.
 * GetHashByEntity turns an entity into a table of column names and values for writing.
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
    // 表名：TL_DrawAward,功能：抽奖奖项表，说明：

    public class DrawAward : BaseDALSQLite<DrawAwardInfo>, IDrawAward
    {
        /// <summary>
        /// 获取本类的一个实例
        /// </summary>
        public static DrawAward Instance
        {
            // Each read of this property builds a new object, so two reads never return the same
            // instance.
            get { return new DrawAward(); }
        }
        public DrawAward()
            : base("TL_DrawAward", "ID")
        {
            // Together with isDescending set to false, rows default to ascending EditTime order.
            this.sortField = "EditTime";
            this.isDescending = false;
        }

        #region 数据操作的虚方法
        /// <summary>
        /// 通过SmartDataReader得到实体。
        /// 这种方式不需要担心数据库表的列的顺序!
        /// </summary>
        /// <param name="dataReader">SmartDataReader</param>
        /// <returns>DrawAwardInfo</returns>
        protected override DrawAwardInfo DataReaderToEntity(IDataReader dataReader)
        {
            DrawAwardInfo model = new DrawAwardInfo();
            SmartDataReader smartReader = new SmartDataReader(dataReader);

            model.ID = smartReader.GetString("ID");
            model.DrawDesc_ID = smartReader.GetString("DrawDesc_ID");
            model.AwardsType = smartReader.GetString("AwardsType");
            model.AwardsContent = smartReader.GetString("AwardsContent");
            model.Note = smartReader.GetString("Note");
            model.EditTime = smartReader.GetDateTime("EditTime");

            return model;
        }


        protected override Hashtable GetHashByEntity(DrawAwardInfo model)
        {
            Hashtable ht = new Hashtable();
            // These keys are the same six column names that DataReaderToEntity reads, so a column
            // added to one method must be added to the other for an entity to read back as it was
            // written.
            ht.Add("ID", model.ID);
            ht.Add("DrawDesc_ID", model.DrawDesc_ID);
            ht.Add("AwardsType", model.AwardsType);
            ht.Add("AwardsContent", model.AwardsContent);
            ht.Add("Note", model.Note);
            ht.Add("EditTime", model.EditTime);

            return ht;
        }

        #endregion

    }
}
