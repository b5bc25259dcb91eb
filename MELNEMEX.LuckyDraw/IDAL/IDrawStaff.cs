using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.LuckyDraw.Entity;

namespace MELNEMEX.LuckyDraw.IDAL
{
    /// 表名：TL_DrawStaff 的数据访问接口
    public interface IDrawStaff : IBaseDAL<DrawStaffInfo>
    {
    }
}
