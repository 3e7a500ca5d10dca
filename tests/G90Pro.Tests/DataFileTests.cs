/*
 * Checks the shipped data files against what the program reads from them, using the copies in the
 * build output. The language test finds the highest liCurrentLan index in the sources and requires
 * each language file to reach it. It then requires a non-empty key-table entry for every byte
 * code. The profile test works on a throwaway copy of ProfileDB.db, so the shipped file is never
 * written.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using G90Pro.Cmd;
using Newtonsoft.Json.Linq;
using Xunit;

namespace G90Pro.Tests;

/// <summary>The data files shipped under src/DataFile, as copied beside the build output.</summary>
public class DataFileTests
{
    static readonly string Out = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// Five levels up from the output folder, then into the program's sources; if this layout
    /// changes, Directory.GetFiles in the language test throws.
    /// </summary>
    static readonly string Src = Path.Combine(Out, "../../../../../002_G90Pro/src");

    [Fact]
    public void LanguageFilesHoldEveryIndexTheCodeReadsAndTheKeyTableEveryCode()
    {
        // Every liCurrentLan[n] in the sources (and MyXml.LanSet, once it exists) must be in range.
        int max = Directory.GetFiles(Src, "*.cs", SearchOption.AllDirectories)
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"liCurrentLan\[(\d+)\]").Cast<Match>())
            .Max(m => int.Parse(m.Groups[1].Value));
        // GetNestedType returns null when MyXml has no nested LanSet, and then only the indices
        // found in the sources count.
        Type lanSet = typeof(MyXml).GetNestedType("LanSet");
        if (lanSet != null) max = Math.Max(max, Enum.GetValues(lanSet).Cast<object>().Max(Convert.ToInt32));
        foreach (string lan in new[] { "English", "Chinese" })
        {
            // Read as MyXml.GetLanguageList reads it: the children of the root named after the language.
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(Path.Combine(Out, "DataFile", "LanguageFile", lan + ".xml"));
            // Index max is valid only if the root has at least max + 1 children; for example, max
            // 120 needs 121.
            Assert.True(doc.SelectSingleNode("//" + lan).ChildNodes.Count > max, lan + " lacks index " + max);
        }
        // MacroMain.KeyConventKeyStr reads MyKeyData.Rows[0]["CODE_xx"] for any key code.
        var ds = new DataSet();
        ds.ReadXml(Path.Combine(Out, "DataFile", "LanguageFile", "table.xml"));
        // X2 gives two upper-case hex digits, so code 10 reads column CODE_0A; a missing column
        // throws, and an empty or null cell gives an empty string, so either fails.
        for (int code = 0; code < 256; code++)
            Assert.NotEqual("", ds.Tables[0].Rows[0]["CODE_" + code.ToString("X2")].ToString());
    }

    [Fact]
    public void ProfileDbAnswersTheStartQueriesAndEverySlotUpdateFindsItsRow()
    {
        string db = Path.Combine(Path.GetTempPath(), "ProfileDB-" + Guid.NewGuid() + ".db");
        File.Copy(Path.Combine(Out, "DataFile", "Profile", "ProfileDB.db"), db);
        // SqlPath is static, so pointing it at the copy makes every SQLManage call below use that
        // file.
        SQLManage.SqlPath = db;
        try
        {
            DataTable slots = SQLManage.SelectData(null, SQLManage.SaveType.ProfileSelectAll, string.Empty);
            Assert.Equal(new[] { 0, 1, 2 }, slots.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Number"])).OrderBy(n => n));
            foreach (DataRow slot in slots.Rows)
            {
                string name = slot["ProfileName"].ToString();
                DataRow row = SQLManage.SelectData(null, SQLManage.SaveType.Profile, name).Rows[0];
                JArray keys = JArray.Parse(SQLManage.DeSerializeDataToString((byte[])row["KeyList"]));
                Assert.Equal(Enumerable.Range(0, 9), keys.Select(k => (int)k["KeyIndex"]));
                Assert.Equal(12, ((byte[])row["Light_Type_Data_2"]).Length);
                Assert.Single(SQLManage.SelectData(null, SQLManage.SaveType.Roller, name).Rows);
                Assert.Single(SQLManage.SelectData(null, SQLManage.SaveType.LastLight, name).Rows);
                Assert.True(SQLManage.SaveMode(Convert.ToInt32(slot["Number"]), new DriverEntity { ProfileName = name }));
            }
            // LightMode.ModeSelectionChanged reads row 0 for each mode (2..5) and zone (0..2).
            foreach (int mode in new[] { 2, 3, 4, 5 })
                for (int zone = 0; zone < 3; zone++) Assert.Single(SQLManage.GetColorData(mode, zone).Rows);
        }
        finally { File.Delete(db); }
    }
}
