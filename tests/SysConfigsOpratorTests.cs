/*
 * Exercises SysConfigsOprator on XML files the tests write themselves. These are the system config
 * under SysAppPath.GetConfigPath() and the recent-project record, a projectmessage root holding
 * project elements with ProjectPath, LastOpenTime and ProjectUniqueID attributes. WriteRecord
 * replaces the whole record before each scenario, and ReadRecord reloads it after a call, so each
 * test sees only its own data and checks the file as the operator left it. The cases cover absent
 * files, an empty record, duplicate paths, empty or missing attributes and report folders named
 * from project IDs.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace TALDAVEL.Framework.Utils.Tests
{
    /// <summary>
    /// Jobs 4-7: the system config and the recent-project record, on files the tests write.
    /// </summary>
    public class SysConfigsOpratorTests
    {
        /// <summary>
        /// xUnit creates this class afresh for each test, so each test gets a new operator;
        /// recordPath comes from the same SysAppPath helper the operator is given paths from.
        /// </summary>
        private readonly SysConfigsOprator oprator = new SysConfigsOprator();
        private readonly string recordPath = SysAppPath.GetRecentOpenProjectRecordConfigPath();

        /// <summary>
        /// The folder as the code joins it (the test host's base directory has no trailing separator).
        /// </summary>
        private static string ReportFolder(string statistics, string name)
        {
            // The pieces are joined by plain concatenation with backslash literals, matching the
            // exact path form the report-folder assertions expect.
            return AppDomain.CurrentDomain.BaseDirectory + "TempalateReports\\" + statistics + "\\展示导出\\" + name;
        }

        private void WriteRecord(params string[] projects)
        {
            // The config folder may not exist yet on a fresh host, and the record write would fail
            // without it.
            Directory.CreateDirectory(SysAppPath.GetConfigPath());
            // Projects are concatenated as raw XML, so a call with no arguments writes an empty
            // root, the case GetRecentOpenProjectRecordList must report as null.
            File.WriteAllText(recordPath, "<projectmessage>" + string.Concat(projects) + "</projectmessage>");
        }

        private XElement[] ReadRecord()
        {
            // Elements come back in document order, which the tests rely on when they index
            // records by position.
            return XDocument.Load(recordPath).Root.Elements("project").ToArray();
        }

        [Fact]
        public void ReadsSystemConfig()
        {
            // Plain concatenation only yields a file inside the config folder if GetConfigPath
            // ends with a separator.
            string configFile = SysAppPath.GetConfigPath() + SysAppPath.SystemConfigName;
            Directory.CreateDirectory(SysAppPath.GetConfigPath());
            // Two connection strings share the name db, and the expected value is the second,
            // non-empty one, so a lookup that returns the first match's empty value fails.
            File.WriteAllText(configFile,
                "<configuration><AppSettings><add Key=\"Theme\" Value=\"Blue\"/></AppSettings>" +
                "<ConnectionStrings><add Name=\"db\" ConnectionString=\"\"/><add Name=\"db\" ConnectionString=\"Data Source=x\"/></ConnectionStrings>" +
                "<CustomConfig><JCDataImport Mode=\"full\"><Layer Name=\"DLTB\"/></JCDataImport></CustomConfig></configuration>");

            Assert.Equal("Blue", SysConfigsOprator.GetAppsetingValueByKey("Theme"));
            // Missing keys and names yield empty strings, while an unknown element name, including
            // a whitespace one, yields null.
            Assert.Equal("", SysConfigsOprator.GetAppsetingValueByKey("Missing"));
            Assert.Equal("Data Source=x", SysConfigsOprator.GetDBConnectionByName("db"));
            Assert.Equal("", SysConfigsOprator.GetDBConnectionByName("other"));
            Assert.Equal("DLTB", SysConfigsOprator.GetxElementByConfig("Layer").Attribute("Name").Value);
            Assert.Null(SysConfigsOprator.GetxElementByConfig(" "));
            Assert.Equal("full", SysConfigsOprator.GetConfigXML_DataLoad().Attributes["Mode"].Value);

            // With the file gone, the string lookups fall back to empty, but GetConfigXML_DataLoad
            // lets FileNotFoundException through.
            File.Delete(configFile);
            Assert.Equal("", SysConfigsOprator.GetAppsetingValueByKey("Theme"));
            Assert.Equal("", SysConfigsOprator.GetDBConnectionByName("db"));
            Assert.Throws<FileNotFoundException>(() => SysConfigsOprator.GetConfigXML_DataLoad());
        }

        [Fact]
        public void ListsRecentProjectsNewestFirst()
        {
            // The entries are out of time order (b latest, then c, then a), so the list must be
            // sorted newest first rather than kept in file order.
            WriteRecord("<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2024-3-5 10:0:0\"/>",
                        "<project ProjectPath=\"/data/b.prj\" LastOpenTime=\"2024-3-5 12:0:0\"/>",
                        "<project ProjectPath=\"/data/c.prj\" LastOpenTime=\"2024-3-5 11:0:0\"/>");

            // Each row holds the file name, the full path and the stored time string, in that
            // column order.
            string[,] list = oprator.GetRecentOpenProjectRecordList();

            Assert.Equal(new[] { "b.prj", "/data/b.prj", "2024-3-5 12:0:0" }, new[] { list[0, 0], list[0, 1], list[0, 2] });
            Assert.Equal(new[] { "/data/c.prj", "/data/a.prj" }, new[] { list[1, 1], list[2, 1] });

            // An empty root and a missing record file both give null rather than an empty array.
            WriteRecord();
            Assert.Null(oprator.GetRecentOpenProjectRecordList());
            File.Delete(recordPath);
            Assert.Null(oprator.GetRecentOpenProjectRecordList());
        }

        [Fact]
        public void ComparesTwoTimes()
        {
            // TwoDateTimeCompare gives 1 when the first time is later, 2 when it is earlier, 3
            // when both parse to the same moment despite different padding, and 0 when either
            // string fails to parse.
            Assert.Equal(1, oprator.TwoDateTimeCompare("2024-3-5 12:0:0", "2024-3-5 9:0:0"));
            Assert.Equal(2, oprator.TwoDateTimeCompare("2024-3-5 9:0:0", "2024-3-5 12:0:0"));
            Assert.Equal(3, oprator.TwoDateTimeCompare("2024-3-5 9:0:0", "2024-03-05 09:00:00"));
            Assert.Equal(0, oprator.TwoDateTimeCompare("yesterday", "2024-3-5 9:0:0"));
            Assert.Equal("a.prj", oprator.ToGetProjectNameByPath("/data/a.prj"));
        }

        [Fact]
        public void KeepsAProjectRecord()
        {
            // a.prj appears twice with different IDs around b.prj, so an update must reach every
            // matching entry and leave the others alone.
            WriteRecord("<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2020-1-1 0:0:0\" ProjectUniqueID=\"ida\"/>",
                        "<project ProjectPath=\"/data/b.prj\" LastOpenTime=\"2020-1-1 0:0:0\" ProjectUniqueID=\"idb\"/>",
                        "<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2020-1-1 0:0:0\" ProjectUniqueID=\"ida2\"/>");

            Assert.True(oprator.JudgeRecentOpenProjectRecordXmlMsgIsExist(recordPath, "/data/a.prj"));
            Assert.False(oprator.JudgeRecentOpenProjectRecordXmlMsgIsExist(recordPath, "/other/a.prj"));
            Assert.Equal("idb", oprator.GetProjectUniqueIDInRecentOpenProjectRecordXmlMsg(recordPath, "/data/b.prj"));
            // An unknown path gives an empty string rather than null.
            Assert.Equal("", oprator.GetProjectUniqueIDInRecentOpenProjectRecordXmlMsg(recordPath, "/data/c.prj"));

            oprator.UpdateProjectFileOpenTime(recordPath, "/data/a.prj");
            XElement[] records = ReadRecord();
            // Both a.prj entries, at index 0 and 2, must now hold a time from the last minute,
            // while b.prj at index 1 keeps its old value.
            foreach (int i in new[] { 0, 2 })
            {
                Assert.InRange(DateTime.Parse(records[i].Attribute("LastOpenTime").Value), DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
            Assert.Equal("2020-1-1 0:0:0", records[1].Attribute("LastOpenTime").Value);

            // Removing b.prj leaves both a.prj entries in their original order.
            Assert.True(oprator.DeleteProjectFileOpenTime(recordPath, "/data/b.prj"));
            Assert.Equal(new[] { "ida", "ida2" }, ReadRecord().Select(r => r.Attribute("ProjectUniqueID").Value));
        }

        [Fact]
        public void DeletesEveryMatchingRecord()
        {
            // Three a.prj entries, two of them adjacent, check that every match is removed,
            // including the one that directly follows a removed entry.
            WriteRecord("<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2020-1-1 0:0:0\"/>",
                        "<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2020-1-1 0:0:0\"/>",
                        "<project ProjectPath=\"/data/b.prj\" LastOpenTime=\"2020-1-1 0:0:0\"/>",
                        "<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2020-1-1 0:0:0\"/>");

            Assert.True(oprator.DeleteProjectFileOpenTime(recordPath, "/data/a.prj"));

            Assert.Equal(new[] { "/data/b.prj" }, ReadRecord().Select(r => r.Attribute("ProjectPath").Value));
        }

        [Fact]
        public void GivesProjectIDsAndReportFolders()
        {
            string reports = AppDomain.CurrentDomain.BaseDirectory + "TempalateReports";
            // The reports folder is removed first, so the existence checks reflect only this run.
            if (Directory.Exists(reports)) Directory.Delete(reports, true);
            // a has no ID attribute, b has an empty one and c already has one, covering each case
            // the replenishing step must tell apart.
            WriteRecord("<project ProjectPath=\"/data/a.prj\" LastOpenTime=\"2020-1-1 0:0:0\"/>",
                        "<project ProjectPath=\"/data/b.prj\" LastOpenTime=\"2020-1-1 0:0:0\" ProjectUniqueID=\"\"/>",
                        "<project ProjectPath=\"/data/c.prj\" LastOpenTime=\"2020-1-1 0:0:0\" ProjectUniqueID=\"keepc\"/>");

            // Entries with a missing or empty ID get a new, non-blank, distinct ID plus an <id>BG
            // folder under one statistics table and an <id>ZK folder under the other; c keeps its
            // ID and gets no folders from this call.
            oprator.ReplenishProjectUniqueIDAndCreateBGZKReportShowFile(recordPath);

            string[] ids = ReadRecord().Select(r => r.Attribute("ProjectUniqueID").Value).ToArray();
            Assert.Equal("keepc", ids[2]);
            foreach (string id in ids.Take(2))
            {
                Assert.False(string.IsNullOrWhiteSpace(id));
                Assert.True(Directory.Exists(ReportFolder("统一时点更新统计表", id + "BG")));
                Assert.True(Directory.Exists(ReportFolder("整库统计表", id + "ZK")));
            }
            Assert.NotEqual(ids[0], ids[1]);
            Assert.False(Directory.Exists(ReportFolder("统一时点更新统计表", "keepcBG")));

            // This call builds the folders from each entry's existing ID, so keepc now gets its BG
            // and ZK folders too.
            oprator.ReplenishBGZKReportShowFileByProjectUniqueID(recordPath);
            Assert.True(Directory.Exists(ReportFolder("统一时点更新统计表", "keepcBG")));
            Assert.True(Directory.Exists(ReportFolder("整库统计表", "keepcZK")));
        }

        [Fact]
        public void ListsRecordedProjectsWhoseFileIsGone()
        {
            string existing = Path.GetTempFileName();
            // The record mixes an existing temp file, a path that is gone and an element with no
            // ProjectPath; only the gone path is expected, so an element without the attribute is
            // skipped rather than reported.
            WriteRecord("<project ProjectPath=\"" + existing + "\"/>", "<project ProjectPath=\"/gone/a.prj\"/>", "<project/>");

            Assert.Equal(new[] { "/gone/a.prj" }, oprator.GetExcludeInvalidRecentOpenProjectRecordXmlMsg(recordPath));
            // A record file that does not exist gives null rather than an empty array.
            Assert.Null(oprator.GetExcludeInvalidRecentOpenProjectRecordXmlMsg(recordPath + ".missing"));
            File.Delete(existing);
        }

        [Fact]
        public void EmptiesAFolderAndKeepsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "b");

            // The files and the subfolder are removed but the folder itself stays, and the call
            // returns true; a null path gives false instead of throwing.
            Assert.True(oprator.DeleteTheDir(folder));

            Assert.True(Directory.Exists(folder));
            Assert.Empty(Directory.GetFileSystemEntries(folder));
            Assert.False(oprator.DeleteTheDir(null));
            Directory.Delete(folder);
        }
    }
}
