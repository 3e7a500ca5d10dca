/*
 * Stores and loads per-profile device settings in a SQLite database whose file path is KBSqlPath.
 * It uses a ProfileDB table for each profile's key, light, mouse-parameter and macro-relation
 * blobs plus link and icon columns, and a MacroDB table keyed by ProfileID and MacroID. Every
 * object written to a blob column goes through SerializeObjectToData (Newtonsoft JSON,
 * Encoding.Default bytes, then GZip), and every blob read back goes through
 * DeSerializeDataToString and DeserializeJsonToObject in the reverse order, so the two paths must
 * stay matched. Most writes use ParamSaveData, which reports success only when a row was affected,
 * and most reads use QueryTable, which fills a DataTable. LoadUsingProfileEntity writes its
 * results into MainWindow.MainProfileEntity rather than returning them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace G90Pro.Cmd
{
    /// <summary>
    /// Static helper with no instance state; the only shared state is KBSqlPath, and each database
    /// call opens and disposes its own connection.
    /// </summary>
    public class KBSQLManage
    {
        /// <summary>
        /// Path of the SQLite database file, read every time a connection string is built, so it
        /// has to be assigned before any query or save runs.
        /// </summary>
        public static string KBSqlPath;
        /// <summary>
        /// Within this class, only SelectData branches on this enum, and its switch handles only
        /// ProfileSelectAll and ProfileAppSwicth.
        /// </summary>
        public enum SaveType
        {
            NewProfile,//保存方案
            DelProflie,//删除方案
            EditKeyData,//更改按键键值更新数据
            EditLightData,//更改灯光数据
            ProfileSelectAll,
            ProfileAppSwicth,
        }
        /// <summary>
        /// Picks which statement MacroDataMethod builds: MacroItemData inserts a new macro row,
        /// UpMacroNameData and UpMacroItemData update one, and DelMacro deletes one.
        /// </summary>
        public enum MacroManageType
        {
            MacroNameData,
            MacroItemData,
            UpMacroNameData,
            UpMacroItemData,
            DelMacro
        }
        #region 保存按键宏键值个数据
        /// <summary>
        /// Serializes the key list and the macro relation bytes into separate compressed JSON blobs
        /// and overwrites both columns on the ProfileDB row whose ProfileID matches. The bool from
        /// ParamSaveData is discarded, so a missing row or a failed write is not reported to the
        /// caller.
        /// </summary>
        public static void SaveKeyAndMacro(ObservableCollection<KeyCommon> KeyCommonList, byte[] MacroRelationbyte, string UsingProfileName, int UsingProfileID)
        {
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            SQLiteParameter[] param = new SQLiteParameter[] {
            new SQLiteParameter("@KeyData", DbType.Binary),
            new SQLiteParameter("@MacroRelationByte", DbType.Binary),
            new SQLiteParameter("@ProfileName", DbType.String),
            new SQLiteParameter("@ProfileID", DbType.Int32)
        };
            //按键处理----保存一份并用于切换
            byte[] keyBytes = SerializeObjectToData(KeyCommonList);
            // The byte array also goes through JSON, where Newtonsoft writes a byte[] as a base64
            // string; LoadUsingProfileEntity reads it back with DeserializeJsonToObject<byte[]> to
            // get the original bytes.
            byte[] relationBytes = SerializeObjectToData(MacroRelationbyte);
            param[0].Value = keyBytes;
            param[1].Value = relationBytes;
            param[2].Value = UsingProfileName;
            param[3].Value = UsingProfileID;
            // Rows are matched by ProfileID alone, so the key and relation data follow the numeric
            // ID rather than the profile's name.
            string sql = "UPDATE ProfileDB SET KeyData=@KeyData,MacroRelationByte=@MacroRelationByte WHERE  ProfileID =@ProfileID  ";
            ParamSaveData(sql, param);
        }
        #endregion
        #region 保存DPI和回报率
        /// <summary>
        /// Same serialize-and-update pattern as SaveKeyAndMacro, but it only replaces the
        /// MouseParameter blob of the row matched by ProfileID, and the save result is discarded.
        /// </summary>
        public static void SaveDPIAndRP(MouseParameter mouseParameter, string UsingProfileName, int UsingProfileID)
        {
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            SQLiteParameter[] param = new SQLiteParameter[] {
            new SQLiteParameter("@MouseParameter", DbType.Binary),
            new SQLiteParameter("@ProfileName", DbType.String),
            new SQLiteParameter("@ProfileID", DbType.Int32)
        };
            byte[] mouseBytes = SerializeObjectToData(mouseParameter);
            param[0].Value = mouseBytes;
            param[1].Value = UsingProfileName;
            param[2].Value = UsingProfileID;

            string sql = "UPDATE ProfileDB SET MouseParameter=@MouseParameter WHERE  ProfileID =@ProfileID  ";
            ParamSaveData(sql, param);

        }
        #endregion

        #region 查找DPI和回报率
        /// <summary>
        /// Returns null when no ProfileDB row has this ID. Otherwise only the first row's
        /// MouseParameter blob is decompressed and decoded. A NULL column would make the byte[]
        /// cast throw, because DBNull cannot be cast to byte[].
        /// </summary>
        public static MouseParameter FindMouseParameter(int UsingProfileID)
        {

            MouseParameter mouseParameter = null;
            string sql = "select MouseParameter from ProfileDB where ProfileID='" + UsingProfileID + "'";
            DataTable dt = QueryTable(sql);
            //将数据集读取到实体列表里
            if (dt.Rows.Count > 0)
            {
                // The query selects a single column, so index 0 is the MouseParameter blob.
                byte[] mouseBytes = (byte[])dt.Rows[0][0];
                string serializeData = DeSerializeDataToString(mouseBytes);
                mouseParameter = DeserializeJsonToObject<MouseParameter>(serializeData);
            }
            return mouseParameter;
        }
        #endregion

        /// <summary>
        /// Loads the KeyData blob of the row that matches both ProfileID and ProfileName. If
        /// nothing matches, the empty collection created here is returned. If several rows match,
        /// each one replaces Key_List in turn and the last row wins.
        /// </summary>
        public static ObservableCollection<KeyCommon> ReadTesting(string ProfileName,int ProfileID)
        {
            ObservableCollection<KeyCommon> Key_List = new ObservableCollection<KeyCommon>();
            // The ID is concatenated into the text while the name is bound as a parameter, so only
            // the name goes through parameter binding.
            string sql = "select * from ProfileDB where ProfileID='" + ProfileID + "' and ProfileName=@ProfileName";
            DataTable dt = QueryTable(sql, new SQLiteParameter("@ProfileName", ProfileName));
            foreach (DataRow item in dt.Rows)
            {
                byte[] keyBytes = (byte[])item["KeyData"];
                string serializeData = DeSerializeDataToString(keyBytes);
                Key_List = DeserializeJsonToObject<ObservableCollection<KeyCommon>>(serializeData);
            }
            return Key_List;
        }

        /// <summary>
        /// 宏节点
        /// </summary>
        /// <param name="MacroType">操作方式</param>
        /// <param name="NewMacro">宏内容实体</param>
        public static int MacroDataMethod(Macro NewMacro, MacroManageType MacroType, int ProfileID)
        {
            // Builds one statement and parameter set for MacroType and runs it through
            // ParamSaveData. It returns 1 when at least one row changed and 0 otherwise, and the
            // catch below also turns any exception into 0, for example a null NewMacro or a null
            // MacroItemData.
            int Result = 0;
            SQLiteParameter[] param = null;
            string sql = string.Empty;
            try
            {
                switch (MacroType)
                {
                    // Renames a macro in place. The row is found by ProfileID together with
                    // MacroID, so the same MacroID under another profile is left alone.
                    case MacroManageType.UpMacroNameData:

                        param = new SQLiteParameter[] {
                            new SQLiteParameter("@ProfileID", DbType.String),
                            new SQLiteParameter("@MacroID", DbType.Int32),
                            new SQLiteParameter("@MacroName", DbType.String)
                        };

                        sql = "Update MacroDB set MacroName=@MacroName where ProfileID=@ProfileID and MacroID=@MacroID";
                        param[0].Value = ProfileID;
                        param[1].Value = NewMacro.MacroID;
                        param[2].Value = NewMacro.MacroName;

                        break;
                    // Rewrites a macro's stored steps and repeat count. Only MacroLayers is copied
                    // into a fresh MacroDatas before serialization, so any other member of
                    // MacroItemData is not persisted.
                    case MacroManageType.UpMacroItemData:

                        byte[] updateBytes;
                        #region 宏序列化
                        MacroDatas updateData = new MacroDatas();
                        updateData.MacroLayers = NewMacro.MacroItemData.MacroLayers;
                        updateBytes = SerializeObjectToData(updateData);
                        #endregion

                        param = new SQLiteParameter[] {
                            new SQLiteParameter("@ProfileID", DbType.Int32),
                            new SQLiteParameter("@MacroID", DbType.Int32),
                            new SQLiteParameter("@MacroName", DbType.String),
                            new SQLiteParameter("@MacroData", DbType.Binary),
                            new SQLiteParameter("@RepeateTime", DbType.Int32)
                        };

                        param[0].Value = ProfileID;
                        param[1].Value = NewMacro.MacroID;
                        param[2].Value = NewMacro.MacroName;
                        param[3].Value = updateBytes;
                        param[4].Value = NewMacro.RepeateTime;

                        // MacroName is part of the WHERE clause, so the update only hits a row
                        // whose stored name still equals NewMacro.MacroName. After a rename, send
                        // UpMacroNameData first, or this update matches nothing and returns 0.
                        sql = "Update MacroDB set MacroData=@MacroData,RepeateTime=@RepeateTime  where ProfileID=@ProfileID and MacroID=@MacroID and MacroName=@MacroName";
                        break;
                    case MacroManageType.MacroNameData:

                        break;

                    // Inserts a new macro row, serializing only MacroLayers in the same way as the
                    // update branch so that the stored blobs keep one shape.
                    case MacroManageType.MacroItemData:
                        //序列化
                        #region 宏序列化
                        MacroDatas macroData = new MacroDatas();
                        macroData.MacroLayers = NewMacro.MacroItemData.MacroLayers;
                        byte[] macroBytes = SerializeObjectToData(macroData);
                        #endregion

                        param = new SQLiteParameter[] {
                            new SQLiteParameter("@ProfileID", DbType.Int32),
                            new SQLiteParameter("@MacroID", DbType.Int32),
                            new SQLiteParameter("@MacroName", DbType.String),
                            new SQLiteParameter("@MacroData", DbType.Binary),
                            new SQLiteParameter("@RepeateTime", DbType.Int32)
                        };


                        param[0].Value = ProfileID;
                        param[1].Value = NewMacro.MacroID;
                        param[2].Value = NewMacro.MacroName;
                        param[3].Value = macroBytes;
                        param[4].Value = NewMacro.RepeateTime;

                        // The VALUES list is positional, so MacroDB's columns must be in exactly
                        // this order: ProfileID, MacroID, MacroName, MacroData, RepeateTime.
                        sql = "insert into MacroDB values(@ProfileID,@MacroID,@MacroName,@MacroData,@RepeateTime)";
                        break;

                    case MacroManageType.DelMacro:
                        // Deletes the macro identified by MacroID within the given profile; the
                        // MacroRelationByte blob in ProfileDB is not touched here.
                        param = new SQLiteParameter[] {
                            new SQLiteParameter("@MacroID", DbType.Int32),
                            new SQLiteParameter("@ProfileID", DbType.String)
                        };
                        sql = "Delete from MacroDB where MacroID=@MacroID and ProfileID=@ProfileID";
                        param[0].Value = NewMacro.MacroID;
                        param[1].Value = ProfileID;

                        break;
                    default:
                        break;
                }

                // ParamSaveData returns true only when a row was affected, so an update or delete
                // that matches no row gives 0, just as an error does.
                Result = ParamSaveData(sql, param) ? 1 : 0;
            }

            catch (Exception)
            {
                // Exceptions raised while building parameters, before ParamSaveData runs, end up
                // here and give the same 0 as a failed write.
                Result = 0;
            }

            return Result;

        }

        /// <summary>
        /// Returns every macro stored for ProfileID, one Macro per MacroDB row, in the order SQLite
        /// returns them; no rows gives an empty collection.
        /// </summary>
        public static ObservableCollection<Macro> ReadAllMacroInUsingProfile(int ProfileID)
        {
            var allMacroList = new ObservableCollection<Macro>();

            string sql = string.Empty;
            // The ID is appended unquoted, unlike LoadAllMacroInProfile, which quotes it; both
            // forms select the same macros list shape.
            sql = "select * from MacroDB where ProfileID=" + ProfileID;
            DataTable dt = QueryTable(sql);
            foreach (DataRow item in dt.Rows)
            {
                if (item == null)
                    continue;

                #region 清洗数据
                // Each blob is decompressed, decoded as text and parsed back into a MacroDatas,
                // which is the reverse of the serialization in MacroDataMethod.
                byte[] macroBytes = (byte[])item["MacroData"];
                string serializeData = DeSerializeDataToString(macroBytes);
                Macro macro = new Macro();
                var macroData = DeserializeJsonToObject<MacroDatas>(serializeData);
                // Convert.ToInt16 throws an OverflowException for stored values outside -32768 to
                // 32767, which aborts the whole load.
                macro.MacroID = Convert.ToInt16(item["MacroID"]);
                macro.RepeateTime = Convert.ToInt16(item["RepeateTime"]);
                macro.MacroName = item["MacroName"].ToString();
                macro.MacroItemData = macroData;
                allMacroList.Add(macro);
                #endregion
            }
            return allMacroList;
        }
       
       

        /// <summary>
        /// 查找配置
        /// </summary>
        /// <param name="MyDirEntity">空外壳</param>
        /// <param name="Save">查询类型</param>
        /// <returns>返回配置根节点下的所有配置配置</returns>
        public static DataTable SelectData(DriverEntity MyDirEntity, SaveType Save, string profileName)
        {
            // Returns the rows for the chosen listing. ProfileSelectAll reads the listed ProfileDB
            // columns for every row with ProfileID above 0, and ProfileAppSwicth reads from a
            // table named Profile rather than ProfileDB.
            string sql = string.Empty;
            switch (Save)
            {

                case SaveType.ProfileSelectAll:
                    sql = string.Format("select Number,ProfileName,ProfileID,IsUsing,IsChooseLink,LinkName,PID,Icon,DeciveName from ProfileDB  where ProfileID>0");
                    break;

                case SaveType.ProfileAppSwicth:
                    sql = string.Format("select Number,ProfileName,IsChooseLink,LinkName,PID from Profile");
                    break;
                default:
                    break;
            }

            return QueryTable(sql);
        }
        /// <summary>
        /// 更改方案名称
        /// </summary>
        /// <param name="ProfileID">ID</param>
        /// <param name="NewProfileName">新的名称</param>
        /// <returns></returns>
        public static int UpdateProfileName(int ProfileID, string NewProfileName, string oldProfileName)
        {
            // Renames a profile only when both its ID and its current name match. It returns the
            // number of rows changed, so 0 means no row had that ID and name pair.
            int Result = 0;
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;

            string sql = "Update ProfileDB set ProfileName=@NewProfileName where ProfileName=@OldProfileName and ProfileID=" + ProfileID;
            using (SQLiteConnection con = new SQLiteConnection(sb.ConnectionString))
            {
                con.Open();
                // SQLite transactions belong to the connection, so the command below runs inside
                // this transaction even though it is not given the transaction object.
                using (SQLiteTransaction bulkPreTrans = con.BeginTransaction())
                {
                    using (SQLiteCommand Sqlcmd = new SQLiteCommand(sql, con))
                    {
                        Sqlcmd.Parameters.AddWithValue("@NewProfileName", NewProfileName);
                        Sqlcmd.Parameters.AddWithValue("@OldProfileName", oldProfileName);
                        Result = Sqlcmd.ExecuteNonQuery();

                        // The commit happens only if a row was actually renamed. Rolling back a
                        // zero-row update leaves the database as it was.
                        if (Result > 0)
                            bulkPreTrans.Commit();
                        else
                            bulkPreTrans.Rollback();
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// 新建方案
        /// </summary>
        /// <param name="MyDirEntity">配置实体</param>
        /// <param name="ProfileName">方案名称</param>
        /// <param name="Number">方案序号</param>
        /// <returns></returns>
        public static bool InsertProfile(MouseProfileEntity MyDirEntity, string ProfileName, int Number)
        {
            // Inserts one complete ProfileDB row built from MyDirEntity, with its key, light,
            // macro relation and mouse parameter objects each stored as a compressed JSON blob. It
            // returns ParamSaveData's result, so true means the row was written.
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            SQLiteParameter[] param = new SQLiteParameter[] {
            new SQLiteParameter("@ProfileName", DbType.String),
            new SQLiteParameter("@Number", DbType.Int16),
            new SQLiteParameter("@ProfileID", DbType.Int16),

            new SQLiteParameter("@KeyData", DbType.Binary),
            new SQLiteParameter("@LightData", DbType.Binary),
            new SQLiteParameter("@MouseParameter", DbType.Binary),
            new SQLiteParameter("@MacroRelationByte", DbType.Binary),

            new SQLiteParameter("@IsUsing", DbType.Boolean),
            new SQLiteParameter("@IsChooseLink", DbType.Boolean),
            new SQLiteParameter("@linkName", DbType.String),
            new SQLiteParameter("@PID", DbType.Int32),
            new SQLiteParameter("@APPImage", DbType.Binary),
              new SQLiteParameter("@Icon", DbType.Binary),
              new SQLiteParameter("@DeciveName", DbType.String)
            };
            byte[] KeyData = SerializeObjectToData(MyDirEntity.Key_List);
            byte[] LightData = SerializeObjectToData(MyDirEntity.Lightentity);
            byte[] MacroRelationByte = SerializeObjectToData(MyDirEntity.MacroRelationByte);
            byte[] MouseParameterData = SerializeObjectToData(MyDirEntity.MouseParameterEntity);

            param[0].Value = ProfileName;
            param[1].Value = Number;
            // Number is bound to both @Number and @ProfileID, so a new profile's ID equals its
            // sequence number. Every later lookup by ProfileID relies on that value.
            param[2].Value = Number;
            param[3].Value = KeyData;
            param[4].Value = LightData;
            param[5].Value = MouseParameterData;
            param[6].Value = MacroRelationByte;

            // A new profile starts inactive; SwitchProfile is what sets IsUsing. Link, PID, app
            // image and icon start as null.
            param[7].Value = false;
            param[8].Value = null;
            param[9].Value = null;
            param[10].Value = null;
            param[11].Value = null;
            param[12].Value = null;
            param[13].Value = MyDirEntity.DeciveName;
            // The insert is positional with fourteen values, so ProfileDB's column order must
            // match this list exactly.
            string sql = "INSERT INTO ProfileDB  VALUES(@ProfileName,@Number,@ProfileID,@KeyData,@LightData,@MouseParameter,@MacroRelationByte,@IsUsing,@IsChooseLink,@linkName,@PID,@APPImage,@Icon,@DeciveName)";

            return ParamSaveData(sql, param);

        }

        /// <summary>
        /// Finds macros with the given name in any profile whose ProfileName matches, through the
        /// subquery. It returns one Macro per matching row, and an empty list when none match.
        /// </summary>
        public static List<Macro> SelectMacro(string ProfileName, string Name)
        {

            #region 宏节点
            List<Macro> macros = new List<Macro>();
            string sql = "select * from MacroDB where MacroName=@MacroName and ProfileID in (select ProfileID from ProfileDB where ProfileName=@ProfileName)";
            DataTable dt = QueryTable(sql, new SQLiteParameter("@MacroName", Name), new SQLiteParameter("@ProfileName", ProfileName));
            foreach (DataRow item in dt.Rows)
            {
                #region 清洗数据
                byte[] macroBytes = (byte[])item["MacroData"];
                string serializeData = DeSerializeDataToString(macroBytes);
                Macro macroItem = new Macro();
                var macroData = DeserializeJsonToObject<MacroDatas>(serializeData);
                macroItem.MacroID = Convert.ToInt16(item["MacroID"]);
                // Every row was selected by MacroName = @MacroName, so the name in the first row
                // equals the name of the row being built.
                macroItem.MacroName = dt.Rows[0]["MacroName"].ToString();
                macroItem.RepeateTime = Convert.ToInt16(item["RepeateTime"]);
                macroItem.MacroItemData = macroData;
                macros.Add(macroItem);
                #endregion
            }
            return macros;
            #endregion

        }

        /// <summary>
        /// Looks up one macro by MacroID within a profile. When nothing matches, the new, empty
        /// Macro created here is returned instead of null, so callers cannot use null to detect a
        /// missing macro.
        /// </summary>
        public static Macro FindMacro(int ProfileID,string ID)
        {

            #region 宏节点
            Macro macro = new Macro();
            string sql = "select * from MacroDB where MacroID=@MacroID and ProfileID='" + ProfileID + "'";
            DataTable dt = QueryTable(sql, new SQLiteParameter("@MacroID", ID));
            // If several rows match, each one overwrites the same Macro object, so the last row's
            // data is what comes back.
            foreach (DataRow item in dt.Rows)
            {

                #region 清洗数据
                byte[] macroBytes = (byte[])item["MacroData"];
                string serializeData = DeSerializeDataToString(macroBytes);
                var macroData = DeserializeJsonToObject<MacroDatas>(serializeData);
                macro.MacroID = Convert.ToInt16(item["MacroID"]);
                macro.MacroName = dt.Rows[0]["MacroName"].ToString();
                macro.RepeateTime = Convert.ToInt16(item["RepeateTime"]);
                macro.MacroItemData = macroData;



                #endregion
            }
            return macro;
            #endregion

        }

        /// <summary>
        /// Same row-to-Macro mapping as ReadAllMacroInUsingProfile, but it takes the name from each
        /// row itself and quotes the ID in the SQL text.
        /// </summary>
        public static ObservableCollection<Macro> LoadAllMacroInProfile(int ProfileID)
        {

            #region 宏节点
            ObservableCollection<Macro> macros = new ObservableCollection<Macro>();
            string sql = "select * from MacroDB where ProfileID='"+ ProfileID + "'";
            DataTable dt = QueryTable(sql);
            foreach (DataRow item in dt.Rows)
            {
                #region 清洗数据
                byte[] macroBytes = (byte[])item["MacroData"];
                string serializeData = DeSerializeDataToString(macroBytes);
                Macro macroItem = new Macro();
                var macroData = DeserializeJsonToObject<MacroDatas>(serializeData);
                macroItem.MacroID = Convert.ToInt16(item["MacroID"]);
                macroItem.MacroName = item["MacroName"].ToString();
                macroItem.RepeateTime = Convert.ToInt16(item["RepeateTime"]);
                macroItem.MacroItemData = macroData;
                macros.Add(macroItem);
                #endregion
            }
            return macros;
            #endregion

        }
        #region 加载方案内容实体
        /// <summary>
        /// Loads the four blobs of the ProfileDB row for UsingProfileID straight into
        /// MainWindow.MainProfileEntity. If no row has that ID, dt.Rows[0] throws an
        /// IndexOutOfRangeException before anything is assigned.
        /// </summary>
        public static void LoadUsingProfileEntity(int UsingProfileID)
        {

            #region 宏节点
            ObservableCollection<Macro> macro = new ObservableCollection<Macro>();
            string sql = "select * from ProfileDB where ProfileID='" + UsingProfileID + "'";
            DataTable dt = QueryTable(sql);


            // The fields are assigned one after another, so an exception while decoding a later
            // blob leaves the earlier fields already replaced.
            byte[] keyBytes = (byte[])dt.Rows[0]["KeyData"];
            string keyJson = DeSerializeDataToString(keyBytes);
            MainWindow.MainProfileEntity.Key_List = DeserializeJsonToObject<ObservableCollection<KeyCommon>>(keyJson);

            byte[] relationBytes = (byte[])dt.Rows[0]["MacroRelationByte"];
            string relationJson = DeSerializeDataToString(relationBytes);
            // The relation bytes were stored as JSON of a byte[], that is a base64 string, so they
            // are read back as byte[] to get the original array.
            MainWindow.MainProfileEntity.MacroRelationByte = DeserializeJsonToObject<byte[]>(relationJson);

            byte[] lightBytes = (byte[])dt.Rows[0]["LightData"];
            string lightJson = DeSerializeDataToString(lightBytes);
            MainWindow.MainProfileEntity.Lightentity = DeserializeJsonToObject<LightCommon>(lightJson);

            byte[] mouseBytes = (byte[])dt.Rows[0]["MouseParameter"];
            string mouseJson = DeSerializeDataToString(mouseBytes);
            MainWindow.MainProfileEntity.MouseParameterEntity = DeserializeJsonToObject<MouseParameter>(mouseJson);

            #endregion

        }
        #endregion
        #region 删除配置与配置下所有宏
        /// <summary>
        /// 删除配置与配置下所有宏
        /// </summary>
        /// <param name="ProfileID">配置ID</param>
        public static void DelProfileAndMacro(int ProfileID)
        {
            // Deletes the profile row and then its macros. The two deletes use separate
            // connections and transactions, so the second one runs, and can succeed, whether or
            // not the first removed anything.
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            string sql = "Delete from ProfileDB where ProfileID='" + ProfileID + "'";

            using (SQLiteConnection con = new SQLiteConnection(sb.ConnectionString))
            {
                con.Open();
                using (SQLiteTransaction setTran = con.BeginTransaction())
                {
                    using (SQLiteCommand Sqlcmd = new SQLiteCommand(sql, con))
                    {
                        int result = Sqlcmd.ExecuteNonQuery();
                        //大于0 说明成功
                        if (result > 0)
                            setTran.Commit();
                        else
                            setTran.Rollback();
                    }
                }
            }




            // The macros are deleted by ProfileID alone, so they go even when no ProfileDB row
            // existed for that ID.
            sql = "Delete from MacroDB where ProfileID='" + ProfileID + "'";

            using (SQLiteConnection con = new SQLiteConnection(sb.ConnectionString))
            {
                con.Open();
                using (SQLiteTransaction setTran = con.BeginTransaction())
                {
                    using (SQLiteCommand Sqlcmd = new SQLiteCommand(sql, con))
                    {
                        int result = Sqlcmd.ExecuteNonQuery();
                        //大于0 说明成功
                        if (result > 0)
                            setTran.Commit();
                        else
                            setTran.Rollback();
                    }
                }
            }
        }
        #endregion
        #region 切换方案
        /// <summary>
        /// 切换方案
        /// </summary>
        /// <param name="ProfileName"></param>
        public static void SwitchProfile(string ProfileName)
        {
            // Makes exactly the rows named ProfileName the active profile. Both updates share one
            // transaction: if the clear touches no row, or the name matches no row, everything is
            // rolled back and the previous IsUsing flags stay. If several rows share the name, all
            // of them are marked active.
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            // Clears the active flag on every profile first, so after the commit only the rows
            // matched by name are left with IsUsing=1.
            string sql = string.Format("UPDATE ProfileDB SET  IsUsing=0");
            using (SQLiteConnection con = new SQLiteConnection(sb.ConnectionString))
            {
                con.Open();
                using (SQLiteTransaction setTran = con.BeginTransaction())
                {
                    using (SQLiteCommand Sqlcmd = new SQLiteCommand(sql, con))
                    {
                        int result = Sqlcmd.ExecuteNonQuery();
                        //大于0 说明成功
                        if (result > 0)
                        {
                            string sql2 = "UPDATE ProfileDB SET  IsUsing=1 where ProfileName=@ProfileName";
                            // The same command object is reused. The name parameter is added only
                            // after the first statement has run, because the clear statement takes
                            // no parameters.
                            Sqlcmd.CommandText = sql2;
                            Sqlcmd.Parameters.AddWithValue("@ProfileName", ProfileName);
                            if (Sqlcmd.ExecuteNonQuery() > 0)

                                setTran.Commit();
                            else
                                setTran.Rollback();
                        }
                        else
                        {
                            setTran.Rollback();
                        }
                    }
                }
            }
        }
        #endregion
        #region 保存按键数据
        /// <summary>
        /// Replaces the LightData blob of the row matched by ProfileID and returns 1 when a row was
        /// updated, 0 when none was or the write failed.
        /// </summary>
        public static int UpdateLightData(int ProfileID, LightCommon NewLightData)
        {
            int Result = 0;
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            //序列化

            byte[] lightBytes = SerializeObjectToData(NewLightData);
            SQLiteParameter[] param = new SQLiteParameter[] {
            new SQLiteParameter("@ProfileID", DbType.Int32),
            new SQLiteParameter("@LightData", DbType.Binary)
        };
            param[0].Value = ProfileID;
            param[1].Value = lightBytes;
            string sql = "Update ProfileDB set LightData=@LightData where ProfileID=@ProfileID";
            Result = ParamSaveData(sql, param) ? 1 : 0;


            return Result;
        }

        /// <summary>
        /// 保存按键数据
        /// </summary>
        /// <param name="keyList"></param>
        public static void KeyDataSave(ObservableCollection<KeyCommon> keyList, string ProfileName)
        {
            // Replaces KeyData by ProfileName rather than by ID, so every row carrying that name
            // gets the same key list. The save result is discarded.
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = KBSqlPath;
            SQLiteParameter[] param = new SQLiteParameter[]{
                new SQLiteParameter("@KeyData"),
                new SQLiteParameter("@ProfileName")
        };
            //按键处理----保存一份并用于切换
            byte[] keyBytes = SerializeObjectToData(keyList);
            param[0].Value = keyBytes;
            param[1].Value = ProfileName;
            string sql = "UPDATE ProfileDB SET KeyData=@KeyData WHERE ProfileName = @ProfileName ";
            ParamSaveData(sql, param);
        }
        #endregion
        #region 基本数据库操作方法
        /// <summary>
        /// 查询表返回datatable
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="parameters">sql参数</param>
        /// <returns></returns>
        private static DataTable QueryTable(string sql, params SQLiteParameter[] parameters)
        {
            // Runs a query and returns its rows in a new DataTable. Callers pass either nothing or
            // SQLiteParameter objects for any @ names used in sql.
            DataTable dt = new DataTable();
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            //获取或设置数据库的路径
            sb.DataSource = KBSqlPath;
            //去数据库开启连接
            using (SQLiteConnection con = new SQLiteConnection(sb.ConnectionString))
            {
                //打开连接
                con.Open();
                // The transaction only wraps the read. It is disposed without a commit, which
                // rolls it back, and for a SELECT that changes nothing.
                using (SQLiteTransaction bulkPreTrans = con.BeginTransaction())
                {
                    using (SQLiteCommand Sqlcmd = new SQLiteCommand(sql, con))
                    {
                        // With no arguments the params array is empty rather than null, so this
                        // check matters only when null is passed explicitly.
                        if (parameters != null)
                        {
                            Sqlcmd.Parameters.AddRange(parameters);
                        }
                        // Fill uses the connection that is already open and loads every row and
                        // column that the query returns.
                        SQLiteDataAdapter da = new SQLiteDataAdapter(Sqlcmd);
                        da.Fill(dt);
                    }
                }
            }
            return dt;
        }









        /// <summary>
        /// Parses JSON into T. The `as` cast gives null both for JSON null and when the parsed
        /// object is not a T, so callers receive null rather than an exception in those cases.
        /// </summary>
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {

            var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
            var stringReader = new System.IO.StringReader(json);
            var jsonTextReader = new Newtonsoft.Json.JsonTextReader(stringReader);
            object deserialized = jsonSerializer.Deserialize(jsonTextReader, typeof(T));
            return deserialized as T;

        }

        /// <summary>
        /// Reverse of SerializeObjectToData: it GZip-decompresses the bytes, then decodes them as
        /// text. Encoding.Default depends on the platform, so a blob is readable only where it
        /// gives the same encoding as when the blob was written.
        /// </summary>
        public static string DeSerializeDataToString(byte[] Sour)
        {
            byte[] decompressed = Decompress(Sour);
            return Encoding.Default.GetString(decompressed);

        }
        /// <summary>
        /// Turns any object into its stored form: Newtonsoft JSON, encoded with Encoding.Default,
        /// then GZip-compressed by Compress. Text that the encoding cannot represent does not
        /// survive the round trip.
        /// </summary>
        public static byte[] SerializeObjectToData(object o)
        {

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(o);
            byte[] jsonBytes = Encoding.Default.GetBytes(json);
            return Compress(jsonBytes);

        }
        /// <summary>
        /// Executes a non-query and returns true only when it reports more than zero affected rows.
        /// An UPDATE that matches no row returns 0 and gives false. An exception is swallowed and
        /// leaves result at -1, which also gives false, so callers cannot tell the two cases apart.
        /// </summary>
        public static bool ParamSaveData(string sql, SQLiteParameter[] parameters)
        {
            int result = -1;
            try
            {
                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
                sb.DataSource = KBSqlPath;
                using (SQLiteConnection con = new SQLiteConnection(sb.ConnectionString))
                {
                    con.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        if (parameters != null)
                        {
                            cmd.Parameters.AddRange(parameters);
                        }
                        result = cmd.ExecuteNonQuery();
                    }
                    con.Close();
                }
            }
            catch (Exception)
            {
            }

            if (result > 0)
                return true;
            return false;
        }


        ///压缩
        ///
        public static byte[] Compress(byte[] data)
        {
            // Gzips data in memory. The GZipStream is opened with leaveOpen set to true, so
            // closing it writes the GZip trailer without closing ms, and ms can still be read
            // afterwards. Empty input still yields a small, valid GZip stream, and any error is
            // rethrown as a plain Exception carrying only the original message.
            try
            {
                var ms = new MemoryStream();
                var zip = new GZipStream(ms, CompressionMode.Compress, true);
                zip.Write(data, 0, data.Length);
                // The close must come before ms.Length is read, otherwise buffered compressed
                // bytes and the trailer would not yet be in ms.
                zip.Close();
                var buffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// 解压
        public static byte[] Decompress(byte[] data)
        {
            // Inflates a GZip byte array back to its original bytes; data that is not valid GZip
            // makes Read throw, which surfaces as a plain Exception with the original message.
            try
            {
                var ms = new MemoryStream(data);
                var zip = new GZipStream(ms, CompressionMode.Decompress, true);
                var msreader = new MemoryStream();
                // Output is copied in 4096-byte chunks, so input of any size works without knowing
                // the decompressed length in advance.
                var buffer = new byte[0x1000];
                while (true)
                {
                    var bytesRead = zip.Read(buffer, 0, buffer.Length);
                    // Read returns 0 once the compressed stream is exhausted, which ends the loop.
                    if (bytesRead <= 0)
                    {
                        break;
                    }
                    msreader.Write(buffer, 0, bytesRead);
                }
                zip.Close();
                ms.Close();
                msreader.Position = 0;
                // ToArray copies the whole stream content regardless of Position, giving exactly
                // the decompressed bytes.
                buffer = msreader.ToArray();
                msreader.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

    }
}
