/*
 * Rebuilds MainWindow.FwProfileNames from MainWindow.DriverEntityList, adding one EmpProfile per
 * entry with EmpID set to that entry's list index and no icon.
 */
namespace G90Pro.Cmd
{
    class SynProfile_Manage
    {
        public static void SynFwName()
        {
            // 先清空列表
            MainWindow.FwProfileNames.Clear();
            //根据当前驱动包含中的配置文件，填充数据到适配列表中
            for (int i = 0; i < MainWindow.DriverEntityList.Count; i++)
            {
                // For any language other than Chinese, the replaced name is written back into the
                // driver entity itself, so later reads of ProfileName also see the new name.
                if (MyXml.CurrentLan != "Chinese")
                {
                    //非中文版包含的“配置文件”名称替换换为“profile”
                    MainWindow.DriverEntityList[i].ProfileName = MainWindow.DriverEntityList[i].ProfileName.Replace("配置文件", "Profile");
                }
                MainWindow.FwProfileNames.Add(new EmpProfile() { Name = MainWindow.DriverEntityList[i].ProfileName, EmpID = i, ProfileIcon = null });
            }
        }
    }
}
