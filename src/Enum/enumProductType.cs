using System;

namespace TALDAVEL.Framework.Utils.Enum
{
    /// <summary>
    /// 产品类型枚举
    /// </summary>
    public enum enumProductType
    {
        /// <summary>
        /// KAP
        /// </summary>
        KAP = 1,
        /// <summary>
        /// KDB
        /// </summary>
        KDB = 4,
        /// <summary>
        /// KBG
        /// </summary>
        KBG = 8
    }
}
