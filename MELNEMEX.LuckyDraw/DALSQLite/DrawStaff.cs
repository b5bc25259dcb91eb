/*
 * Maps rows of the TL_DrawStaff table to DrawStaffInfo objects and back, on top of BaseDALSQLite
 * and the IDrawStaff contract. The constructor gives the table, the key column "ID" and the
 * EditTime sort. DataReaderToEntity reads one row by column name. GetHashByEntity returns the
 * column-to-value table for writing. Staff rows carry no DrawDesc_ID column, so they are not tied
 * to a particular draw here.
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
    // 表名：TL_DrawStaff,功能：抽奖参与人员表，说明：

    public class DrawStaff : BaseDALSQLite<DrawStaffInfo>, IDrawStaff
    {
        /// <summary>
        /// 获取本类的一个实例
        /// </summary>
        public static DrawStaff Instance
        {
            // Every read builds a separate DrawStaff mapper.
            get { return new DrawStaff(); }
        }
        public DrawStaff()
            : base("TL_DrawStaff", "ID")
        {
            // Only the sort field is set; the sort direction stays at the base class's setting.
            this.sortField = "EditTime";
        }

        #region 数据操作的虚方法
        /// <summary>
        /// 通过SmartDataReader得到实体。
        /// 这种方式不需要担心数据库表的列的顺序!
        /// </summary>
        /// <param name="dataReader">SmartDataReader</param>
        /// <returns>DrawStaffInfo</returns>
        protected override DrawStaffInfo DataReaderToEntity(IDataReader dataReader)
        {
            DrawStaffInfo model = new DrawStaffInfo();
            SmartDataReader smartReader = new SmartDataReader(dataReader);

            model.ID = smartReader.GetString("ID");
            model.UserName = smartReader.GetString("UserName");
            model.Sex = smartReader.GetString("Sex");
            model.Rank = smartReader.GetString("Rank");
            model.Note = smartReader.GetString("Note");
            
            model.EditTime = smartReader.GetDateTime("EditTime");
            // Status is read as free text; no set of allowed values is enforced in this mapper.
            model.Status = smartReader.GetString("Status");

            return model;
        }


        protected override Hashtable GetHashByEntity(DrawStaffInfo model)
        {
            Hashtable ht = new Hashtable();
            // The keys mirror the seven columns read in DataReaderToEntity, so a column added to
            // one method must also be added to the other.
            ht.Add("ID", model.ID);
            ht.Add("UserName", model.UserName);
            ht.Add("Sex", model.Sex);
            ht.Add("Rank", model.Rank);
            ht.Add("Note", model.Note);
            ht.Add("EditTime", model.EditTime);
            ht.Add("Status", model.Status);

            return ht;
        }

        #endregion

    }
}
