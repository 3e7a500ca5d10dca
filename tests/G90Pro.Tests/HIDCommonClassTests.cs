/*
 * Feeds hand-built 65-byte reports straight to HIDCommonClass.OnReport and records, in order,
 * which events each report raises and with what values. xUnit builds a new instance for each test,
 * so each test starts with its own HIDCommonClass and an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using G90Pro.Cmd;
using Xunit;

namespace G90Pro.Tests;

/// <summary>The reply handling of HIDCommonClass, fed reports without a device.</summary>
public class HIDCommonClassTests
{
    readonly HIDCommonClass hid = new HIDCommonClass();
    readonly List<string> raised = new List<string>();

    public HIDCommonClassTests()
    {
        hid.SwitchMode_event += () => raised.Add("switch");
        hid.M700SynData_Event += () => raised.Add("sync");
        hid.MouseProfileSwitch_Event += n => raised.Add("profile " + n);
        hid.MouseMacroLeightMax_event += n => raised.Add("capacity " + n);
        hid.SysDPI_event += (lv, x, y) => raised.Add($"dpi {lv} {x} {y}");
        hid.MacroDown_Event += s => raised.Add("macro ack " + s);
        hid.MouseProfiledown_event += s => raised.Add("profile macro ack " + s);
        hid.MacroName_event += (id, name) => raised.Add($"name {id} {name}");
        hid.MouseDataList_event += l => raised.Add("records " + string.Join(",", l.Cast<byte>()));
    }

    /// <summary>A 65-byte report: [0] report ID 0, then the bytes given.</summary>
    static byte[] Report(params byte[] bytes)
    {
        byte[] r = new byte[65];
        // Copying more than 64 bytes throws, so a report built here carries at most 64 bytes after
        // the ID.
        Array.Copy(bytes, 0, r, 1, bytes.Length);
        return r;
    }

    [Fact]
    public void SlotTableFillsMacroIds()
    {
        hid.OnReport(Report(0xFE, 4, 2, 0, 1, 0));
        Assert.Equal(new[] { 2, 0, 1, 0 }, hid.myMacroID);
    }

    [Fact]
    public void RepliesRaiseTheirEvents()
    {
        hid.OnReport(Report(0xFA, 0x01, 0x28, 0x01));
        hid.OnReport(Report(0x04, 0x01, 0, 2, 15, 16));
        hid.OnReport(Report(0x03, 0xFF, 1));
        // Four entries come from three reports. 296 equals 0x0128, and the dpi values 2, 15 and 16
        // are the fourth to sixth bytes of the second report after its ID.
        Assert.Equal(new[] { "capacity 296", "dpi 2 15 16", "sync", "profile 1" }, raised);
    }

    [Fact]
    public void ProfileSwitchAnswerAndProfileKeyDiffer()
    {
        hid.OnReport(Report(0x05, 0, 2));
        hid.OnReport(Report(0x05, 1, 2));
        // With second byte 0, the report raises the switch event; with 1, it raises the profile
        // event carrying the third byte. The last report also has 0 but a different third byte,
        // and it raises nothing.
        hid.OnReport(Report(0x05, 0, 0xEE));
        Assert.Equal(new[] { "switch", "profile 2" }, raised);
    }

    [Fact]
    public void UploadAckGoesToTheUploadThatRuns()
    {
        // The same acknowledgement reaches a different event depending on which upload
        // CurrentSendMacro names when the reply arrives.
        OutBuffClass.CurrentSendMacro = OutBuffClass.MacroSend.MainWin;
        hid.OnReport(Report(0xFD, 3, 1));
        OutBuffClass.CurrentSendMacro = OutBuffClass.MacroSend.MacroMain;
        hid.OnReport(Report(0xFD, 3, 1));
        Assert.Equal(new[] { "profile macro ack 1", "macro ack 1" }, raised);
    }

    [Fact]
    public void MacroReadGivesNameAndOnlyTheEventRecords()
    {
        byte[] name = Encoding.Unicode.GetBytes("M1");
        hid.OnReport(Report(new byte[] { 0xFC, 0x02, 5, 1, 1, 34, 0, 34 }.Concat(name).ToArray()));
        // Name (30), 0, 0, record length 30 (LE), records 1..30: 64 bytes in packets of 56 and 8.
        byte[] data = new byte[64];
        data[32] = 30;
        for (int i = 0; i < 30; i++) data[34 + i] = (byte)(i + 1);
        // This first data packet fills the report exactly with 8 header bytes plus 56 of the 64
        // data bytes; the records event waits for the remaining 8.
        hid.OnReport(Report(new byte[] { 0xFC, 0x01, 5, 1, 2, 64, 0, 56 }.Concat(data.Take(56)).ToArray()));
        Assert.Equal(new[] { "name 5 M1" }, raised);
        hid.OnReport(Report(new byte[] { 0xFC, 0x01, 5, 2, 2, 64, 0, 8 }.Concat(data.Skip(56)).ToArray()));
        Assert.Equal("records " + string.Join(",", Enumerable.Range(1, 30)), raised[1]);
    }

    [Fact]
    public void ShortOrUnknownReportRaisesNothing()
    {
        // These are the same bytes as the capacity reply, but only 5 long, and nothing may be
        // raised for them.
        hid.OnReport(new byte[] { 0, 0xFA, 0x01, 0x28, 0x01 });
        hid.OnReport(Report(0x99, 1, 2, 3));
        Assert.Empty(raised);
    }
}
