/*
 * Code-behind for the help tab. On load it shows the firmware version read from the main window's
 * HID object and applies localized captions, fonts and sizes. The help button opens a PDF from the
 * user help folder if it exists there, otherwise from the default help folder, and does nothing if
 * neither folder holds the file. The download button opens a web page through the shell.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using G90Pro.Cmd;

namespace G90Pro.MainTab
{
    /// <summary>
    /// HelpMain.xaml 的交互逻辑
    /// </summary>
    public partial class HelpMain : UserControl
    {
        /// <summary>
        /// The leading backslash lets the name be appended directly to a folder path in
        /// GetHelpFile.
        /// </summary>
        private string HelpPdf = "\\Help.pdf";
        public HelpMain()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a device object neither captions nor the version are set, so the page keeps
            // its XAML text.
            if (MainWindow.MyHID != null)
            {
                FontSetting();
                // Formats the firmware value as hex with at least two digits, then puts a dot
                // between each digit: 0x12 gives "12", then "1 2 ", then "1 2" after Trim, then
                // "1.2", shown as "v1.2"; 0x1A3 gives "1.A.3".
                string ver = MainWindow.MyHID.FWver.ToString("X2");
                var verAry = ver.ToCharArray();
                ver = String.Empty;
                foreach (var item in verAry)
                {
                    ver += item + " ";
                }
                string realVer = ver.Trim().Replace(' ', '.');
                // Index 139 supplies the label placed before the version.
                FwVer.Text = G90Pro.Cmd.MyXml.liCurrentLan[139] + ":  v" + realVer;
            }
        }

        private void btnDownDir_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.mouse-vendor.example/view/software.html");
        }

        private void btnHelp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An empty result means the file was found in neither folder, and no process is
            // started.
            string FileName = GetHelpFile(HelpPdf);
            if (!String.IsNullOrEmpty(FileName)) System.Diagnostics.Process.Start(FileName);
        }
        /// <summary>
        /// Checks the user help folder first, so a user copy overrides the default one; returns an
        /// empty string when neither path exists. Both folder paths come from the main window's
        /// Myxml, so Application.Current.MainWindow must be a G90Pro.MainWindow.
        /// </summary>
        public string GetHelpFile(string HelpFileName)
        {
            string helpFilePath = String.Empty;
            string userHelpPath = ((G90Pro.MainWindow)Application.Current.MainWindow).Myxml.UserHelpFileFolderDir + HelpFileName;
            string defaultHelpPath = ((G90Pro.MainWindow)Application.Current.MainWindow).Myxml.HelpFileFolderDir + HelpFileName;
            if (File.Exists(userHelpPath))
            {
                helpFilePath = userHelpPath;
            }
            else if (File.Exists(defaultHelpPath))
            {
                helpFilePath = defaultHelpPath;
            }
            return helpFilePath;
        }
        public void FontSetting()
        {
            labDriverUpdate.Text = MyXml.liCurrentLan[134]; 
            labDriverHelp.Text = MyXml.liCurrentLan[133];
            labDriverDownTitle.Text = MyXml.liCurrentLan[135] + ":";
            btnDownDir.Text = MyXml.liCurrentLan[136];
            labDriverInfo.Text = MyXml.liCurrentLan[137] + ":";
            // The version shown after the caption is a fixed literal, not read from the assembly.
            labCurrentVer.Text =MyXml.liCurrentLan[138]+ ":V1.2";
            labShowHelp.Text = MyXml.liCurrentLan[140];
            btnHelp.Text = MyXml.liCurrentLan[141];
            lab1.Text = MyXml.liCurrentLan[142];

            labDriverUpdate.FontFamily = new FontFamily(MyXml.FontFamily);
            labDriverHelp.FontFamily = new FontFamily(MyXml.FontFamily);
            labDriverDownTitle.FontFamily = new FontFamily(MyXml.FontFamily);
            btnDownDir.FontFamily = new FontFamily(MyXml.FontFamily);
            labDriverInfo.FontFamily = new FontFamily(MyXml.FontFamily);
            labCurrentVer.FontFamily = new FontFamily(MyXml.FontFamily);
            labShowHelp.FontFamily = new FontFamily(MyXml.FontFamily);
            btnHelp.FontFamily = new FontFamily(MyXml.FontFamily);
            lab1.FontFamily = new FontFamily(MyXml.FontFamily);
            // FwVer and lab3 get only the font and size here; FwVer's text comes from
            // UserControl_Loaded.
            FwVer.FontFamily = new FontFamily(MyXml.FontFamily);
            lab3.FontFamily = new FontFamily(MyXml.FontFamily);

            // The two section headings use the title size, and every other element uses the body
            // size.
            labDriverUpdate.FontSize = MyXml.HelpPageTitleSize;
            labDriverHelp.FontSize = MyXml.HelpPageTitleSize;
            labDriverDownTitle.FontSize = MyXml.HelpPageSize;
            btnDownDir.FontSize = MyXml.HelpPageSize;
            labDriverInfo.FontSize = MyXml.HelpPageSize;
            labCurrentVer.FontSize = MyXml.HelpPageSize;
            labShowHelp.FontSize = MyXml.HelpPageSize;
            btnHelp.FontSize = MyXml.HelpPageSize;
            lab1.FontSize = MyXml.HelpPageSize;
            FwVer.FontSize = MyXml.HelpPageSize;
            lab3.FontSize = MyXml.HelpPageSize;
        }
    }
}
