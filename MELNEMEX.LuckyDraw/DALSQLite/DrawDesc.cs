/*
 * Maps rows of the TL_DrawDesc table to DrawDescInfo objects and back, on top of BaseDALSQLite and
 * the IDrawDesc contract. The constructor gives the table name, the key column "ID" and the sort
 * field. DataReaderToEntity reads one row by column name. GetHashByEntity produces the
 * column-to-value table used for writing.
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
    // 表名：TL_DrawDesc,功能：抽奖描述表，说明：

    public class DrawDesc : BaseDALSQLite<DrawDescInfo>, IDrawDesc
    {
        /// <summary>
        /// 获取本类的一个实例
        /// </summary>
        public static DrawDesc Instance
        {
            // A new object is created on every access rather than one being shared.
            get { return new DrawDesc(); }
        }
        public DrawDesc()
            : base("TL_DrawDesc", "ID")
        {
            // Only the sort field is set here. isDescending keeps whatever the base class gives
            // it, unlike the award and number mappers, which set it to false.
            this.sortField = "EditTime";
        }

        #region 数据操作的虚方法
        /// <summary>
        /// 通过SmartDataReader得到实体。
        /// 这种方式不需要担心数据库表的列的顺序!
        /// </summary>
        /// <param name="dataReader">SmartDataReader</param>
        /// <returns>DrawDescInfo</returns>
        protected override DrawDescInfo DataReaderToEntity(IDataReader dataReader)
        {
            DrawDescInfo model = new DrawDescInfo();
            SmartDataReader smartReader = new SmartDataReader(dataReader);

            model.ID = smartReader.GetString("ID");
            model.DrawName = smartReader.GetString("DrawName");
            model.Note = smartReader.GetString("Note");
            // DrawYear is read as a 32-bit integer and EditTime as a date; the other columns are
            // read as strings.
            model.DrawYear = smartReader.GetInt32("DrawYear");
            model.EditTime = smartReader.GetDateTime("EditTime");

            return model;
        }


        protected override Hashtable GetHashByEntity(DrawDescInfo model)
        {
            Hashtable ht = new Hashtable();
            // The keys match the names read in DataReaderToEntity, so both methods have to change
            // together when a column is added or renamed.
            ht.Add("ID", model.ID);
            ht.Add("DrawName", model.DrawName);
            ht.Add("Note", model.Note);
            ht.Add("DrawYear", model.DrawYear);
            ht.Add("EditTime", model.EditTime);

            return ht;
        }

        #endregion

    }
}
