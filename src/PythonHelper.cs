/*
 * Runs Python scripts as child processes and reports whether they succeeded. RunRule maps a rule
 * code to Scripts\<code>.py under the application base directory and passes it to RunScript.
 * RunScript quotes the script path and every parameter, starts the interpreter named by
 * PythonConfigManager, and reads standard output line by line. Each non-empty line is logged and
 * passed to ProcessMessage when a handler is set, and the last line read decides success. Any
 * exception, including a missing script, is logged and turns into false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace TALDAVEL.Framework.Utils
{
    public class PythonHelper
    {
        public Action<string> ProcessMessage;
        public bool RunRule(string sRuleCode, List<string> lstParam)
        {
            return RunScript(GetRulePathByCode(sRuleCode), lstParam);  
        }

        private string GetRulePathByCode(string sRuleCode)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", sRuleCode + ".py");
        }

        /// <summary>
        /// Quotes one argument for the Windows command line. Backslashes before a quote are doubled
        /// and the quote is escaped, and trailing backslashes are doubled so they cannot escape the
        /// closing quote. For example, C:\dir\ becomes "C:\dir\\" and a"b becomes "a\"b", while
        /// null becomes an empty pair of quotes.
        /// </summary>
        private static string QuoteArgument(string sArg)
        {
            sArg = sArg ?? "";
            sArg = Regex.Replace(sArg, @"(\\*)""", "$1$1\\\"");
            sArg = Regex.Replace(sArg, @"(\\+)$", "$1$1");
            return "\"" + sArg + "\"";
        }

        public bool RunScript(string sScriptPath, List<string> lstParam)
        {
            bool isSuccessful = false;
            try
            {
                if (!File.Exists(sScriptPath))
                    throw new Exception("文件" + sScriptPath + "不存在！");
                string sInterpreter = PythonConfigManager.ConfigValueOfInterpreter;
                LogAPI.Debug(string.Format("Interpreter Path: {0}", sInterpreter));
                string sArgs = QuoteArgument(sScriptPath ?? "");
                if (lstParam != null && 0 < lstParam.Count)
                {
                    string strParam = String.Join(" ", lstParam.ConvertAll(QuoteArgument));
                    sArgs = sArgs + " " + strParam;
                }
                LogAPI.Debug(sArgs);
                var info = new ProcessStartInfo()
                {
                    WorkingDirectory = Environment.CurrentDirectory,
                    FileName = sInterpreter,
                    UseShellExecute = false,
                    ErrorDialog = true,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true,
                    Arguments = sArgs
                };
                LogAPI.Debug("Start Process...");
                using (Process proces = Process.Start(info))
                {
                    using (StreamReader sr = proces.StandardOutput)
                    {
                        string strLine = "";
                        while (!sr.EndOfStream)
                        {
                            strLine = sr.ReadLine();
                            if (!string.IsNullOrEmpty(strLine))
                            {
                                LogAPI.Debug(strLine);
                                if (ProcessMessage != null)
                                    ProcessMessage(strLine);
                            }
                        }
                        // Success needs the final line, empty ones included, to parse as an
                        // integer of zero or more. Output ending in 0 or 3 succeeds; output ending
                        // in -1, in text or in an empty line fails, as does no output at all.
                        strLine = strLine.Trim();
                        int nCode = -99;
                        if (!string.IsNullOrEmpty(strLine) && int.TryParse(strLine, out nCode) && nCode >= 0)
                        {
                            isSuccessful = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogAPI.Debug(ex);
            }

            return isSuccessful;
        }
    }
}
