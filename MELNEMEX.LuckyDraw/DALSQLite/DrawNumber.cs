/*
 * Maps rows of the TL_DrawNumber table to DrawNumberInfo objects and back, on top of BaseDALSQLite
 * and the IDrawNumber contract. The constructor fixes the table, the key column "ID" and an
 * ascending EditTime sort. DataReaderToEntity builds an entity from the reader's current row by
 * column name. GetHashByEntity gives the reverse mapping as a Hashtable keyed by the same eight
 * names.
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
    // 表名：TL_DrawNumber,功能：抽奖编号表，说明：

    public class DrawNumber : BaseDALSQLite<DrawNumberInfo>, IDrawNumber
    {
        /// <summary>
        /// 获取本类的一个实例
        /// </summary>
        public static DrawNumber Instance
        {
            // Every access returns a separately constructed mapper.
            get { return new DrawNumber(); }
        }
        public DrawNumber()
            : base("TL_DrawNumber", "ID")
        {
            // Sorting defaults to EditTime, and isDescending set to false makes it ascending.
            this.sortField = "EditTime";
            this.isDescending = false;
        }

        #region 数据操作的虚方法
        /// <summary>
        /// 通过SmartDataReader得到实体。
        /// 这种方式不需要担心数据库表的列的顺序!
        /// </summary>
        /// <param name="dataReader">SmartDataReader</param>
        /// <returns>DrawNumberInfo</returns>
        protected override DrawNumberInfo DataReaderToEntity(IDataReader dataReader)
        {
            // The new entity already holds a fresh GUID as its ID; the next line replaces it with
            // the stored ID.
            DrawNumberInfo model = new DrawNumberInfo();
            SmartDataReader smartReader = new SmartDataReader(dataReader);

            model.ID = smartReader.GetString("ID");
            // DrawDesc_ID links this number to a draw description row; it is read as a plain
            // string with nothing here checking that the row exists.
            model.DrawDesc_ID = smartReader.GetString("DrawDesc_ID");
            model.DrawNo = smartReader.GetString("DrawNo");
            model.UserName = smartReader.GetString("UserName");
            model.Sex = smartReader.GetString("Sex");
            model.Rank = smartReader.GetString("Rank");
            model.Note = smartReader.GetString("Note");
            model.EditTime = smartReader.GetDateTime("EditTime");

            return model;
        }


        protected override Hashtable GetHashByEntity(DrawNumberInfo model)
        {
            Hashtable ht = new Hashtable();
            // Hashtable.Add throws on a repeated key, so each column name may appear only once in
            // this list, and the names must stay in step with DataReaderToEntity.
            ht.Add("ID", model.ID);
            ht.Add("DrawDesc_ID", model.DrawDesc_ID);
            ht.Add("DrawNo", model.DrawNo);
            ht.Add("UserName", model.UserName);
            ht.Add("Sex", model.Sex);
            ht.Add("Rank", model.Rank);
            ht.Add("Note", model.Note);
            ht.Add("EditTime", model.EditTime);

            return ht;
        }

        #endregion

    }
}
