/*
 * Gives business-layer access to participating staff as DrawStaffInfo entities through BaseBLL.
 * Its constructor passes Init this type's full name, this assembly's name, null and "BLL.".
 */
using System.Reflection;
using MELNEMEX.LuckyDraw.IDAL;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.LuckyDraw.Entity;
namespace MELNEMEX.LuckyDraw.BLL
{
    /// 表名：TL_DrawStaff,功能：抽奖参与人员表，说明：
    public class DrawStaff : BaseBLL<DrawStaffInfo>
    {
        public DrawStaff()
        {
            Init(this.GetType().FullName, //获得类型名称
                Assembly.GetExecutingAssembly().GetName().Name, //程序集名称
                null //实际操作的主键
                , "BLL.");//统一指定的前缀
        }
    }
}
