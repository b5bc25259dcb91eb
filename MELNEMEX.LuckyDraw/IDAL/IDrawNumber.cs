using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.LuckyDraw.Entity;

namespace MELNEMEX.LuckyDraw.IDAL
{
    /// 表名：TL_DrawNumber 的数据访问接口
    public interface IDrawNumber : IBaseDAL<DrawNumberInfo>
    {
    }
}
