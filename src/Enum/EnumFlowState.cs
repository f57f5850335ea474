/*
 * Members start at 1, so a default zero matches none.
 */
namespace TALDAVEL.Framework.Utils.Enum
{
    /// <summary>
    /// 流程状态枚举
    /// </summary>
    public enum EnumFlowState
    {
        DaiBan = 1,
        YiBan = 2,
        YiShouLi = 3,
        YiBanJie = 4
    }
}
