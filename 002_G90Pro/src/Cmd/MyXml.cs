/*
 * Sets up per-user copies of the program's data folders and reads or writes its XML files.
 * InitFileDir copies the shipped profile, language, update and help folders from the startup path
 * into the user's ApplicationData folder, then points the static m_sXmlFolderDir, m_sLanFolderDir
 * and SQLManage.SqlPath at those copies. GetLanguageList then uses m_sLanFolderDir to find the
 * language file. It takes the language name from the registry, sets fonts, layout sizes and
 * MainWindow texts for it, and fills the shared liCurrentLan list from that language's XML file.
 * OutputMacro and InputMacro write and read one macro with its steps as XML, and SelectKeyType
 * sorts a key code into a KeySetting.KeyType.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Controls;
using System.Data;
using Microsoft.Win32;
using G90Pro.Cmd;
using G90Pro.MainTab;
using System.Windows.Forms;
using System.Management;

namespace G90Pro.Cmd
{
    /// <summary>
    /// Mixes instance path fields, used by InitFileDir and CopyFolder, with static state that other
    /// code reads after InitFileDir and GetLanguageList have run: language, fonts, layout sizes and
    /// current folders. The static members need no instance.
    /// </summary>
    public class MyXml
    {
        //初始文件目录加载
        public string DataProfileFileDir = Application.StartupPath + "\\DataFile\\Profile\\";
        //用户文件目录加载
        public string UserProfileFileDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\NewG93SDriver\\Profile\\";

        //数据库文件目录
        public string DataBaseFileDir = Application.StartupPath + "\\DataFile\\XMLFile\\DataBase.xml";
        public string UserDataBaseFileDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\NewG93SDriver\\XMLFile\\DataBase.xml";
        //升级文件目录
        public string UpdateFolderDir = Application.StartupPath + "\\DataFile\\UpdateFile";
        
        public string UserUpdateFolderDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\NewG93SDriver\\UpdateFile";//代码升级文件路径
        //软件帮助文档目录
        public string HelpFileFolderDir = Application.StartupPath + "\\DataFile\\HelpFile";
        public string UserHelpFileFolderDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\NewG93SDriver\\HelpFile";
        //统一化单位大小
        public static double MainPageTitleSize = 20;
        public static double HelpPageTitleSize;               //字体大小
        public static double HelpPageSize;
        public static double MainPageLeft;
        public static double MainPageTop;
        public static double MainPageRight;
        public static double MainPageBottom;
        /// <summary>
        /// Overwritten on every GetLanguageList call, including for a language name that matches
        /// neither case; FontSize then becomes 0.
        /// </summary>
        public static double FontSize = 0;
        public static string FontFamily = string.Empty;
        /// <summary>
        /// Also the fallback that GetRegistryLan returns when no registry value is found. With no
        /// setting stored, Chinese.xml is loaded.
        /// </summary>
        public static string CurrentLan = "Chinese";//当前语言
        
        /// <summary>
        /// Shared by every caller. GetLanguageList clears and refills this same instance, so texts
        /// are looked up by position, as LanSet does.
        /// </summary>
        public static List<string> liCurrentLan = new List<string>();
        /// <summary>
        /// Named positions in liCurrentLan, for the texts the wheel window shares with the other
        /// settings windows (124, 125 and 127 are also read by number there).
        /// </summary>
        public enum LanSet
        {
            恢复默认 = 124,
            保存 = 125,
            滚轮灵敏度 = 127,
            滚轮翻页功能 = 128
        }
        /// <summary>
        /// Set only by InitFileDir on its version-6-and-above branch, and it keeps the trailing
        /// backslash of UserProfileFileDir.
        /// </summary>
        public static string m_sXmlFolderDir;//用户配置文件存储目录
        public static string LanFolderDir = Application.StartupPath + "\\DataFile\\LanguageFile";//初始配置文档存储目录
        public static string UserLanFolderDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\NewG93SDriver\\LanguageFile";//用户重置配置文档存储目录
        /// <summary>
        /// Stays null until InitFileDir sets it. GetLanguageList reads its Length, so InitFileDir
        /// has to run first.
        /// </summary>
        public static string m_sLanFolderDir;
        public static string m_sDataBaseFileDir;
        public static string m_sUpdataFolderDir;
        /// <summary>
        /// 初始化文档目录
        /// </summary>
        public void InitFileDir()
        {
            // These builders only hold the source paths; ToString hands each back unchanged to
            // CopyFolder.
            StringBuilder ssNewPath = new StringBuilder(this.DataProfileFileDir);

            StringBuilder ssNewPathLan = new StringBuilder(LanFolderDir);

            StringBuilder ssNewPathup = new StringBuilder(this.UpdateFolderDir);


            StringBuilder ssNewPathhelp = new StringBuilder(this.HelpFileFolderDir);
            //判断系统版本


            if (StIsHighSystemVersion())
            {
                //UserProfile文件目录
                string stNewFilePath = UserProfileFileDir;
                // Profile, update and help folders are copied only when the user folder does not
                // exist yet, so on later starts the user's edited files are kept.
                if (!Directory.Exists(stNewFilePath))//目录不存在则创建
                {
                    Directory.CreateDirectory(stNewFilePath);

                    CopyFolder(ssNewPath.ToString(), stNewFilePath);
                }

                //UserLanguage文件目录
                string stNewFilePathLan = UserLanFolderDir;//用户语言包文件路径
                // Unlike the other folders, the language folder is copied on every call. For an
                // existing folder CreateDirectory does nothing and CopyFolder overwrites each
                // file, so the shipped language files replace the user copies at each start.
                if (!Directory.Exists(stNewFilePathLan))//目录不存在则创建
                {
                    Directory.CreateDirectory(stNewFilePathLan);
                    CopyFolder(ssNewPathLan.ToString(), stNewFilePathLan);
                }
                else
                {
                    Directory.CreateDirectory(stNewFilePathLan);
                    CopyFolder(ssNewPathLan.ToString(), stNewFilePathLan);
                }
                //UserUpdate文件目录
                string stNewFilePathup = UserUpdateFolderDir;//代码升级文件路径
                if (!Directory.Exists(stNewFilePathup))//目录不存在则创建
                {
                    Directory.CreateDirectory(stNewFilePathup);
                    CopyFolder(ssNewPathup.ToString(), stNewFilePathup);
                }
                //UserHelp文件目录
                string stNewFilePathHelp = UserHelpFileFolderDir;//用户帮助文件路径
                if (!Directory.Exists(stNewFilePathHelp))//目录不存在则创建
                {
                    Directory.CreateDirectory(stNewFilePathHelp);
                    CopyFolder(ssNewPathhelp.ToString(), stNewFilePathHelp);
                }
                // Only the profile and language fields are pointed at the user copies here; on a
                // system below version 6 nothing in this method sets them.
                m_sXmlFolderDir = this.UserProfileFileDir;
                m_sLanFolderDir = UserLanFolderDir;

                // m_sXmlFolderDir ends with a backslash, so the database name is appended
                // directly, giving a path ending in \Profile\ProfileDB.db.
                SQLManage.SqlPath = m_sXmlFolderDir + "ProfileDB.db";
            }
        }

        /// <summary>
        /// 判断操作系统是不是win7
        /// </summary>
        /// <returns></returns>
        public bool StIsHighSystemVersion()
        {
            // Any major version of 6 or above counts as high. Below that, InitFileDir skips all
            // copying and sets no folder fields.
            OperatingSystem osInfo = System.Environment.OSVersion;
            //如果主版本大于等于6 则为win7 win8系统 
            if (osInfo.Version.Major >= 6)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 使用递归 创建目录
        /// </summary>
        /// <param name="sPath">源文件路径</param>
        /// <param name="dPath">目标文件路径</param>
        public void CopyFolder(string sPath, string dPath)
        {
            // Creating the target first lets a caller pass a folder that does not exist yet, and
            // lets each recursive call create its subfolder before copying files into it.
            if (!Directory.Exists(dPath))
            {
                Directory.CreateDirectory(dPath);
            }

            //把源文件路径传给DirectoryInfo的实例。  
            DirectoryInfo sDirectory = new DirectoryInfo(sPath);
            //获取文件列表
            FileInfo[] fileArray = sDirectory.GetFiles();
            //遍历文件夹  
            foreach (FileInfo file in fileArray)
            {
                // Overwrite is true, so a file already in the target is replaced. A missing source
                // folder makes GetFiles throw, and nothing in this method catches it.
                file.CopyTo(dPath + @"\" + file.Name, true);
            }
            DirectoryInfo dDirectory = new DirectoryInfo(dPath);
            //获取文件夹数组
            DirectoryInfo[] subDirectorys = sDirectory.GetDirectories();
            //遍历该目录  
            foreach (DirectoryInfo subDirectory in subDirectorys)
                CopyFolder(subDirectory.FullName, dPath + "//" + subDirectory.Name);
        }

        /// <summary>
        /// 读取语言包语言内容
        /// </summary>
        /// <returns></returns>
        public static List<string> GetLanguageList()
        {
            // The list is cleared and refilled in place, so any caller still holding an earlier
            // returned list sees the new language's texts.
            liCurrentLan.Clear();
            string stFont = string.Empty;//字体
            double dFontSize = 0;//字体大小
            string stLanFullPath = string.Empty;//语言上路径
            string stLanFileName = string.Empty;//语言文档路径

            // CurrentLan is replaced by the registry value, which also names the file, e.g.
            // English gives English.xml.
            CurrentLan = GetRegistryLan();
            stLanFileName = CurrentLan + ".xml";

            // Only "Chinese" and "English" set the MainWindow texts and layout sizes. Any other
            // name leaves those unchanged and falls through default, so stFont and dFontSize keep
            // their starting values.
            switch (CurrentLan)
            {
                case "Chinese":
                    {
                        // 窗体提示语言
                        G90Pro.MainWindow.NontFind = "设备未连接!";
                        G90Pro.MainWindow.SwitchMainPage = "pack://application:,,,/Resources/G93PROGH.png";
                        G90Pro.MainWindow.NoUpdate = false;
                        G90Pro.MainWindow.OpenStr = "打开";
                        G90Pro.MainWindow.CloseStr = "退出";

                        //主页面布局
                        MyXml.MainPageLeft = 50;
                        MyXml.MainPageTop = 5;
                        MyXml.MainPageRight = 40;
                        MyXml.MainPageBottom = 5;
                        MyXml.MainPageTitleSize = 20;

                        stFont = "微软雅黑";
                        dFontSize = 12;

                        MyXml.HelpPageTitleSize = 20;
                        MyXml.HelpPageSize = 14;
                        break;
                    }
                case "English":
                    {
                        G90Pro.MainWindow.NontFind = "Device Not Found!";
                        G90Pro.MainWindow.SwitchMainPage = "pack://application:,,,/Resources/自定义命令最新-英文PRO3.png";
                        G90Pro.MainWindow.NoUpdate = true;
                        G90Pro.MainWindow.OpenStr = "Open";
                        G90Pro.MainWindow.CloseStr = "Exit";


                        MyXml.MainPageLeft = 10;
                        MyXml.MainPageTop = 5;
                        MyXml.MainPageRight = 40;
                        MyXml.MainPageBottom = 5;
                        MyXml.MainPageTitleSize = 12;
                        MyXml.HelpPageTitleSize = 13;
                        MyXml.HelpPageSize = 12;

                        dFontSize = 11;
                        stFont = "Arial";

                        break;
                    }
                default:
                    break;
            }

            //调整页面文字字体设置
            FontSize = dFontSize;
            FontFamily = stFont;

            //加载语言列表
            if (m_sLanFolderDir.Length > 0)
                stLanFullPath = m_sLanFolderDir + "\\" + stLanFileName;
            else
                stLanFullPath = LanFolderDir + "\\" + stLanFileName;

            XmlDocument xmlDoc = new XmlDocument();
            // With XmlResolver set to null, no external DTD or entity is fetched. Load throws on a
            // missing or malformed file, and that exception reaches the caller.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(stLanFullPath);

            // The text element is found by the language name anywhere in the file, e.g. an English
            // element in English.xml. If no such element exists, root is null and the loop below
            // throws.
            XmlNode root = xmlDoc.SelectSingleNode("//" + CurrentLan);

            foreach (XmlNode node in root.ChildNodes)
            {
                // Each child's text is appended in document order, so a text's index equals its
                // child position: LanSet.保存 (125) is the 126th child.
                liCurrentLan.Add(node.InnerText);
            }

            return liCurrentLan;
        }



        /// <summary>
        /// 读取注册表语言
        /// </summary>
        /// <returns></returns>
        public static string GetRegistryLan()
        {
            try
            {

                // The same subkey is tried under LocalMachine and then CurrentUser, and the first
                // hive that has it supplies the language.
                RegistryKey advSetting = null;
                string readString = null;
                // Opening with write access under LocalMachine can throw when the process lacks
                // the rights. The catch below then repeats the lookup under CurrentUser alone.
                advSetting = Registry.LocalMachine.OpenSubKey("Software\\NewG93S\\Alvovo NewG93S Driver\\Settings", true);
                if (advSetting == null)
                {
                    advSetting = Registry.CurrentUser.OpenSubKey("Software\\NewG93S\\Alvovo NewG93S Driver\\Settings", true);
                }
                if (advSetting == null)
                {
                    // When the key exists in neither hive, the language stays as it was and
                    // CurrentLan is returned unchanged.
                    return CurrentLan;
                }
                // 选择驱动语言选项
                if (advSetting.GetValue("LANGUAGE") != null)
                {
                    // Any value type is turned into text by ToString. That text is used as-is for
                    // the language name and the file name, with no check against the two known
                    // names.
                    readString = advSetting.GetValue("LANGUAGE").ToString();
                    advSetting.Close();
                    return readString;
                }
                else
                {
                    advSetting.Close();
                    return CurrentLan;
                }
            }
            catch (Exception e)
            {
                // Same lookup, limited to CurrentUser. An exception thrown here is not caught and
                // reaches the caller.
                RegistryKey advSetting = null;
                string readString = null;
                advSetting = Registry.CurrentUser.OpenSubKey("Software\\NewG93S\\Alvovo NewG93S Driver\\Settings", true);
                if (advSetting == null)
                {
                    return CurrentLan;
                }
                // 选择驱动语言选项
                if (advSetting.GetValue("LANGUAGE") != null)
                {
                    readString = advSetting.GetValue("LANGUAGE").ToString();
                    advSetting.Close();
                    return readString;
                }
                else
                {
                    advSetting.Close();
                    return CurrentLan;
                }
            }
        }

        /// <summary>
        /// 宏内容文档输出方法
        /// </summary>
        /// <param name="OupPath">输出路径</param>
        /// <param name="m">宏内容参数</param>
        /// <param name="ListBoxitem">宏层级项</param>
        /// <returns></returns>
        public bool OutputMacro(string OupPath, Macro m, System.Windows.Controls.ListBox ListBoxitem)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // File.Create makes or empties the file, and Close releases the handle so Save can
                // reopen it. If a later step throws, the file is left empty and false is returned.
                File.Create(OupPath).Close();//生成文档

                // The XML declaration is added before the root so it is written first, stating
                // version 1.0 and UTF-8.
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", ""));//生成头部
                XmlNode root = xmlDoc.CreateNode("element", "MacroData", "");//生成根节点

                XmlElement XMLMacro = xmlDoc.CreateElement("Macro");//宏项节点
                XmlElement XMLData = xmlDoc.CreateElement("Data");

                XmlElement XMLNumber = xmlDoc.CreateElement("Number");//宏项 节点项赋值 Number
                XmlElement XMLMacroName = xmlDoc.CreateElement("MacroName");
                XmlElement XMLMacroID = xmlDoc.CreateElement("MacroID");
                XmlElement XMLDelayType = xmlDoc.CreateElement("DelayType");
                XmlElement XMLIsNewMacro = xmlDoc.CreateElement("IsNewMacro");
                
                XMLNumber.InnerText = m.Number.ToString();
                XMLMacroName.InnerText = m.MacroName;
                XMLMacroID.InnerText = m.MacroID.ToString();
                // Booleans are stored as "1" or "0". InputMacro reads them back as != "0", so any
                // other text would also read as true.
                XMLDelayType.InnerText = m.DelayType ? "1" : "0";
                XMLIsNewMacro.InnerText = m.IsNewMacro ? "1" : "0"; ;

                XMLMacro.AppendChild(XMLNumber);
                XMLMacro.AppendChild(XMLMacroName);
                XMLMacro.AppendChild(XMLMacroID);
                XMLMacro.AppendChild(XMLDelayType);
                XMLMacro.AppendChild(XMLIsNewMacro);
                //脱机宏程序
                XmlElement XMLLayerItem;
                XmlElement LayerItemID;
                XmlElement LayerItemKeyValue;
                XmlElement LayerItemContent;
                XmlElement LayerItemDelay;
                XmlElement LayerItemEventType;
                XmlElement LayerItemPointX;
                XmlElement LayerItemPointY;//赋值处理

                // Every ListBox item is cast to LayerItem, and any other item type throws into the
                // catch, which returns false. An empty list writes an empty Data element.
                foreach (LayerItem li in (ListBoxitem.Items))
                {
                    XMLLayerItem = xmlDoc.CreateElement("LayerItem");//创建
                    LayerItemID = xmlDoc.CreateElement("ID");
                    LayerItemKeyValue = xmlDoc.CreateElement("KeyValue");
                    LayerItemContent = xmlDoc.CreateElement("Content");
                    LayerItemDelay = xmlDoc.CreateElement("Delay");
                    LayerItemEventType = xmlDoc.CreateElement("EventType");
                    LayerItemPointX = xmlDoc.CreateElement("PointX");
                    LayerItemPointY = xmlDoc.CreateElement("PointY");

                    LayerItemID.InnerText = li.Num.ToString();
                    LayerItemKeyValue.InnerText = li.KeyValue.ToString();
                    LayerItemContent.InnerText = li.MyContent;
                    LayerItemDelay.InnerText = li.Delay.ToString();
                    LayerItemEventType.InnerText = li.EventType.ToString();
                    LayerItemPointX.InnerText = li.PointX.ToString();
                    LayerItemPointY.InnerText = li.PointY.ToString();

                    // Children are appended in a different order from the one they were created
                    // in, with KeyValue placed after EventType. InputMacro looks each child up by
                    // name, so the order does not affect reading.
                    XMLLayerItem.AppendChild(LayerItemID);
                    XMLLayerItem.AppendChild(LayerItemContent);
                    XMLLayerItem.AppendChild(LayerItemDelay);
                    XMLLayerItem.AppendChild(LayerItemEventType);
                    XMLLayerItem.AppendChild(LayerItemKeyValue);
                    XMLLayerItem.AppendChild(LayerItemPointX);
                    XMLLayerItem.AppendChild(LayerItemPointY);

                    XMLData.AppendChild(XMLLayerItem);
                    
                }
                // The saved layout is a MacroData root holding Macro (the header fields) followed
                // by Data (one LayerItem per step).
                root.AppendChild(XMLMacro);
                root.AppendChild(XMLData);
                xmlDoc.AppendChild(root);
                xmlDoc.Save(OupPath);
            }
            catch (Exception e)
            {
                // Every failure, from file access to a bad cast, is reported only as false; the
                // exception itself is dropped.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 宏内容文档输入方法
        /// </summary>
        /// <param name="InpuatPath">输入路径</param>
        /// <param name="MacroMain">宏输入界面层级</param>
        /// <returns></returns>
        public bool InputMacro(string InpuatPath, MacroMain MacroMain)
        {
            bool bOk = false;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Load is outside any try, so a missing or malformed file throws to the caller instead
            // of returning false.
            xmlDoc.Load(InpuatPath);
            // Both lookups search the whole document for the first element with that name, so the
            // MacroData wrapper written by OutputMacro is not needed for reading.
            XmlNode root = xmlDoc.SelectSingleNode("//" + "Macro");
            XmlNode root2 = xmlDoc.SelectSingleNode("//" + "Data");

            // If either element is missing, nothing is added to MacroMain and false is returned.
            if (root != null && root2 != null)
            {
                // The macro and its steps are read before anything is added, so a bad file leaves
                // no half-made macro. Number must be a whole number in -32768..32767 or
                // Convert.ToInt16 throws.
                Macro m = new Macro()
                {
                   Number = Convert.ToInt16( root.SelectSingleNode("Number").InnerText),
                   MacroName = root.SelectSingleNode("MacroName").InnerText,
                   DelayType = root.SelectSingleNode("DelayType").InnerText != "0",
                   IsNewMacro = root.SelectSingleNode("IsNewMacro").InnerText != "0"
                };
                List<LayerItem> steps = new List<LayerItem>();
                // Every child node of Data is read as one step, in file order, so the steps keep
                // the order in which OutputMacro wrote them.
                foreach (XmlNode nodeChild in root2)
                {
                    // KeyValue must be 0..255 for Convert.ToByte, Delay an Int32 (the edit
                    // dialog allows up to 65535), and the other numeric fields must fit Int16.
                    // A missing child element makes SelectSingleNode return null and the read
                    // throws. Nothing here catches, so the exception reaches the caller.
                    steps.Add(new LayerItem
                    {
                        EventType = Convert.ToInt16(nodeChild.SelectSingleNode("EventType").InnerText),
                        KeyValue = Convert.ToByte(nodeChild.SelectSingleNode("KeyValue").InnerText),
                        MyContent = nodeChild.SelectSingleNode("Content").InnerText,
                        Num = Convert.ToInt16(nodeChild.SelectSingleNode("ID").InnerText),
                        Delay = Convert.ToInt32(nodeChild.SelectSingleNode("Delay").InnerText),
                        PointX = Convert.ToInt16(nodeChild.SelectSingleNode("PointX").InnerText),
                        PointY = Convert.ToInt16(nodeChild.SelectSingleNode("PointY").InnerText),
                    });
                }
                // MacroID is not taken from the file: the mouse's first free slot is taken, as for
                // a new macro. With none free the import fails.
                m.MacroID = MacroMain.AddMacroID();
                if (m.MacroID == 0) return false;
                MacroMain.AddMacro(m);
                // Steps are appended to MacroMain.MacroLayers only after the macro itself has been
                // added, in the order they were read.
                foreach (LayerItem step in steps) MacroMain.MacroLayers.Add(step);
                bOk = true;
                MacroMain.MacroDataListBendXml();
            }
            return bOk;
        }


        /// <summary>
        /// 检查并可再添加新的ID未被利用
        /// </summary>
        /// <returns></returns>
        public int  AddMacroID()
        {
            // Returns the lowest ID in 1..100 not used by any macro in MacroMain.MarcoNames, e.g.
            // used {1, 2, 4} gives 3. When all 100 are taken the loop finds none and 0 is
            // returned.
            int freeID = 0;
            bool isFree = true;
            for (int i = 1; i <= 100; i++)
            {
                isFree = true;
                // MarcoNames is reached through the MacroMain type name, so this method needs no
                // MacroMain instance. Each candidate scans the whole list, up to 100 passes.
                foreach (Macro item in MacroMain.MarcoNames)
                {
                    if (i == item.MacroID)
                    {
                        isFree = false;
                        break;
                    }
                }

                if (isFree)
                {
                    freeID = i;
                    break;
                }
            }
            return freeID;
        }

        /// <summary>
        /// 从table.xml文件中读取数据并绑定到DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable ConvertXMLToDataSet()
        {
            StringReader xmlStream = null;
            XmlTextReader xmlReader = null;
            //加载当前路径下的文件
            string path = string.Empty;
            // The path always points at the shipped LanguageFile folder under the startup path,
            // never at the user copy that InitFileDir makes.
            path = Application.StartupPath + "\\DataFile\\LanguageFile\\table.xml";
            try
            {
                //加载数据到DataSet
                DataSet ds = new DataSet();
                // The whole file is read into a string first, so the file itself is already closed
                // before parsing starts.
                xmlStream = new StringReader(File.ReadAllText(path));
                xmlReader = new XmlTextReader(xmlStream);
                xmlReader.XmlResolver = null;
                // ReadXml infers tables and columns from the elements, and only Tables[0] is
                // returned. A file that yields no table makes the index throw, which ends as null.
                ds.ReadXml(xmlReader);

                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                // Callers get null for every failure, whether a missing file, malformed XML or no
                // table.
                string message = ex.Message;
                return null;
            }
            finally
            {
                // The finally block closes the reader on both the success path and the error path.
                if (xmlReader != null)
                    xmlReader.Close();
            }
        }
        

        /// <summary>
        /// 按键功能类型选择筛选类型
        /// </summary>
        /// <param name="KeyID"></param>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <param name="byte3"></param>
        /// <param name="byte4"></param>
        /// <returns></returns>
        static public KeySetting.KeyType SelectKeyType(byte KeyID,byte byte1,byte byte2,byte byte3,byte byte4)
        {
             // 鼠标功能 is the starting value. Unmatched 0xfd codes and 0xBC therefore keep it, while
             // unlisted codes get 键盘命令 from default.
             KeySetting.KeyType keyType = KeySetting.KeyType.鼠标功能;
            switch (KeyID)
            {
                case 0xfd:
                    {                

                        // byte4 above zero wins over every pair below, e.g. byte1 0x01 with byte2
                        // for "C" and byte4 1 gives 飞天键, not 鼠标单键.
                        if(byte4>0)
                        {
                             keyType = KeySetting.KeyType.飞天键;
                            return KeySetting.KeyType.飞天键;
                        }
                        //复制
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("C"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //剪切
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("X"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //粘贴
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("V"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //撤销
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("Z"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //恢复
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("Y"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //保存
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("S"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //打印
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("P"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //新建
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("N"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //查找
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("F"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        else if (byte1 == 0X01 && byte2 == MouseDefinedManage.getNormalData("A"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        //删除
                        else if (byte1 == 0X00 && byte2 == MouseDefinedManage.getNormalData("Delete"))
                        {
                            keyType = KeySetting.KeyType.鼠标单键;
                            return KeySetting.KeyType.鼠标单键;
                        }
                        else if (byte1 == 0x04 && byte2 == MouseDefinedManage.getNormalData("Tab"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                      
                        else if (byte1 == 0x04 && byte2 == MouseDefinedManage.getNormalData("F4"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x08 && byte2 == MouseDefinedManage.getNormalData("R"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x08 && byte2 == MouseDefinedManage.getNormalData("D"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x08 && byte2 == MouseDefinedManage.getNormalData("L"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x09 && byte2 == MouseDefinedManage.getNormalData("D"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;
                        }
                        else if (byte1 == 0x09 && byte2 == MouseDefinedManage.getNormalData("F4"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x01 && byte2 == MouseDefinedManage.getNormalData("0"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x04 && byte2 == MouseDefinedManage.getNormalData("Space") && byte3 == MouseDefinedManage.getNormalData("X"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x04 && byte2 == MouseDefinedManage.getNormalData("Space") && byte3 == MouseDefinedManage.getNormalData("N"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x03 && byte2 == MouseDefinedManage.getNormalData("Tab"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else if (byte1 == 0x01 && byte2 == MouseDefinedManage.getNormalData("Tab"))
                        {
                            keyType = KeySetting.KeyType.鼠标组合键;
                            return KeySetting.KeyType.鼠标组合键;

                        }
                        else
                        {
                            // An 0xfd code matching none of the pairs leaves the switch with
                            // keyType still 鼠标功能 from its starting value.
                            break;
                        }

                    }

              // 鼠标功能
                case 0xCA:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //快捷键
                case 0xCE:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                //宏定义
                case 0xCF:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                // The media codes are 0x90 to 0x96, 0xA0 to 0xA4, and later 0xC0, 0xC2, 0xC3 and
                // 0xC9; all give 媒体命令.
                case 0x93:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0x94:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0x95:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0x96:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0x90:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0x91:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0x92:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xA2:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xA1:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xA3:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xA4:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xA0:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                // Code 0 has its own case but gives the same 键盘命令 as default.
                case 0x0:
                    keyType = KeySetting.KeyType.键盘命令;
                    break;
                //鼠标左键
                case 0xB0:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //鼠标中键
                case 0xB1:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //鼠标右键
                case 0xB2:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                // 返回
                case 0xB3:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //向前
                case 0xB4:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //左双击
                case 0xB5:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //右双击
                case 0xB6:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //向上膝进
                case 0xB7:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                //向下膝进
                case 0xB8:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xB9:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xBA:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xBB:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xBD:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xBE:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xBF:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xC0:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xC1:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xC2:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xC3:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                case 0xC4:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xC5:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xC6:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xC7:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xC9:
                    keyType = KeySetting.KeyType.媒体命令;
                    break;
                //恢复默认值
                case 0xCD:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                // 0xD0 to 0xD8 and 0xDA to 0xDC give 鼠标功能, while 0xD9 between them gives 热键功能.
                case 0xD0:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD1:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD2:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD3:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD4:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xd5:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xd6:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD7:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD8:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xD9:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                case 0xDA:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xDB:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                case 0xDC:
                    keyType = KeySetting.KeyType.鼠标功能;
                    break;
                // The three codes 0xf0, 0xf1 and 0xf2 share one branch and give 一键宏命令.
                case 0xf0:
                case 0xf1:
                case 0xf2:
                    keyType = KeySetting.KeyType.一键宏命令;
                    break;
                //激活托盘
                case 0xE0:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //锁定当前层
                case 0xE1:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //type指示灯
                case 0xE2:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //Fn功能切换
                case 0xE3:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //方向键切换
                case 0xE4:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //win按键锁定
                case 0xE5:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //亮度
                case 0xE6:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //pageup down
                case 0xE7:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //连发指示灯
                case 0xE8:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                //锁鼠指示灯
                case 0xE9:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                //屏幕切换
                case 0xEA:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                //鼠标按键锁
                case 0xEB:
                    keyType = KeySetting.KeyType.热键功能;
                    break;
                //绘图指示灯
                case 0xEC:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                //平滑键指示灯
                case 0xEd:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xEE:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                case 0xEF:
                    keyType = KeySetting.KeyType.附件功能;
                    break;
                // 0xBC assigns nothing, so it keeps 鼠标功能 from the start instead of reaching
                // default.
                case 0xBC:
                    break;
                default:
                    // Any code not listed, such as 0x01, 0xC8, 0xCB or 0xCC, is treated as 键盘命令.
                    keyType = KeySetting.KeyType.键盘命令;
                    break;
            }
            // Only the matched 0xfd branches return early; every other code, including unmatched
            // 0xfd ones, returns from here.
            return keyType;


        }

    }

}
