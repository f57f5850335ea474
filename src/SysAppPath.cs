/*
 * Builds the paths of configuration files in the Configs folder beside the program.
 */
using System;
using System.IO;

namespace TALDAVEL.Framework.Utils
{
    /// <summary>
    /// 系统配置文件路径
    /// </summary>
    public static class SysAppPath
    {
        /// <summary>
        /// 系统配置文件名称
        /// </summary>
        public const string SystemConfigName = "SystemConfig.xml";

        /// <summary>
        /// 配置文件夹（程序目录下的 Configs，以分隔符结尾，调用方直接拼接文件名）
        /// </summary>
        public static string GetConfigPath()
        {
            // The trailing separator lets callers append a file name directly, as
            // GetRecentOpenProjectRecordConfigPath does. The folder is not created here.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 最近打开工程记录文件全路径
        /// </summary>
        public static string GetRecentOpenProjectRecordConfigPath()
        {
            return GetConfigPath() + "RecentOpenProjectRecord.xml";
        }
    }
}
