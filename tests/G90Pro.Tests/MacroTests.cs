using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using G90Pro.Cmd;
using Xunit;

namespace G90Pro.Tests;

public class MacroTests
{
    static LayerItem Step(int type, int key, int delay, int x = 0, int y = 0) =>
        new LayerItem { EventType = type, KeyValue = key, Delay = delay, PointX = x, PointY = y };

    [Fact]
    public void EachStepKindBecomesItsRecord()
    {
        // An upload that got no acknowledgement left the reading position mid-list.
        var buff = new OutBuffClass { PackOffsetIndex = 30 };
        buff.ListItemConvert(new ObservableCollection<LayerItem> {
            Step(2, 0x41, 300),      // key A down: HID code, delay high byte first
            Step(5, 2, 10),          // right button up
            Step(6, 0, 1500, -3, 5), // pointer move: X and Y low byte first
            Step(9, 0, 10),          // wheel down: no key byte
            Step(7, 0, 10) });       // no such kind: left out
        var bytes = buff.ListBoxItemPackList.Cast<object>().Select(o => (byte)Convert.ToInt32(o));
        Assert.Equal(new byte[] { 2, 0x04, 1, 0x01, 0x2C, 5, 2, 1, 0, 10,
            6, 0xFD, 0xFF, 5, 0, 1, 0x05, 0xDC, 9, 1, 0, 10 }, bytes);
        Assert.Equal(22, buff.PackOffset);
        Assert.Equal(0, buff.PackOffsetIndex);
        Assert.Equal(1, buff.CalcData()); // 34 header bytes + 22 fill one 56-byte packet
        buff.PackOffset = 23;
        Assert.Equal(2, buff.CalcData());
    }

    [Fact]
    public void MacroInfoRowWrittenRenamedReadBackDeleted()
    {
        string db = Path.Combine(Path.GetTempPath(), "ProfileDB-" + Guid.NewGuid() + ".db");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataFile", "Profile", "ProfileDB.db"), db);
        SQLManage.SqlPath = db;
        try
        {
            var m = new Macro { MacroName = "Macro_1", MacroID = 3, Number = 1, DelayType = true };
            var steps = new ObservableCollection<LayerItem> { Step(2, 0x41, 300), Step(6, 0, 20, -3, 5) };

            // Apply tries the update first and inserts when no row matches.
            Assert.Equal(0, SQLManage.SaveMacroData(m, steps, SQLManage.SaveMacroType.UpMacroItemData, "P1"));
            Assert.Equal(1, SQLManage.SaveMacroData(m, steps, SQLManage.SaveMacroType.MacroItemData, "P1"));
            m.MacroName = "Renamed";
            Assert.Equal(1, SQLManage.SaveMacroData(m, null, SQLManage.SaveMacroType.UpMacroNameData, "P1"));

            var back = SQLManage.SelectAllMacro("P1").Single();
            Assert.Equal(("Renamed", 3, 1, true, false), (back.MacroName, back.MacroID, back.Number, back.DelayType, back.IsNewMacro));
            Assert.Equal(new[] { (2, 0x41, 300, 0, 0), (6, 0, 20, -3, 5) },
                back.MacroItemData.MacroLayers.Select(l => (l.EventType, l.KeyValue, l.Delay, l.PointX, l.PointY)));
            Assert.Empty(SQLManage.SelectAllMacro("P2"));

            Assert.Equal(1, SQLManage.SaveMacroData(m, null, SQLManage.SaveMacroType.DelMacro, "P1"));
            Assert.Empty(SQLManage.SelectAllMacro("P1"));
        }
        finally { File.Delete(db); }
    }

    [Fact]
    public void KeyboardMacroPastItsBufferKeepsWholeStepsAndEnd()
    {
        // 86 key presses of 1000 ms take 6 bytes each: 2 + 516 + 2 end bytes pass the 512.
        var m = new Macro { RepeateTime = 1, MacroItemData = new MacroDatas(
            Enumerable.Range(0, 86).Select(_ => Step(2, 0x41, 1000))) };
        byte[] buff = SendingDataClass.MacroItemToBuff(m);
        Assert.Equal(512, buff.Length);
        Assert.Equal(new byte[] { 0, 1 }, buff.Take(2));
        // 84 steps fit whole; the last ends at 505 and two zero bytes end the list.
        Assert.Equal(new byte[] { 1, 0, 1, 1, 0xF4 }, buff.Skip(500).Take(6).Where((b, k) => k != 1));
        Assert.All(buff.Skip(506), b => Assert.Equal(0, b));
    }
}
