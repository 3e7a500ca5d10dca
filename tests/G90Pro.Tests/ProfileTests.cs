/*
 * Exercises the profile storage the main window relies on: renaming a slot and linking it to a
 * program, storing DPI, report rate and light zones, reading back an exported profile file, and
 * the separate keyboard store. Each database test points the static SqlPath or KBSqlPath at a
 * fresh temporary file and deletes that file in finally. The shipped ProfileDB.db stays untouched,
 * and a failing assertion still removes the file.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using G90Pro.Cmd;
using Xunit;

namespace G90Pro.Tests;

/// <summary>The onboard profiles as MainWindow stores them: rename, program link, profile file.</summary>
public class ProfileTests
{
    [Fact]
    public void RenameAndProgramLinkAreStoredInTheSlotRow()
    {
        // A new GUID per run keeps repeated or concurrent runs from sharing one database file.
        string db = Path.Combine(Path.GetTempPath(), "ProfileDB-" + Guid.NewGuid() + ".db");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFile", "Profile", "ProfileDB.db"), db);
        SQLManage.SqlPath = db;
        try
        {
            // bt_true_Click: the slot's light region and macro rows move to the new name, then
            // SaveMode matches the slot by Number and rewrites its name.
            Assert.Equal(1, SQLManage.SaveMacroData(new Macro { MacroName = "M", MacroID = 1 }, new ObservableCollection<LayerItem>(), SQLManage.SaveMacroType.MacroItemData, "配置文件2"));
            // RenameProfile must carry the macro saved just above over to the new name;
            // SelectAllMacro("Game") checks that below.
            Assert.True(SQLManage.RenameProfile("配置文件2", "Game"));
            // Slot Number 1 is the one rewritten, and the rows checked next are looked up by the
            // new name only.
            Assert.True(SQLManage.SaveMode(1, new DriverEntity { ProfileName = "Game" }));
            Assert.Single(SQLManage.SelectData(null, SQLManage.SaveType.LastLight, "Game").Rows);
            Assert.Single(SQLManage.SelectAllMacro("Game"));
            // chk_linkExe_Click: the link goes to the same slot; CheckLinkedProgram reads it back.
            Assert.True(SQLManage.SaveLink(1, true, "game"));
            // Single throws unless exactly one row has Number 1, so duplicate slot numbers fail
            // the test here.
            DataRow row = SQLManage.SelectData(null, SQLManage.SaveType.ProfileAppSwicth, string.Empty)
                .Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["Number"]) == 1);
            Assert.Equal("Game", row["ProfileName"]);
            Assert.True(Convert.ToBoolean(row["IsChooseLink"]));
            Assert.Equal("game", row["LinkName"]);
            // Clearing the link is read back through the ProfileSelectAll query instead, so both
            // queries must return the same IsChooseLink column.
            Assert.True(SQLManage.SaveLink(1, false, "game"));
            Assert.False(Convert.ToBoolean(SQLManage.SelectData(null, SQLManage.SaveType.ProfileSelectAll, string.Empty)
                .Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["Number"]) == 1)["IsChooseLink"]));
            // No slot has Number 7, so there is no row to update and SaveLink returns false.
            Assert.False(SQLManage.SaveLink(7, true, "none"));
        }
        finally { File.Delete(db); }
    }

    [Fact]
    public void DpiLevelsReportRateAndLightZonesReadBackFromTheSlotRow()
    {
        string db = Path.Combine(Path.GetTempPath(), "ProfileDB-" + Guid.NewGuid() + ".db");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFile", "Profile", "ProfileDB.db"), db);
        SQLManage.SqlPath = db;
        try
        {
            // DPISetting / RPSetting: SaveMode stores the slot; InitDriverEntityList reads it back.
            byte[] zone1 = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray(), zone2 = Enumerable.Range(21, 12).Select(i => (byte)i).ToArray();
            // Each Y value differs from its X by 100, and the two zones hold 1..12 and 21..32, so
            // swapped columns or zones fail the checks below.
            Assert.True(SQLManage.SaveMode(2, new DriverEntity { ProfileName = "P3", CurrentDPILv = 3, ReportRate = 2,
                DPI1_X = 400, DPI2_X = 800, DPI3_X = 1600, DPI4_X = 3200, DPI5_X = 6400,
                DPI1_Y = 500, DPI2_Y = 900, DPI3_Y = 1700, DPI4_Y = 3300, DPI5_Y = 6500,
                Light_Type_Data_1 = zone1, Light_Type_Data_2 = zone2 }));
            // The slot with Number 2 now carries the name P3, and that name is how it is found
            // here.
            DataRow row = SQLManage.SelectData(null, SQLManage.SaveType.Profile, "P3").Rows.Cast<DataRow>().Single();
            // The five levels come back as one space-separated string per axis, level 1 first.
            Assert.Equal(new[] { "400", "800", "1600", "3200", "6400" }, row["DPIXData"].ToString().Split(' '));
            Assert.Equal(new[] { "500", "900", "1700", "3300", "6500" }, row["DPIYData"].ToString().Split(' '));
            Assert.Equal((3, 2), (Convert.ToInt32(row["DPILevel"]), Convert.ToInt32(row["Reportrate"])));
            Assert.Equal(zone1, (byte[])row["Light_Type_Data_1"]);
            Assert.Equal(zone2, (byte[])row["Light_Type_Data_2"]);
        }
        finally { File.Delete(db); }
    }

    [Fact]
    public void ProfileFileReadsBackWhatExportWrote()
    {
        // OutProfile writes SerializeObjectToData(entity); InputProfile reads it for Insert.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".Profile");
        // The file holds only the serializer's own bytes, so InputProfile must read exactly that
        // format.
        File.WriteAllBytes(file, SQLManage.SerializeObjectToData(new DriverEntity { Device = "MG630U-C", ProfileName = "P", DPI3_X = 39, ReportRate = 2 }));
        try
        {
            DriverEntity read = SQLManage.InputProfile(file);
            Assert.Equal("MG630U-C", read.Device);
            Assert.Equal(39, read.DPI3_X);
            Assert.Equal(2, read.ReportRate);
        }
        finally { File.Delete(file); }
    }

    [Fact]
    public void KeyboardStoreSavesTheKeyListAndFindsMacrosByProfileName()
    {
        // No shipped keyboard database is copied; the test builds its two tables itself in this
        // new file.
        string db = Path.Combine(Path.GetTempPath(), "KBProfileDB-" + Guid.NewGuid() + ".db");
        KBSQLManage.KBSqlPath = db;
        try
        {
            // The keyboard store's tables, with the columns its statements name.
            KBSQLManage.ParamSaveData("create table ProfileDB(ProfileName TEXT, ProfileID INTEGER, KeyData BLOB);" +
                "create table MacroDB(ProfileID INTEGER, MacroID INTEGER, MacroName TEXT, MacroData BLOB, RepeateTime INTEGER)", null);
            // Profile K1 gets ID 1 and an empty serialized key list, which KeyDataSave then
            // replaces.
            Assert.True(KBSQLManage.ParamSaveData("insert into ProfileDB values('K1', 1, @KeyData)",
                new[] { new SQLiteParameter("@KeyData", KBSQLManage.SerializeObjectToData(new ObservableCollection<KeyCommon>())) }));
            // KeyDataSave stores the edited key list; ReadTesting reads it back.
            KBSQLManage.KeyDataSave(new ObservableCollection<KeyCommon> { new KeyCommon { KeyText = "A", KeyIndex = 4, FunctionID = 7 } }, "K1");
            Assert.Equal(("A", 4, 7), KBSQLManage.ReadTesting("K1", 1).Select(k => (k.KeyText, k.KeyIndex, k.FunctionID)).Single());
            // A macro is stored under the profile's ID; SelectMacro finds it by the profile's name.
            var steps = new MacroDatas();
            steps.MacroLayers.Add(new LayerItem { EventType = 2, KeyValue = 0x41, Delay = 300 });
            // The last argument, 1, is the profile ID, so the macro belongs to K1; the call must
            // return 1.
            Assert.Equal(1, KBSQLManage.MacroDataMethod(new Macro { MacroName = "M1", MacroID = 2, RepeateTime = 3, MacroItemData = steps }, KBSQLManage.MacroManageType.MacroItemData, 1));
            Macro macro = KBSQLManage.SelectMacro("K1", "M1").Single();
            Assert.Equal((2, 3, 0x41), (macro.MacroID, macro.RepeateTime, macro.MacroItemData.MacroLayers.Single().KeyValue));
            // No profile is named K2, so the same macro name finds nothing.
            Assert.Empty(KBSQLManage.SelectMacro("K2", "M1"));
        }
        finally { File.Delete(db); }
    }
}
