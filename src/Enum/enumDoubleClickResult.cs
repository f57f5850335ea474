namespace TALDAVEL.Framework.Utils.Enum
{
    /// <summary>
    /// 双击枚举
    /// </summary>
    public enum enumDoubleClickResult
    {
       /// <summary>
       /// 默认值
       /// </summary>
       enumDCRDefault=1,
        /// <summary>
        /// 选择并消失
        /// </summary>
       enumDCRChooseAndDismiss=2,
        /// <summary>
        /// 显示下级
        /// </summary>
       enumDCRShowChildren=3,
        /// <summary>
        /// 无结果
        /// </summary>
       enumDCRNothing=4
    }
}
