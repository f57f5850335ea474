/*
 * Runs the rule named by the first argument with the remaining arguments as its parameters, passes
 * Console.WriteLine as the message callback, and reports the outcome both in a dialog and as the
 * exit code.
 */
using System;
using System.Linq;
using TALDAVEL.Framework.Utils.Helper;

namespace TALDAVEL.Framework.Utils.Example
{
    /// <summary>
    /// 示例：运行 Scripts 下的规则脚本，逐行打印脚本输出，并以报告对话框显示规则是否执行成功
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("用法: TALDAVEL.Framework.Utils.Example.exe 规则编码 [参数...]");
                // Exit code 2 means no rule code was given; 1 and 0 below mark failure and
                // success.
                return 2;
            }

            PythonHelper pythonHelper = new PythonHelper { ProcessMessage = Console.WriteLine };
            bool isSuccessful = pythonHelper.RunRule(args[0], args.Skip(1).ToList());
            MessageHelper.Show("规则 " + args[0] + (isSuccessful ? " 执行成功" : " 执行失败"), true);
            return isSuccessful ? 0 : 1;
        }
    }
}
