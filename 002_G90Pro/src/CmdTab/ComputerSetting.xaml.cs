/*
 * Uses a row of icon buttons as a single-choice picker for a function ID held in the shared
 * ShowCmd state, and shows the chosen button by setting its IsEnable to false. Bind marks the
 * button matching a given ID, while a click marks the clicked button and also sets
 * ShowCmd.IsSelectFunction.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Util.Controls;
using G90Pro.子界面;
namespace G90Pro.CmdTab
{
    /// <summary>
    /// ComputerSetting.xaml 的交互逻辑
    /// </summary>
    public partial class ComputerSetting : UserControl
    {

      /// <summary>
      /// Buttons searched by Bind; each Tag must hold an integer ID.
      /// </summary>
      public  List<IconButton> ListIcon = new List<IconButton>();

        public ComputerSetting()
        {
            InitializeComponent();
            ListIcon.Add(btnMycmputer);
            ListIcon.Add(btnclrl);
            ListIcon.Add(btnStar);
            ListIcon.Add(btnLockScreen);
            ListIcon.Add(btnAction);
            ListIcon.Add(btnLink);
            ListIcon.Add(btnShare);
        }

        public  void Bind(int functionid)
        {
            ShowCmd.FunactionID = functionid;
            ClearIsEnable();
            // A non-numeric Tag makes Convert throw; if no Tag matches, every button stays
            // enabled.
            var icon = ListIcon.Find(var => System.Convert.ToInt16(var.Tag.ToString()) == ShowCmd.FunactionID);
            if (icon != null)
            {
                icon.IsEnable = false;
            }
        }

        private void bt_Left_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ShowCmd.IsSelectFunction = true;
            ClearIsEnable();
            IconButton bt = sender as IconButton;
            if (bt != null)
            {
                bt.IsEnable = false;
                ShowCmd.FunactionID = System.Convert.ToInt32(bt.Tag);
            }
        }

        private void bt_Left_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stops the press from bubbling to parent elements; selection happens on release.
            e.Handled = true;
        }

        public void ClearIsEnable()
        {
            foreach (var btn in ListIcon)
            {
                if (btn.IsEnable == false) btn.IsEnable = true;
            }
        }
    }
}
