/*
 * Implicit values are 0, 1 and 2, so default(ExportType) is MDB.
 */
using System;

namespace TALDAVEL.Framework.Utils.Enum  
{
    /// <summary>
    /// 导出类型
    /// </summary>
    public enum ExportType
    {
        MDB,
        SHA,
        GDB
    }
}
