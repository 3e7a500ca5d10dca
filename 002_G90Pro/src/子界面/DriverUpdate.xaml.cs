using System;
using System.Windows;
using G90Pro.Cmd;

namespace G90Pro.子界面
{
    /// <summary>
    /// Shows the newer driver that the update check found (MainWindow.GetUPUserInfro) and opens
    /// its download address.
    /// </summary>
    public partial class DriverUpdate : Window
    {
        public DriverUpEntity entity;

        public DriverUpdate(DriverUpEntity _entity)
        {
            InitializeComponent();
            this.entity = _entity;
            // Only the Chinese settings run the check (MyXml.GetLanguageList sets NoUpdate).
            txtTitle.Text = "发现新版驱动";
            txtVer.Text = entity.driver_name + "  V" + entity.driver_version + "  " + entity.creat_Time;
            txtMemo.Text = entity.driver_Memo;
            btnOK.Text = "下载";
            btnCancel.Text = "取消";
        }

        private void btnOK_click(object sender, EventArgs e)
        {
            // Opens the address with its default handler, as the other links do.
            System.Diagnostics.Process.Start(entity.down_Url);
            this.Close();
        }

        private void btnCancel_click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
