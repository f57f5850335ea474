/*
 * Works out which Python interpreter to use and stores it in the Python section of
 * Scripts\CONFIG.INI under the application base directory. Reading ConfigValueOfInterpreter calls
 * GetValue, which creates the INI file if it is absent and reads the Interpreter key. When that
 * entry is blank or names no existing file, GetPythonPath searches a registry component key for a
 * python.exe that exists on disk. Any non-blank result replaces the static current value and is
 * written back through SetDefaultValue, so each read of the property can create or rewrite the INI
 * file.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.IO;

namespace TALDAVEL.Framework.Utils
{
    public class PythonConfigManager
    {
        #region 属性
        /// <summary>
        /// 解释器
        /// </summary>
        public static string ConfigValueOfInterpreter
        {
            get
            {
                _configValueOfInterpreter = GetValue();
                if (string.IsNullOrEmpty(_configValueOfInterpreter)) SetDefaultValue();
                return string.IsNullOrEmpty(_configValueOfInterpreter) ? ConfigCurrentValueOfInterpreter : _configValueOfInterpreter;
            }
        }
        #endregion

        #region 变量
        private static readonly string ConfigSectionName = "Python";
        private static readonly string ConfigKeyNameOfInterpreter = "Interpreter";
        private static string ConfigCurrentValueOfInterpreter = @"C:\Python27\ArcGIS10.2\python.exe";

        //Python ARC安装的注册表
        private static readonly string RegistryPythonDefaultKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Components\";

        //注册表中不同的python.exe的键
        private static readonly string RegistryPythonTargetKey32 = "9A6767D28A88AEB44AD0AE3AA51002C0";
        private static readonly string RegistryPythonTargetKey64 = "7996F47CB31F4454FA75C92EADFA0F27不用";

        //Python配置文件地址
        private static readonly string ConfigFileFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "CONFIG.INI");
        private static string _configValueOfInterpreter = "";
        #endregion

        #region 方法
        private static void CheckFile()
        {
            // File.Create returns an open stream; disposing it at once releases the handle, so
            // IniManager can open the new empty file afterwards.
            if (!File.Exists(ConfigFileFullPath)) File.Create(ConfigFileFullPath).Dispose();
        }

        private static string GetValue()
        {
            CheckFile();
            string configValue = IniManager.GetValueString(ConfigFileFullPath, ConfigSectionName, ConfigKeyNameOfInterpreter, "")?.Trim();
            if (string.IsNullOrEmpty(configValue) || !File.Exists(configValue))
            {
                string pythonPath = GetPythonPath();
                if (!string.IsNullOrEmpty(pythonPath)) configValue = pythonPath;
            }
            // Only a non-blank value replaces the current one, so a configured path whose file is
            // gone is still adopted and written back when the registry search also finds nothing.
            if (!string.IsNullOrEmpty(configValue))
            {
                ConfigCurrentValueOfInterpreter = configValue;
                SetDefaultValue();
            }
            return ConfigCurrentValueOfInterpreter;
        }

        private static void SetDefaultValue()
        {
            CheckFile();
            IniManager.WriteValue(ConfigFileFullPath, ConfigSectionName, ConfigKeyNameOfInterpreter, ConfigCurrentValueOfInterpreter);
        }

        /// <summary>
        /// 在注册表中寻找ARC python
        /// </summary>
        /// <returns></returns>
        private static string GetPythonPath()
        {
            string executePath = "";
            // The keys are closed in finally, whether the lookup succeeds or not.
            RegistryKey localKey = null, pythonKey = null, targetKey = null;
            try
            {
                localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
                pythonKey = localKey.OpenSubKey(RegistryPythonDefaultKey);
                // When a key is missing, OpenSubKey returns null and the member access that
                // follows throws; the catch logs it and the empty path is returned.
                string targetKeyName = pythonKey.GetSubKeyNames().Contains(RegistryPythonTargetKey64) ? RegistryPythonTargetKey64 : RegistryPythonTargetKey32;
                targetKey = localKey.OpenSubKey(Path.Combine(RegistryPythonDefaultKey, targetKeyName));
                string[] valueNames = targetKey.GetValueNames();
                foreach (var name in valueNames)
                {
                    // Appending string.Empty turns a null value into an empty string, so the tests
                    // below need no null check.
                    string value = targetKey.GetValue(name)?.ToString() + string.Empty;
                    // The first value, in the order the registry lists them, that ends in
                    // python.exe (ignoring case) and exists on disk is taken.
                    if (!value.EndsWith("python.exe", StringComparison.OrdinalIgnoreCase) || !File.Exists(value)) continue;
                    executePath = value;
                    break;
                }
            }
            catch (Exception e)
            {
                LogAPI.Debug(string.Format("GetPythonPath:{0}", e));
            }
            finally
            {
                targetKey?.Dispose();
                pythonKey?.Dispose();
                localKey?.Dispose();
            }
            return executePath;
        }
        #endregion
    }
}
