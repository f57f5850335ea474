/*
 * Builds a Scripts folder holding a CONFIG.INI that names the machine's python3, plus small
 * generated rule scripts. It then checks that PythonConfigManager reads the interpreter back and
 * that PythonHelper runs the scripts. xUnit makes a new instance for each test, so the constructor
 * gives every test a fresh two-section config, even after another test rewrites it. WriteRule
 * makes each script print a start line, a blank line, one line per argument and a chosen last
 * line, so the tests control what RunRule sees as its result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace TALDAVEL.Framework.Utils.Tests
{
    /// <summary>
    /// Jobs 8-9: the interpreter setting in Scripts/CONFIG.INI and running rule scripts.
    /// </summary>
    public class PythonTests
    {
        /// <summary>
        /// Both paths are under the test host's base directory, so the tests only pass if the code
        /// under test looks for Scripts there too.
        /// </summary>
        private static readonly string ScriptsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts");
        private static readonly string ConfigFile = Path.Combine(ScriptsFolder, "CONFIG.INI");

        /// <summary>
        /// The machine's Python 3, found on PATH or at /usr/bin/python3.
        /// </summary>
        private static readonly string Python = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
            .Select(folder => Path.Combine(folder, "python3")).Where(File.Exists).DefaultIfEmpty("/usr/bin/python3").First();

        public PythonTests()
        {
            Directory.CreateDirectory(ScriptsFolder);
            // An [Other] section and a blank line come before [Python], so the lookup must find
            // the key in the right section rather than take the first key it meets.
            File.WriteAllLines(ConfigFile, new[] { "[Other]", "Key=Value", "", "[Python]", "Interpreter=" + Python });
        }

        /// <summary>
        /// The empty print and the last printed value are the two cases RunsARule relies on: the
        /// blank line must not reach ProcessMessage, and the last line decides success.
        /// </summary>
        private static void WriteRule(string code, string lastLine)
        {
            File.WriteAllLines(Path.Combine(ScriptsFolder, code + ".py"), new[]
            {
                "import sys",
                "print('start')",
                "print('')",
                "for arg in sys.argv[1:]: print(arg)",
                "print(" + lastLine + ")",
            });
        }

        [Fact]
        public void FindsTheConfiguredInterpreter()
        {
            // Reading the property can rewrite CONFIG.INI, so the file is checked afterwards: the
            // other section must survive and the interpreter key must appear exactly once, not be
            // appended again.
            Assert.Equal(Python, PythonConfigManager.ConfigValueOfInterpreter);

            string[] lines = File.ReadAllLines(ConfigFile);
            Assert.Contains("Key=Value", lines);
            Assert.Single(lines, "Interpreter=" + Python);
        }

        [Fact]
        public void KeepsAConfiguredInterpreterThatIsMissing()
        {
            // A lower-case section and key with spaces around '=' must still match; the path does
            // not exist, yet it must come back as written, and the key is expected back in
            // Interpreter= form.
            File.WriteAllLines(ConfigFile, new[] { "[python]", "interpreter = /missing/python" });

            Assert.Equal("/missing/python", PythonConfigManager.ConfigValueOfInterpreter);
            Assert.Equal(new[] { "[python]", "Interpreter=/missing/python" }, File.ReadAllLines(ConfigFile));
        }

        [Fact]
        public void RunsARule()
        {
            WriteRule("echo_rule", "0");
            List<string> messages = new List<string>();
            PythonHelper helper = new PythonHelper { ProcessMessage = messages.Add };

            // The arguments carry a space, embedded quotes and a trailing backslash, and each must
            // reach the script as one argument, unchanged.
            Assert.True(helper.RunRule("echo_rule", new List<string> { "a b", "say \"hi\"", @"C:\dir\" }));

            Assert.Equal(new[] { "start", "a b", "say \"hi\"", @"C:\dir\", "0" }, messages);
        }

        [Fact]
        public void FailsOnANegativeOrNonNumericLastLineOrAMissingScript()
        {
            WriteRule("negative_rule", "-1");
            WriteRule("text_rule", "'done'");
            PythonHelper helper = new PythonHelper();

            // A last line of -1, a non-numeric last line and an absent script all give false; both
            // null and an empty argument list are accepted.
            Assert.False(helper.RunRule("negative_rule", null));
            Assert.False(helper.RunRule("text_rule", new List<string>()));
            Assert.False(helper.RunRule("missing_rule", null));
            // The missing script is reported in the day's log file under Log, named by the current
            // date as yyyyMMdd.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Contains("missing_rule.py不存在", File.ReadAllText(log));
        }
    }
}
