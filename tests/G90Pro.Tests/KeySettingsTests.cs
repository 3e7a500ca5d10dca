using System.Linq;
using G90Pro.Cmd;
using Xunit;

namespace G90Pro.Tests;

/// <summary>The key-assignment rules: key names and codes, modifier bits, page categories, packet checksum.</summary>
public class KeySettingsTests
{
    [Fact]
    public void EveryNamedKeyHasACodeThatDecodesBackToIt()
    {
        // KeyBoardSetting: WPF key number -> label -> getNormalData -> Byte2; KeySetting.Spalt
        // goes back from Byte2 through Dekey to the same key.
        var named = Enumerable.Range(0, 256).Where(k => MouseDefinedManage.getKeyName(k) != "").ToList();
        foreach (int k in named)
        {
            byte code = MouseDefinedManage.getNormalData(MouseDefinedManage.getKeyName(k));
            Assert.NotEqual(0, code);
            Assert.Equal(code, ConvertKey.ToIndex((byte)ConvertKey.Dekey(code)));
        }
        Assert.Equal(0, MouseDefinedManage.getNormalData("NoSuchKey"));
        // keyASCII's dictionary gives the same code as ToIndex for each plain key it lists.
        if (keyASCII.keyASCIIDictionary.Count == 0) keyASCII.GetKeyASCII();
        Assert.True(keyASCII.keyASCIIDictionary.ContainsKey(0x30)); // the 0 key
        foreach (var entry in keyASCII.keyASCIIDictionary.Where(e => e.Key != 0 && e.Value[1] == 0))
            Assert.Equal(ConvertKey.ToIndex(entry.Key), entry.Value[0]);
    }

    [Fact]
    public void ModifiersUseTheSpecialTableAndNameOneBitEach()
    {
        Assert.Equal(0xE1, ConvertKey.ToIndex(0xA0)); // left Shift, only once SpecialKey is filled
        Assert.Equal(0xE3, ConvertKey.ToIndex(0x5B)); // left Win
        Assert.Equal(0xA0, ConvertKey.Dekey(0xE1));
        var names = Enumerable.Range(0, 8).Select(i => ConvertKey.SettingSpecial(1 << i)).ToList();
        Assert.DoesNotContain("", names);
        Assert.Equal(8, names.Distinct().Count());
        Assert.Equal("", ConvertKey.SettingSpecial(0));
        Assert.Equal("", ConvertKey.SettingSpecial(0x03));
    }

    [Fact]
    public void ChecksumAddsBytes1To63WithWrap()
    {
        byte[] buffer = new byte[65];
        buffer[0] = 0xFF; buffer[1] = 200; buffer[2] = 100; buffer[63] = 1; buffer[64] = 0x77;
        Assert.Equal(45, OutBuffClass.checksum(buffer));
    }

    [Fact]
    public void EachPageCodeOpensItsOwnPage()
    {
        // ShowCmd.Bind opens the page of SelectKeyType's category.
        Assert.Equal(KeySetting.KeyType.热键功能, MyXml.SelectKeyType(0xFD, 0x01, MouseDefinedManage.getNormalData("C"), 0, 0));
        Assert.Equal(KeySetting.KeyType.附件功能, MyXml.SelectKeyType(0xFD, 0x08, MouseDefinedManage.getNormalData("R"), 0, 0));
        Assert.Equal(KeySetting.KeyType.键盘命令, MyXml.SelectKeyType(0xFD, 0x05, MouseDefinedManage.getNormalData("A"), 0, 1));
        Assert.Equal(KeySetting.KeyType.鼠标功能, MyXml.SelectKeyType(0xB0, 0, 0, 0, 0));
        // MacroSetting: a macro on a button is 0xF0..0xF2 with the macro's ID in Byte1 only.
        Assert.Equal(KeySetting.KeyType.一键宏命令, MyXml.SelectKeyType(0xF0, 3, 0, 0, 0));
        Assert.Equal(new byte[] { 3, 0, 0, 0 }, new KeySetting { Byte1 = 3, Byte2 = 4, Byte3 = 5, Byte4 = 6 }.SpecialID(0xF0));
    }

    [Fact]
    public void EveryDpiBarValueLooksUpItsOwnBar()
    {
        if (FunctionClass.MG635UADPIDictionary.Count == 0) FunctionClass.GetMG635UADpiDictionary();
        for (int bar = 0; bar <= 61; bar++)
            Assert.Equal(bar, FunctionClass.MG635UADPIDictionary[FunctionClass.MG635UAChangeDpiData(bar)]);
    }
}
