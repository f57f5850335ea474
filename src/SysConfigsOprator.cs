/*
 * Reads settings from the application's XML configuration file and maintains a separate XML record
 * of recently opened projects. The static members load the configuration file afresh on each call
 * and pick values out of AppSettings, ConnectionStrings or a named element. The instance members
 * treat each child of the record file's root as one project with ProjectPath, LastOpenTime and
 * ProjectUniqueID attributes. They match a project by exact ProjectPath together with its file
 * name from ToGetProjectNameByPath, then read, retime, remove or list those entries. Unique IDs
 * also name report folders under the application base directory. Most failures are logged and
 * turned into null, empty, false or no change.
 */
using TALDAVEL.Framework.Utils.ExtensionMethod;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace TALDAVEL.Framework.Utils
{
    /// <summary>
    /// Static members read the application configuration file. Instance members work on a
    /// recent-project record file whose path the caller passes in; GetRecentOpenProjectRecordList
    /// is the exception and asks SysAppPath for the path. No instance state is kept between calls,
    /// so one instance can serve any number of calls.
    /// </summary>
    public class SysConfigsOprator
    {
        /// <summary>
        /// 从AppSettings中获取指定key的值
        /// </summary>
        public static string GetAppsetingValueByKey(string key)
        {
            try
            {
                XmlDocument SerXmlDoc = new XmlDocument();
                // The configuration directory and file name are joined by plain concatenation,
                // with no separator added between them.
                string xmlPath = SysAppPath.GetConfigPath() + SysAppPath.SystemConfigName;
                SerXmlDoc.Load(xmlPath);
                // SelectSingleNode gives null when the path is absent; the next line then throws
                // and the catch returns an empty string. The path is case-sensitive, so the
                // element must be spelled AppSettings.
                XmlNode apsNode = SerXmlDoc.SelectSingleNode("configuration/AppSettings");
                if (apsNode.ChildNodes != null && apsNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode item in apsNode.ChildNodes)
                    {
                        // The first child whose Key matches wins; later duplicates are never read.
                        // Comparison is ordinal and case-sensitive. Comments and children without
                        // a Key are passed over.
                        if (item.Attributes?["Key"]?.Value == key)
                        {
                            // A matching child without a Value attribute throws here, which also
                            // ends in an empty string rather than moving on to a later child.
                            return item.Attributes["Value"].Value;
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Unlike the rest of the class, this failure goes to the console rather than to
                // LogAPI.
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 从配置文件中获取指定名称的节点
        /// </summary>
        public static XElement GetxElementByConfig(string elementName)
        {
            // This method has no catch, so a missing or malformed configuration file throws to the
            // caller. That holds even when elementName is blank, because the name is checked only
            // after loading.
            XDocument xdoc = XDocument.Load(SysAppPath.GetConfigPath() + SysAppPath.SystemConfigName);
            if (xdoc == null || string.IsNullOrWhiteSpace(elementName)) return null;
            // Descendants searches at any depth under the configuration root, and FirstOrDefault
            // returns the first match in document order, or null. A root with another name makes
            // Element return null, and the call then throws.
            return xdoc.Element("configuration").Descendants(elementName).FirstOrDefault();
        }

        /// <summary>
        /// 获取最近打开的工程记录
        /// </summary>
        public string[,] GetRecentOpenProjectRecordList()
        {
            // The record file path comes from SysAppPath here rather than from a parameter, as the
            // other record methods take it.
            string sRecentOpenProjectRecordConfigPath = SysAppPath.GetRecentOpenProjectRecordConfigPath();
            XmlDocument xDoc = new XmlDocument();
            XmlElement xRoot = null;
            XmlNodeList nCldList = null;


            try
            {
                if (string.IsNullOrWhiteSpace(sRecentOpenProjectRecordConfigPath))
                {
                    return null;
                }
                if (!System.IO.File.Exists(sRecentOpenProjectRecordConfigPath))
                {
                    return null;
                }
                xDoc.Load(sRecentOpenProjectRecordConfigPath);
                xRoot = xDoc.DocumentElement;
                if (xRoot == null)
                {
                    return null;
                }
                // Only direct children of the root are read as records; deeper nodes are ignored.
                if (xRoot.ChildNodes != null && xRoot.ChildNodes.Count > 0)
                {
                    nCldList = xRoot.ChildNodes;
                }
                // A blank path, a missing file and an empty root all give null, the same value as
                // a failure.
                if (nCldList == null || nCldList.Count <= 0)
                {
                    return null;
                }
                // The array has one row per root child and three columns: file name, full path and
                // LastOpenTime text. Every child must be an element with ProjectPath and
                // LastOpenTime. A comment node has null Attributes and a missing attribute gives
                // null, so either throws and the whole method returns null.
                string[,] ResultList = new string[nCldList.Count, 3];
                XmlNode oneChildNode = null;
                for (int i = 0; i < nCldList.Count; i++)
                {
                    oneChildNode = nCldList[i];
                    ResultList[i, 0] = ToGetProjectNameByPath(oneChildNode.Attributes["ProjectPath"].Value); //工程名称
                    ResultList[i, 1] = oneChildNode.Attributes["ProjectPath"].Value;  //工程所在地址 包含后缀名
                    ResultList[i, 2] = oneChildNode.Attributes["LastOpenTime"].Value; //最近打开时间
                }
                //以下进行排序操作
                string tempSTR = "";
                string tempSTR2 = "";
                string tempSTR3 = "";
                // Length counts every cell, so dividing by the three columns gives the row count
                // again.
                int iRow = ResultList.Length / 3;
                // Bubble sort on the time column: rows j and j+1 swap only when TwoDateTimeCompare
                // returns 2, meaning row j is earlier. With times T1 earlier than T2 in that
                // order, the pair swaps and T2 comes first, so the list ends newest first. Equal
                // times return 3 and unparsable ones 0, so those pairs never swap and keep their
                // file order.
                for (int i = 0; i < (iRow - 1); i++)
                {
                    for (int j = 0; j < (iRow - 1 - i); j++)
                    {
                        if (TwoDateTimeCompare(ResultList[j, 2], ResultList[j + 1, 2]) == 2)
                        {
                            //工程名称交换
                            tempSTR = ResultList[j + 1, 0];
                            // All three columns move together, so each row's name, path and time
                            // stay aligned.
                            ResultList[j + 1, 0] = ResultList[j, 0];
                            ResultList[j, 0] = tempSTR;

                            //工程所在地址交换
                            tempSTR2 = ResultList[j + 1, 1];
                            ResultList[j + 1, 1] = ResultList[j, 1];
                            ResultList[j, 1] = tempSTR2;


                            //最近打开时间交换
                            tempSTR3 = ResultList[j + 1, 2];
                            ResultList[j + 1, 2] = ResultList[j, 2];
                            ResultList[j, 2] = tempSTR3;
                        }
                    }
                }
                return ResultList;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("获取最近打开的工程记录时异常：" + ex);
                return null;
            }
            finally
            {
                // The finally block only clears local variables; the returned array is not
                // affected.
                if (!string.IsNullOrWhiteSpace(sRecentOpenProjectRecordConfigPath))
                {
                    sRecentOpenProjectRecordConfigPath = "";
                }
                if (xDoc != null)
                {
                    xDoc = null;
                }
                if (xRoot != null)
                {
                    xRoot = null;
                }
                if (nCldList != null && nCldList.Count > 0)
                {
                    nCldList = null;
                }
            }
        }

        /// <summary>
        /// 比较两个时间的大小
        /// </summary>
        /// <param name="sTime1"></param>
        /// <param name="sTime2"></param>
        /// <returns>0 默认返回  1 time1晚  2 time1早  3 time1和time2等</returns>
        public int TwoDateTimeCompare(string sTime1, string sTime2)
        {
            try
            {
                // Both strings must pass the JudgeIsCouldConversionDateTime extension check before
                // DateTime.Parse is tried. If either fails the result is 0, which the sort treats
                // as no order.
                if (!sTime1.JudgeIsCouldConversionDateTime() || !sTime2.JudgeIsCouldConversionDateTime())
                {
                    return 0;
                }
                // Parse uses the current culture, so how a stored text such as the one
                // UpdateProjectFileOpenTime writes is read depends on the machine's settings.
                DateTime dtTime1 = DateTime.Parse(sTime1);
                DateTime dtTime2 = DateTime.Parse(sTime2);
                // The result is 1 when sTime1 is later, 2 when it is earlier and 3 when the two
                // are equal; the sort above relies on the value 2.
                if (DateTime.Compare(dtTime1, dtTime2) > 0)
                {
                    return 1;
                }
                else if (DateTime.Compare(dtTime1, dtTime2) < 0)
                {
                    return 2;
                }
                else
                {
                    return 3;
                }
            }
            catch (Exception ex)
            {
                // An exception also maps to 0, the same value as an unparsable time.
                LogAPI.Debug("比较两个时间的关系时 异常。原因:" + ex);
                return 0;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 判断最近的打开记录对应的XML消息中是否存在特定的工程
        /// </summary>
        /// <param name="sXmlPath">最近工程记录配置文件 全路径</param>
        /// <param name="sPrjPath">当前工程 全路径</param>
        /// <returns></returns>
        public bool JudgeRecentOpenProjectRecordXmlMsgIsExist(string sXmlPath, string sPrjPath)
        {
            string sPrjName = "";
            XmlDocument xml = new XmlDocument();
            XmlElement xRoot = null;
            XmlNodeList nodeLst = null;

            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath) || string.IsNullOrWhiteSpace(sPrjPath))
                {
                    return false;
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    return false;
                }

                // A path whose file name is blank, such as one ending in a directory separator, is
                // rejected here before the XML is loaded.
                sPrjName = this.ToGetProjectNameByPath(sPrjPath);
                if (string.IsNullOrWhiteSpace(sPrjName))
                {
                    return false;
                }

                xml.Load(sXmlPath);
                xRoot = xml.DocumentElement;
                if (xRoot == null)
                {
                    return false;
                }
                // A root with no children means no project can match, so false comes back without
                // looking further.
                if (xRoot.ChildNodes == null || xRoot.ChildNodes.Count <= 0)
                {
                    return false;
                }
                nodeLst = xRoot.ChildNodes;
                if (nodeLst == null || nodeLst.Count <= 0)
                {
                    return false;
                }
                bool bIsExist = false;
                foreach (XmlNode oneNode in nodeLst)
                {
                    // A record matches only when its ProjectPath equals sPrjPath exactly, using
                    // case-sensitive ordinal comparison, and its file name equals that of
                    // sPrjPath. A path that differs only in letter case or separator style counts
                    // as a different project. A child without ProjectPath throws, so the method
                    // returns false even if a later child would match.
                    if (oneNode.Attributes["ProjectPath"].Value == sPrjPath && this.ToGetProjectNameByPath(oneNode.Attributes["ProjectPath"].Value) == sPrjName)
                    {
                        bIsExist = true;
                        break;
                    }
                }
                return bIsExist;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("验证最近打开的工程记录时异常：" + ex);
                return false;
            }
            finally
            {
                if (xml != null)
                {
                    xml = null;
                }
                if (!string.IsNullOrWhiteSpace(sPrjName))
                {
                    sPrjName = "";
                }
                if (xRoot != null)
                {
                    xRoot = null;
                }
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    nodeLst = null;
                }
            }
        }

        /// <summary>
        /// 依据全路径 获取具体的 工程名称
        /// </summary>
        /// <returns>工程名称 包含后缀名</returns>
        public string ToGetProjectNameByPath(string sPath)
        {
            System.IO.FileInfo fPrjInfo = null;

            try
            {
                if (string.IsNullOrWhiteSpace(sPath))
                {
                    return "";
                }
                // FileInfo.Name is the last path segment with its extension, so a path ending in
                // demo.prj gives demo.prj; the file need not exist. Characters the constructor
                // rejects make it throw, and the catch returns an empty string.
                fPrjInfo = new System.IO.FileInfo(sPath);
                if (fPrjInfo == null)
                {
                    return "";
                }
                return fPrjInfo.Name;
            }
            catch (Exception ex)
            {
                // The empty name returned on failure is treated as an invalid project by the
                // record methods that take sPrjPath, and they stop there.
                LogAPI.Debug("依据工程所在目录获取工程名称异常：" + ex);
                return "";
            }
            finally
            {
                if (fPrjInfo != null)
                {
                    fPrjInfo = null;
                }
            }
        }

        /// <summary>
        /// 更新用户指定的工程的最近打开记录时间
        /// </summary>
        public void UpdateProjectFileOpenTime(string sXmlPath, string sPrjPath)
        {
            string sPrjName = "";
            XmlDocument xDoc = new XmlDocument();
            XmlElement xRoot = null;
            XmlNodeList nodeLst = null;
            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath) || string.IsNullOrWhiteSpace(sPrjPath))
                {
                    return;
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    return;
                }
                // The blank-name check uses the same rule as the other record methods, so a path
                // ending in a separator never updates anything.
                sPrjName = this.ToGetProjectNameByPath(sPrjPath);
                if (string.IsNullOrWhiteSpace(sPrjName))
                {
                    return;
                }
                xDoc.Load(sXmlPath);
                xRoot = xDoc.DocumentElement;
                if (xRoot == null)
                {
                    return;
                }
                if (xRoot.ChildNodes == null || xRoot.ChildNodes.Count <= 0)
                {
                    return;
                }
                nodeLst = xRoot.ChildNodes;
                if (nodeLst == null || nodeLst.Count <= 0)
                {
                    return;
                }
                // Every matching record is updated, not just the first, so duplicates all get the
                // same time, read once from the clock.
                DateTime now = DateTime.Now;
                foreach (XmlNode oneNode in nodeLst)
                {
                    if (oneNode.Attributes["ProjectPath"].Value == sPrjPath && this.ToGetProjectNameByPath(oneNode.Attributes["ProjectPath"].Value) == sPrjName)
                    {
                        // The fields are joined without zero padding in year-month-day
                        // hour:minute:second order. So hour 9, minute 5 and second 3 are written
                        // as 9:5:3, and month 3 as 3 rather than 03. A matching record without a
                        // LastOpenTime attribute throws here, and the file is then not saved.
                        oneNode.Attributes["LastOpenTime"].Value = now.Year.ToString() + "-" + now.Month.ToString() + "-" + now.Day.ToString() + " " + now.Hour.ToString() + ":" + now.Minute.ToString() + ":" + now.Second.ToString();
                    }
                    else
                    {
                        continue;
                    }
                }
                // The file is saved even when no record matched, so it is rewritten in any case;
                // an exception before this line leaves it untouched.
                xDoc.Save(sXmlPath);
                return;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("更新最近打开的工程记录时间时异常：" + ex);
                return;
            }
            finally
            {
                if (xDoc != null)
                {
                    xDoc = null;
                }
                if (xRoot != null)
                {
                    xRoot = null;
                }
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    nodeLst = null;
                }
                if (!string.IsNullOrWhiteSpace(sXmlPath))
                {
                    sXmlPath = "";
                }
                if (!string.IsNullOrWhiteSpace(sPrjPath))
                {
                    sPrjPath = "";
                }
                if (!string.IsNullOrWhiteSpace(sPrjName))
                {
                    sPrjName = "";
                }
            }
        }

        /// <summary>
        /// 兼容补全老版本的 项目唯一标识码 
        /// 变更/整库报表展示文件夹
        /// </summary>
        /// <param name="sXmlPath"></param>
        public void ReplenishProjectUniqueIDAndCreateBGZKReportShowFile(string sXmlPath)
        {
            XmlElement xIndex = null;

            string sID = "";
            // Both report roots are built by plain concatenation onto the base directory; the
            // folder names below them are the project ID plus BG or ZK.
            string sScrollSTrDir = System.AppDomain.CurrentDomain.BaseDirectory + "TempalateReports\\统一时点更新统计表\\展示导出\\";
            string sDownloadSTrDir = System.AppDomain.CurrentDomain.BaseDirectory + "TempalateReports\\整库统计表\\展示导出\\";

            string sStrFolderBG = "";
            string sStrFolderZK = "";

            string sPrjID = "";
            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath))
                {
                    LogAPI.Debug("兼容补全老版本的 项目唯一标识码 并补全变更/整库报表展示文件夹 失败:  配置文件获取失败;");
                    return;
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    LogAPI.Debug("兼容补全老版本的 项目唯一标识码 并补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }

                // A malformed file throws here; the catch at the end logs it and nothing is
                // written.
                XDocument xDoc = XDocument.Load(sXmlPath);

                if (xDoc == null)
                {
                    LogAPI.Debug("兼容补全老版本的 项目唯一标识码 并补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }

                // The root element must be named projectmessage and each record must be an element
                // named project; other children are ignored.
                XElement xFoundList = xDoc.Element("projectmessage");

                if (xFoundList == null)
                {
                    LogAPI.Debug("兼容补全老版本的 项目唯一标识码 并补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }
                IEnumerable<XElement> xChildNode = xFoundList.Elements("project");

                if (xChildNode == null)
                {
                    LogAPI.Debug("兼容补全老版本的 项目唯一标识码 并补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }

                foreach (var oneItem in xChildNode)
                {
                    // The XmlElement copy is only read. The new ID is set on oneItem, the XElement
                    // inside xDoc, because that is the one that gets saved.
                    xIndex = XElementToXmlElement(oneItem);
                    if (xIndex == null) continue;

                    // Records with a present, non-blank ProjectUniqueID are skipped. A missing
                    // attribute and a blank one both go through the same steps: new ID, write it,
                    // prepare both folders.
                    if (xIndex.HasAttribute("ProjectUniqueID"))
                    {
                        sPrjID = xIndex.GetAttribute("ProjectUniqueID");
                        if (string.IsNullOrWhiteSpace(sPrjID))
                        {
                            sID = "";
                            sID = System.Guid.NewGuid().ToString("N");
                            // The ID is a 32-character hex GUID followed by the unpadded hour,
                            // minute and second. At 9:05:03 the suffix is 953, and the total
                            // length varies from 35 to 38 characters.
                            sID = sID + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                            oneItem.SetAttributeValue("ProjectUniqueID", sID);

                            sStrFolderBG = sScrollSTrDir;
                            sStrFolderBG = sStrFolderBG + sID + "BG";
                            if (!System.IO.Directory.Exists(sStrFolderBG))
                            {
                                System.IO.Directory.CreateDirectory(sStrFolderBG);
                            }
                            else
                            {
                                // If a folder for the new ID already exists, DeleteTheDir empties
                                // it but keeps the folder itself, so the record starts with empty
                                // BG and ZK folders.
                                this.DeleteTheDir(sStrFolderBG);
                            }

                            sStrFolderZK = sDownloadSTrDir;
                            sStrFolderZK = sStrFolderZK + sID + "ZK";
                            if (!System.IO.Directory.Exists(sStrFolderZK))
                            {
                                System.IO.Directory.CreateDirectory(sStrFolderZK);
                            }
                            else
                            {
                                this.DeleteTheDir(sStrFolderZK);
                            }
                        }

                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        sID = "";
                        sID = System.Guid.NewGuid().ToString("N");
                        sID = sID + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        oneItem.SetAttributeValue("ProjectUniqueID", sID);

                        sStrFolderBG = sScrollSTrDir;
                        sStrFolderBG = sStrFolderBG + sID + "BG";
                        if (!System.IO.Directory.Exists(sStrFolderBG))
                        {
                            System.IO.Directory.CreateDirectory(sStrFolderBG);
                        }
                        else
                        {
                            this.DeleteTheDir(sStrFolderBG);
                        }

                        sStrFolderZK = sDownloadSTrDir;
                        sStrFolderZK = sStrFolderZK + sID + "ZK";
                        if (!System.IO.Directory.Exists(sStrFolderZK))
                        {
                            System.IO.Directory.CreateDirectory(sStrFolderZK);
                        }
                        else
                        {
                            this.DeleteTheDir(sStrFolderZK);
                        }
                    }
                }

                // The document is saved once, after the loop. An exception partway through is
                // logged and skips the save, so IDs set in memory are lost while folders already
                // created stay on disk.
                xDoc.Save(sXmlPath);
            }
            catch (Exception ex)
            {
                LogAPI.Debug("兼容补全老版本的项目唯一标识码并补全变更/整库报表展示文件夹 期间失败,异常原因: " + ex + " ; ");
            }
        }

        /// <summary>
        /// 依据项目唯一标识码补全 
        /// 变更/整库报表展示文件夹
        /// </summary>
        public void ReplenishBGZKReportShowFileByProjectUniqueID(string sXmlPath)
        {
            XmlElement xIndex = null;

            int iErroCount = 0;
            string sPrjPath = "";
            string sPrjUniqueID = "";
            string sScrollSTrDir = System.AppDomain.CurrentDomain.BaseDirectory + "TempalateReports\\统一时点更新统计表\\展示导出\\";
            string sDownloadSTrDir = System.AppDomain.CurrentDomain.BaseDirectory + "TempalateReports\\整库统计表\\展示导出\\";
            string sStrFolderBG = "";
            string sStrFolderZK = "";

            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath))
                {
                    LogAPI.Debug("依据项目唯一标识码补全变更/整库报表展示文件夹 失败:  配置文件获取失败;");
                    return;
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    LogAPI.Debug("依据项目唯一标识码补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }

                XDocument xDoc = XDocument.Load(sXmlPath);

                if (xDoc == null)
                {
                    LogAPI.Debug("依据项目唯一标识码补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }

                XElement xFoundList = xDoc.Element("projectmessage");

                if (xFoundList == null)
                {
                    LogAPI.Debug("依据项目唯一标识码补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }
                IEnumerable<XElement> xChildNode = xFoundList.Elements("project");

                if (xChildNode == null)
                {
                    LogAPI.Debug("依据项目唯一标识码补全变更/整库报表展示文件夹 失败:  配置文件 获取失败;");
                    return;
                }

                // Unlike the method above, this one never writes the XML and never empties an
                // existing folder. It only creates missing BG and ZK folders for records that
                // already have an ID.
                foreach (var oneItem in xChildNode)
                {
                    xIndex = XElementToXmlElement(oneItem);
                    if (xIndex == null) continue;

                    sPrjPath = xIndex.GetAttribute("ProjectPath");
                    // GetAttribute returns an empty string when the attribute is absent, so a
                    // missing and a blank ProjectPath are both counted in iErroCount and reported
                    // once after the loop.
                    if (string.IsNullOrWhiteSpace(sPrjPath))
                    {
                        iErroCount++;
                        continue;
                    }


                    // The path is checked first, so a record missing both attributes is counted
                    // rather than logged as lacking an ID.
                    if (!xIndex.HasAttribute("ProjectUniqueID"))
                    {
                        LogAPI.Debug("                                                                  ");
                        LogAPI.Debug("发现没有标识码的工程配置 记录,工程所在地址: " + sPrjPath + " ; \n ");
                        LogAPI.Debug("                                                                  ");
                        continue;
                    }

                    sPrjUniqueID = xIndex.GetAttribute("ProjectUniqueID");

                    if (string.IsNullOrWhiteSpace(sPrjUniqueID))
                    {
                        LogAPI.Debug("                                                                  ");
                        LogAPI.Debug("发现存在没有标识码的工程配置 记录,工程所在地址: " + sPrjPath + " ; \n ");
                        LogAPI.Debug("                                                                  ");
                        continue;
                    }



                    // Folder names are the stored ID plus BG or ZK, the same scheme
                    // ReplenishProjectUniqueIDAndCreateBGZKReportShowFile uses, so an ID assigned
                    // there maps to the same folders here.
                    sStrFolderBG = sScrollSTrDir;
                    sStrFolderBG = sStrFolderBG + sPrjUniqueID + "BG";
                    if (!System.IO.Directory.Exists(sStrFolderBG))
                    {
                        System.IO.Directory.CreateDirectory(sStrFolderBG);
                    }

                    sStrFolderZK = sDownloadSTrDir;
                    sStrFolderZK = sStrFolderZK + sPrjUniqueID + "ZK";
                    if (!System.IO.Directory.Exists(sStrFolderZK))
                    {
                        System.IO.Directory.CreateDirectory(sStrFolderZK);
                    }
                }

                // The count covers only records without a path; records without an ID were logged
                // one by one above.
                if (iErroCount > 0)
                {
                    LogAPI.Debug("                                                                  ");
                    LogAPI.Debug("发现存在 " + iErroCount.ToString() + " 条没有工程所在地址的记录 ; \n ");
                    LogAPI.Debug("                                                                  ");
                    LogAPI.Debug("                                                                  ");
                }
            }
            catch (Exception ex)
            {
                LogAPI.Debug("依据项目唯一标识码补全变更/整库报表展示文件夹 期间失败,异常原因: " + ex + " ; ");
            }
        }

        /// <summary>
        /// 排除无效的 最近打开项目记录XML信息 
        /// </summary>
        public List<string> GetExcludeInvalidRecentOpenProjectRecordXmlMsg(string sXmlPath)
        {
            XmlElement xIndex = null;

            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath))
                {
                    LogAPI.Debug("排除无效的 最近打开项目记录XML信息 失败:  配置文件获取失败;");
                    return null;
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    LogAPI.Debug("排除无效的 最近打开项目记录XML信息 失败:  配置文件 获取失败;");
                    return null;
                }

                XDocument xDoc = XDocument.Load(sXmlPath);

                if (xDoc == null)
                {
                    LogAPI.Debug("排除无效的 最近打开项目记录XML信息 失败:  配置文件 获取失败;");
                    return null;
                }

                XElement xFoundList = xDoc.Element("projectmessage");

                if (xFoundList == null)
                {
                    LogAPI.Debug("排除无效的 最近打开项目记录XML信息 失败:  配置文件 获取失败;");
                    return null;
                }
                IEnumerable<XElement> xChildNode = xFoundList.Elements("project");

                if (xChildNode == null)
                {
                    LogAPI.Debug("排除无效的 最近打开项目记录XML信息 失败:  配置文件 获取失败;");
                    return null;
                }

                string sPrjPath = "";
                // Result collects the ProjectPath values whose files do not exist on disk; paths
                // to existing files are skipped. Duplicates are kept, a record where every path is
                // valid gives an empty list, and load failures give null.
                List<string> Result = new List<string>();

                foreach (var oneItem in xChildNode)
                {
                    xIndex = XElementToXmlElement(oneItem);
                    if (xIndex == null) continue;

                    // This test and the blank check below skip records with no usable path, so
                    // such records never appear in the result.
                    if (!xIndex.HasAttribute("ProjectPath"))
                    {
                        continue;
                    }


                    sPrjPath = xIndex.GetAttribute("ProjectPath");
                    if (string.IsNullOrWhiteSpace(sPrjPath))
                    {
                        continue;
                    }


                    // File.Exists also returns false when the path cannot be checked, for example
                    // without permission, so such paths are listed as well.
                    if (System.IO.File.Exists(sPrjPath)) continue;

                    Result.Add(sPrjPath);
                }

                return Result;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("排除无效的 最近打开项目记录XML信息 期间失败,异常原因: " + ex + " ; ");
                return null;
            }
        }

        /// <summary>
        /// XElement 转 XmlElement 
        /// </summary>
        public XmlElement XElementToXmlElement(XElement xElement)
        {
            if (xElement == null) return null;

            XmlElement xmlElement = null;

            System.Xml.XmlReader xmlReader = null;

            try
            {
                xmlReader = xElement.CreateReader();
                XmlDocument xmlDoc = new XmlDocument();

                // ReadNode builds new nodes owned by a fresh XmlDocument and not added to it, so
                // the result is a detached copy, and edits to it never reach the XElement. It
                // gives null if the node read is not an element, and an exception is logged and
                // also gives null.
                xmlElement = xmlDoc.ReadNode(xElement.CreateReader()) as XmlElement;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("XElement 转成 XmlElement 时失败,异常原因:" + ex + " ; ");
            }
            finally
            {
                if (xmlReader != null) xmlReader.Close();
            }

            return xmlElement;
        }




        /// <summary>
        /// 清空文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public bool DeleteTheDir(string strPath)
        {
            try
            {
                // A null path throws at Trim; the catch logs it and returns false.
                strPath = strPath.Trim();

                // A folder that does not exist counts as success. Files directly in the folder are
                // deleted first, then each subfolder with everything in it; the folder itself is
                // kept. A failure stops the loop partway, so some entries may already be gone when
                // false is returned.
                if (System.IO.Directory.Exists(strPath))
                {
                    string[] strDirs = System.IO.Directory.GetDirectories(strPath);
                    string[] strFiles = System.IO.Directory.GetFiles(strPath);

                    foreach (string strFile in strFiles)
                    {
                        System.IO.File.Delete(strFile);
                    }

                    foreach (string strdir in strDirs)
                    {
                        System.IO.Directory.Delete(strdir, true);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("清空文件目录(" + strPath + ") 时失败，异常原因: " + ex + " ; ");
                return false;
            }
        }



        /// <summary>
        /// 删除用户指定的工程的最近打开记录
        /// </summary>
        public bool DeleteProjectFileOpenTime(string sXmlPath, string sPrjPath)
        {
            string sPrjName = "";
            XmlDocument xDoc = new XmlDocument();
            XmlElement xRoot = null;
            XmlNodeList nodeLst = null;
            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath) || string.IsNullOrWhiteSpace(sPrjPath))
                {
                    return false;
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    return false;
                }
                // Matching follows the same exact-path and file-name rule as
                // JudgeRecentOpenProjectRecordXmlMsgIsExist.
                sPrjName = this.ToGetProjectNameByPath(sPrjPath);
                if (string.IsNullOrWhiteSpace(sPrjName))
                {
                    return false;
                }
                xDoc.Load(sXmlPath);
                xRoot = xDoc.DocumentElement;
                if (xRoot == null)
                {
                    return false;
                }
                if (xRoot.ChildNodes == null || xRoot.ChildNodes.Count <= 0)
                {
                    return false;
                }
                nodeLst = xRoot.ChildNodes;
                if (nodeLst == null || nodeLst.Count <= 0)
                {
                    return false;
                }
                // The walk goes over a copy of the child list, so removing a match does not end it
                // and every matching record goes.
                foreach (XmlNode oneNode in nodeLst.Cast<XmlNode>().ToList())
                {
                    // A root child without ProjectPath throws before the save, so nothing is
                    // removed and false is returned.
                    if (oneNode.Attributes["ProjectPath"].Value == sPrjPath && this.ToGetProjectNameByPath(oneNode.Attributes["ProjectPath"].Value) == sPrjName)
                    {
                        xDoc.DocumentElement.RemoveChild(oneNode);
                    }
                    else
                    {
                        continue;
                    }
                }
                // A true result means the file was saved, not that a record was found; with no
                // match the file is rewritten with the same records.
                xDoc.Save(sXmlPath);
                return true;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("删除指定的最近打开工程信息时 异常：" + ex);
                return false;
            }
            finally
            {
                if (!string.IsNullOrWhiteSpace(sXmlPath))
                {
                    sXmlPath = "";
                }
                if (!string.IsNullOrWhiteSpace(sPrjPath))
                {
                    sPrjPath = "";
                }
                if (!string.IsNullOrWhiteSpace(sPrjName))
                {
                    sPrjName = "";
                }
                if (xDoc != null)
                {
                    xDoc = null;
                }
                if (xRoot != null)
                {
                    xRoot = null;
                }
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    nodeLst = null;
                }
            }
        }

        /// <summary>
        /// 在最近打开工程目录记录中获取某工程的唯一标识码
        /// </summary>
        public string GetProjectUniqueIDInRecentOpenProjectRecordXmlMsg(string sXmlPath, string sPrjPath)
        {
            string sPrjName = "";
            XmlDocument xml = new XmlDocument();
            XmlElement xRoot = null;
            XmlNodeList nodeLst = null;

            try
            {
                if (string.IsNullOrWhiteSpace(sXmlPath) || string.IsNullOrWhiteSpace(sPrjPath))
                {
                    return "";
                }
                if (!System.IO.File.Exists(sXmlPath))
                {
                    return "";
                }

                sPrjName = this.ToGetProjectNameByPath(sPrjPath);
                if (string.IsNullOrWhiteSpace(sPrjName))
                {
                    return "";
                }

                xml.Load(sXmlPath);
                xRoot = xml.DocumentElement;
                if (xRoot == null)
                {
                    return "";
                }
                if (xRoot.ChildNodes == null || xRoot.ChildNodes.Count <= 0)
                {
                    return "";
                }
                nodeLst = xRoot.ChildNodes;
                if (nodeLst == null || nodeLst.Count <= 0)
                {
                    return "";
                }
                string sUniqueID = "";
                foreach (XmlNode oneNode in nodeLst)
                {
                    // The first matching record wins. If it has no ProjectUniqueID attribute, the
                    // indexer gives null, the next line throws and the method returns an empty
                    // string, the same result as when nothing matches.
                    if (oneNode.Attributes["ProjectPath"].Value == sPrjPath && this.ToGetProjectNameByPath(oneNode.Attributes["ProjectPath"].Value) == sPrjName)
                    {
                        sUniqueID = oneNode.Attributes["ProjectUniqueID"].Value;
                        break;
                    }
                }
                return sUniqueID;
            }
            catch (Exception ex)
            {
                LogAPI.Debug("在最近打开工程目录记录中获取某工程的唯一标识码 时异常：" + ex + " ; ");
                return "";
            }
            finally
            {
                if (xml != null)
                {
                    xml = null;
                }
                if (!string.IsNullOrWhiteSpace(sPrjName))
                {
                    sPrjName = "";
                }
                if (xRoot != null)
                {
                    xRoot = null;
                }
                if (nodeLst != null && nodeLst.Count > 0)
                {
                    nodeLst = null;
                }
            }
        }

        /// <summary>
        /// 从ConnectionStrings中获取指定名称的连接字符串
        /// </summary>
        public static string GetDBConnectionByName(string pName)
        {
            try
            {
                XmlDocument SerXmlDoc = new XmlDocument();
                string xmlPath = SysAppPath.GetConfigPath() + SysAppPath.SystemConfigName;
                SerXmlDoc.Load(xmlPath);
                // A missing ConnectionStrings node makes the next line throw; the catch logs it
                // and the method returns an empty string.
                XmlNode apsNode = SerXmlDoc.SelectSingleNode("configuration/ConnectionStrings");
                if (apsNode.ChildNodes != null && apsNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode item in apsNode.ChildNodes)
                    {
                        // Every child before a match must have a Name attribute, or the lookup
                        // throws. A match with a blank ConnectionString does not end the search,
                        // so a later child with the same Name and a non-blank string is returned
                        // instead.
                        if (item.Attributes["Name"].Value == pName)
                        {
                            string sResult = item.Attributes["ConnectionString"].Value;
                            if (!string.IsNullOrWhiteSpace(sResult))
                            {
                                return sResult;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogAPI.Debug("从AppSettings中获取指定key的值 时失败，异常原因: " + ex + " ; ");
            }
            // This line is reached when nothing matched, when every match was blank, or after any
            // exception.
            return "";
        }

        /// <summary>
        /// 获取数据导入配置节点
        /// </summary>
        public static System.Xml.XmlNode GetConfigXML_DataLoad()
        {
            try
            {
                // The file is read again on every call; nothing is cached between calls.
                XmlDocument SerXmlDoc = new XmlDocument();
                string xmlPath = SysAppPath.GetConfigPath() + SysAppPath.SystemConfigName;
                SerXmlDoc.Load(xmlPath);
                // The result is null when the path is absent. The node belongs to a document
                // loaded for this call only, so changes to it are not written back to the file.
                XmlNode apsNode = SerXmlDoc.SelectSingleNode("configuration/CustomConfig/JCDataImport");
                return apsNode;
            }
            catch (Exception ex)
            {
                // Load and parse failures are not swallowed here; they reach the caller.
                throw ex;
            }
        }
    }
}
