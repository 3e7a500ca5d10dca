/*
 * Checks a remote notice service for new messages and reads a local driver update list, both
 * through XML files whose location depends on the Windows version. CheckNews reads the last-seen
 * TaskID from TaskNews.xml and posts a request with OpenReadWithHttp. It parses the returned
 * TaskEntity XML and, when the ID is newer and the notice targets this driver, appends a
 * NewsHistory record and saves the file. LoadServerDriverInfro refills the two public lists from
 * UpdateInfro.xml, so their contents are only current after it runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace G90Pro.Cmd
{
    /// <summary>
    /// 主要功能是管理Xml文件中《升级信息表》中数据项。
    /// </summary>
    public class UpdateServer
    {
        /// <summary>
        /// Filled by LoadServerDriverInfro with one entry per child of ArrayOfDriverEntity; it is
        /// cleared at the start of each call.
        /// </summary>
        public List<UpdateServerEntity> _liServerEntity = new List<UpdateServerEntity>();
        /// <summary>
        /// Holds exactly two values after a successful LoadServerDriverInfro: index 0 is the
        /// DriverName attribute and index 1 is the DriverVersion attribute of DriverLocalInfro.
        /// </summary>
        public List<string> _driverInfroList = new List<string>();
        public ArrayList mylist = new ArrayList();

        #region 是否使用默认的创建目录

        /// <summary>
        /// 当前系统版本是否大于VISTA或WIN7版本
        /// </summary>
        /// <returns></returns>
        public bool IsHighSystemVersion()
        {
            OperatingSystem OSInfo = System.Environment.OSVersion;
            int version = OSInfo.Version.Major;

            // Windows Vista and later report major version 6 or higher. On those systems the
            // callers keep their data files under the roaming AppData folder; on older systems
            // they use the application's base directory.
            if (version >= 6)
                return true;
            else
                return false;
        }

        #endregion

        #region 初始化(关于信息部分)

        /// <summary>
        /// 以Http方式上传字符串，返回接受字符串数据
        /// </summary>
        /// <param name="URL">连接地址</param>
        /// <param name="strPostdata">提交数据</param>
        /// <param name="strEncoding">编码方式</param>
        /// <returns></returns>
        public string OpenReadWithHttp(string URL, string strPostdata, string strEncoding)
        {
            // Every failure, including timeout, connection errors and a bad encoding name, is
            // turned into an empty string. CheckNews reads an empty string as "no news".
            try
            {
                // The request body is always encoded as UTF-8; strEncoding is used only to decode
                // the response.
                Encoding encoding = Encoding.UTF8;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                // HttpWebRequest.Timeout is in milliseconds, so 30 * 1000 gives 30 seconds.
                httpWebRequest.Timeout = 30 * 1000;
                httpWebRequest.Method = "post";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                byte[] requestBytes = encoding.GetBytes(strPostdata);
                // ContentLength must match the byte count written to the request stream, not the
                // character count of strPostdata.
                httpWebRequest.ContentLength = requestBytes.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding(strEncoding)))
                {
                    long length = httpWebResponse.ContentLength;
                    return sr.ReadToEnd();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 检测是否有通知信息
        /// 1.从服务器获得最新通知信息
        /// 2.从本地读取已存储的已读通知信息
        /// 3.将从服务器获得的数据和本地数据进行比对，如果TaskID大于本地的表示有新通知
        /// 4.如果有新通知则将最新的数据更新到UI上，否则不更新
        /// 5.更新本地的TaskNews.xml文件
        /// </summary>
        public TaskEntity CheckNews()
        {
            // On Vista and later, taskNewsPath points to the file under AppData, and images go to
            // an image subfolder beside it.
            string filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\NewG93SDriver\\UpdateFile";
            string imgFoler = string.Empty;
            string taskNewsPath = string.Empty;
            TaskEntity taskEntity = new TaskEntity();
            if (IsHighSystemVersion())
            {
                taskNewsPath = filepath + "\\TaskNews.xml";
                imgFoler = filepath + "\\image\\";
            }
            else
            {
                taskNewsPath = System.AppDomain.CurrentDomain.BaseDirectory + "DataFile\\UpdateFile\\TaskNews.xml";
                imgFoler = System.AppDomain.CurrentDomain.BaseDirectory + "image\\";
            }
            string msgID = string.Empty;
            #region 1获取本地已读的消息id
            XmlDocument doc = new XmlDocument();
            // 加载XML文件
            doc.Load(taskNewsPath);
            XmlNode node = doc.SelectSingleNode("//NewsTaskList");
            // The loop overwrites msgID each time, so the TaskID of the last child wins. If
            // NewsTaskList has no children, msgID stays empty and the int.Parse in the comparison
            // below throws.
            foreach (XmlNode item in node.ChildNodes)
            {
                msgID = item.Attributes["TaskID"].Value; //读取任务id
            }
            #endregion

            #region 2网络请求最新消息
            // The same local file supplies the service address, so TaskNews.xml must contain an
            // HttpURLAddress element with a URL attribute.
            string url = doc.SelectSingleNode("//HttpURLAddress").Attributes["URL"].Value;
            string webString = string.Empty;
            try
            {
                webString = OpenReadWithHttp(url, "getNewTask,NewG93SDriver", "utf-8");
                // A reply that does not begin with "<TaskEntity" is not treated as a notice;
                // GetNews is set false and nothing local is changed.
                if (string.IsNullOrEmpty(webString) || !webString.StartsWith("<TaskEntity"))
                {
                    taskEntity.GetNews = false;
                    return taskEntity;
                }
            }
            catch (Exception)
            {
                throw;
            }
            #endregion

            #region 3读最新消息、处理
            doc = new XmlDocument();
            // With a null resolver, external DTDs and entities referenced in the server reply are
            // not fetched while loading.
            doc.XmlResolver = null;
            // 得到任务实体
            doc.LoadXml(webString);
            XmlNamespaceManager namespce = new XmlNamespaceManager(new XmlDocument().NameTable);
            // The elements of the reply live in this data-contract namespace, so each XPath below
            // needs the "v" prefix or SelectSingleNode returns null.
            namespce.AddNamespace("v", "http://schemas.datacontract.org/2004/07/CommonEntity");
            taskEntity.TaskID = int.Parse(doc.SelectSingleNode("//v:TaskID", namespce).InnerText);
            taskEntity.TackTitle = doc.SelectSingleNode("//v:title", namespce).InnerText;
            taskEntity.Contents = doc.SelectSingleNode("//v:content", namespce).InnerText;
            taskEntity.linkUrl = doc.SelectSingleNode("//v:linkUrl", namespce).InnerText;
            taskEntity.Base64Img = doc.SelectSingleNode("//v:Base64Img", namespce).InnerText;
            if (!string.IsNullOrEmpty(taskEntity.Base64Img))
            {
                byte[] bs = Convert.FromBase64String(taskEntity.Base64Img);
                // The MemoryStream is left open because System.Drawing requires an image's source
                // stream to stay open for the image's lifetime.
                MemoryStream ms = new MemoryStream(bs);
                taskEntity.img = System.Drawing.Image.FromStream(ms);
            }
            taskEntity.TaskType = doc.SelectSingleNode("//v:TaskType", namespce).InnerText;
            taskEntity.creatTime = doc.SelectSingleNode("//v:creatTime", namespce).InnerText;
            taskEntity.MactchDriver = doc.SelectSingleNode("//v:MactchDriver", namespce).InnerText;
            #endregion

            #region 比对id值，本地小与网络进行更新
            // 如何判定有新通知,先对比ID,如果ID小于服务器的，则更新本地存储
            if ((int.Parse(msgID) < taskEntity.TaskID) && (taskEntity.MactchDriver == "全部" || taskEntity.MactchDriver == "NewG93SDriver"))
            {
                // 4.如果有新通知则将最新的New消息添加到doc中
                doc = new XmlDocument();
                doc.Load(taskNewsPath);
                node = doc.SelectSingleNode("//NewsTaskList");
                foreach (XmlNode item in node.ChildNodes)
                {
                    // Every child of NewsTaskList gets the new ID. For example, local 5 and server
                    // 7 leaves all children at 7, so the next call with server ID 7 finds nothing
                    // new.
                    item.Attributes["TaskID"].Value = taskEntity.TaskID.ToString();
                }

                // One NewsHistory entry is appended per new message; the field variable is
                // reused to build each field element in turn.
                XmlElement NewsHistory = doc.CreateElement("NewsHistory");
                XmlElement field = doc.CreateElement("MessageID");
                field.InnerText = taskEntity.TaskID.ToString();
                NewsHistory.AppendChild(field);
                field = doc.CreateElement("MessageType");
                field.InnerText = taskEntity.TaskType;
                NewsHistory.AppendChild(field);
                field = doc.CreateElement("MessageTitle");
                field.InnerText = taskEntity.TackTitle;
                NewsHistory.AppendChild(field);
                field = doc.CreateElement("ReceviceTime");
                // DateTime.Now.ToString() uses the current culture's format, so the stored text
                // varies with regional settings.
                field.InnerText = DateTime.Now.ToString();
                NewsHistory.AppendChild(field);
                field = doc.CreateElement("MessageContent");
                field.InnerText = taskEntity.Contents;
                NewsHistory.AppendChild(field);
                field = doc.CreateElement("MessageUrl");
                field.InnerText = taskEntity.linkUrl;
                NewsHistory.AppendChild(field);
                field = doc.CreateElement("MessageBase64Img");
                if (taskEntity.img != null)
                {
                    if (!Directory.Exists(imgFoler))
                        Directory.CreateDirectory(imgFoler);
                    // Ticks gives the file a name based on the current time, so each saved notice
                    // image gets its own file.
                    string imgName = imgFoler + DateTime.Now.Ticks + ".png";
                    taskEntity.img.Save(imgName);
                    field.InnerText = imgName;
                }
                // When the notice has no image, the MessageBase64Img element is still appended but
                // left empty; otherwise it holds the saved file path, not Base64 data.
                NewsHistory.AppendChild(field);
                string xpath = "//NewsHistoryList";
                node = doc.SelectSingleNode(xpath);
                // 5.将本地的taskNews.xml更新
                node.AppendChild(NewsHistory);
                taskEntity.GetNews = true;
                // GetNews is set true only on this path, after the history record has been built
                // and the file is written back.
                doc.Save(taskNewsPath);
            }
            #endregion
            return taskEntity;
        }

        private string LoadServerDriverInfro()
        {

            _driverInfroList.Clear();
            _liServerEntity.Clear();
            string filepath;
            if (IsHighSystemVersion())
            {
                filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\G91SDriver\\UpdateFile\\UpdateInfro.xml";
            }
            else
                filepath = System.AppDomain.CurrentDomain.BaseDirectory + "UpdateFile\\UpdateInfro.xml";

            // When the file is missing, both lists stay empty after the Clear calls above.
            if (!File.Exists(filepath))
            {
                return "";
            }
            XmlDocument doc = new XmlDocument();
            // 加载XML文件
            doc.Load(filepath);
            XmlNode node = null;
            node = doc.SelectSingleNode("//ArrayOfDriverEntity");
            foreach (XmlNode item in node.ChildNodes)
            {
                UpdateServerEntity driverentity = new UpdateServerEntity();
                // Only name, version and download URL are read, and each child must contain all
                // three elements; the other entity fields keep their defaults.
                driverentity.driver_name = item.SelectSingleNode("driver_name").InnerText;
                driverentity.driver_version = item.SelectSingleNode("driver_version").InnerText;
                /*URL*/
                driverentity.down_Url = item.SelectSingleNode("down_Url").InnerText;
                _liServerEntity.Add(driverentity);
            }

            node = doc.SelectSingleNode("//DriverLocalInfro");
            _driverInfroList.Add(node.Attributes["DriverName"].Value);
            _driverInfroList.Add(node.Attributes["DriverVersion"].Value);

            // The whole document is returned as text, in addition to filling the two lists.
            return doc.InnerXml;
        }
        #endregion
    }
}
