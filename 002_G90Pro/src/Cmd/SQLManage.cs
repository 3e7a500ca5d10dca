/*
 * Stores and reads a mouse driver's settings in one SQLite file whose path is held in SqlPath,
 * which must be set before any database call. Reads go through QueryTable, which opens a new
 * connection for each call and fills a DataTable. Writes go through ParamSaveData, which runs one
 * parameterized non-query and counts it a success only when a positive row count comes back. Key
 * lists, macro layers and exported profiles are stored as JSON text, encoded with Encoding.Default
 * and then GZip-compressed. SerializeObjectToData writes them, and DeSerializeDataToString
 * followed by DeserializeJsonToObject reads them back. Several save methods read static state on
 * MainWindow (MyDirEntity, CurrentProfile, DriverEntityList, FwProfileNames), so that state must
 * be filled in before they run.
 */
using G90Pro.子界面;
using Newtonsoft.Json;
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
using System.Windows.Media;

namespace G90Pro.Cmd
{
    public class SQLManage
    {
        /// <summary>
        /// Every method builds a new connection string from this value on each call, so a change
        /// takes effect on the next database call.
        /// </summary>
        public static string SqlPath;//数据库文件路径

        /// <summary>
        /// 获取最后数据
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectLastValue()
        {
            // Any exception here, such as a missing file or table, is caught and turned into an
            // empty DataTable, so callers cannot tell a failure from a table with no saved row.
            try
            {
                int pid = 1;
                DataTable dt = new DataTable();
                // The PID is concatenated into the SQL text, so with pid fixed at 1 the statement
                // filters on PID=1 and returns only that row, or none.
                dt = QueryTable(string.Format("select * from  LastSaveData  where PID="+ pid + ""));
                return dt;
            }
            catch (Exception ex)
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// 本地
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectLocalProfile()
        {
            // Unlike SelectLastValue, this has no try/catch, so exceptions from QueryTable reach
            // the caller.
            return QueryTable("select * from  LocalMouseProfile"); 
        }

        /// <summary>
        /// Runs one query and returns its rows. When the method is called with no parameters, the
        /// params array is empty rather than null, so AddRange receives an empty array. The
        /// connection and command are disposed before the filled table is returned, so the table
        /// stays usable after the connection is gone.
        /// </summary>
        private static DataTable QueryTable(string sql, params SQLiteParameter[] parameters)
        {
            DataTable table = new DataTable();

            using (SQLiteConnection conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = SqlPath }.ConnectionString))
            {
                conn.Open();
                using (var openTransaction = conn.BeginTransaction())
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        if (parameters != null)
                        {
                            cmd.Parameters.AddRange(parameters);
                        }
                        var adptDataAdapter = new SQLiteDataAdapter(cmd);
                        // Fill builds the columns from the result schema and adds one DataRow per
                        // result row, so an empty result gives a table with columns and no rows.
                        adptDataAdapter.Fill(table);
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// 对象序列化 -> 压缩流 返回字节数组
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static byte[] SerializeObjectToData(object o)
        {
            // Uses Newtonsoft.Json with its default settings, so the JSON holds the object's
            // public properties.
            string json = JsonConvert.SerializeObject(o);
            // Encoding.Default depends on the runtime and the machine, so reading must use the
            // same encoding; DeSerializeDataToString uses it too, which keeps the round trip
            // symmetric on one machine.
            byte[] jsonBytes = Encoding.Default.GetBytes(json); //字符串  --  Byte[]
            //压缩后
            var result = Compress(jsonBytes);
            return result;
        }

        /// <summary>
        /// byte[]数组  -->  压缩流
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                //Byte[] --- MemoryStream（字符流）
                var ms = new MemoryStream();
                // leaveOpen is true so that closing the GZipStream flushes its last block and
                // footer into ms without closing ms; ms must still be readable afterwards.
                GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true);//利用GZipStream方法将数据进行压缩
                zip.Write(data, 0, data.Length);
                // The compressor must be closed before ms.Length is read; until then the trailing
                // compressed bytes are not in ms and the copied buffer would be short.
                zip.Close();
                byte[] buffer = new byte[ms.Length];
                // Rewinding to 0 and reading ms.Length bytes copies exactly the compressed output
                // into buffer.
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();
                return buffer;//压缩结束之后return
            }
            catch (Exception e)
            {
                // The rethrown exception carries only the message text, not the original exception
                // type or stack trace.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 解压缩 返回 Byte[]数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                // data must be a complete GZip stream such as Compress produces; other input makes
                // Read throw, and that exception is rethrown below with its message only.
                MemoryStream ms = new MemoryStream(data);  //将压缩的文件数据存储到MemoryStream中
                GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true);  //使用GZipStream读取数据
                MemoryStream msreader = new MemoryStream();//存储解压缩后数据
                // Working buffer of 4096 bytes; each Read returns at most that many decompressed
                // bytes.
                byte[] buffer = new byte[0x1000];//定义缓冲区，保存数据流中的数据
                while (true)//遍历所有缓冲区
                {
                    // For example, 10,000 decompressed bytes come out over several reads of at
                    // most 4096 bytes each until Read returns 0, and each chunk is appended to
                    // msreader in order.
                    int bytesRead = zip.Read(buffer, 0, buffer.Length);//数据流中的数据读取到缓冲区 (返回值为读取长度)
                    if (bytesRead <= 0)//等于 0 就读取结束 结束while(true)的遍历
                    {
                        break;
                    }
                    msreader.Write(buffer, 0, bytesRead);//message.write(buf,int offset, int Length) offset偏移地址 Length读取长度
                }
                zip.Close();
                ms.Close();//关闭内存区
                msreader.Position = 0;
                // ToArray copies everything written to msreader, no matter where its Position is.
                buffer = msreader.ToArray();//将message转换成Byte[]类型
                msreader.Close();
                return buffer;//把解压缩后的数据返回
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 更新或插入数据 增加或修改数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static bool ParamSaveData(string sql, SQLiteParameter[] parameters)
        {
            // Starts at -1 so that an exception caught below leaves a value that is not positive,
            // and the method returns false.
            int result = -1;
            try
            {
                SQLiteConnectionStringBuilder connString = new SQLiteConnectionStringBuilder { DataSource = SqlPath };
                using (SQLiteConnection SqlCon = new SQLiteConnection(connString.ConnectionString))
                {
                    SqlCon.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, SqlCon))
                    {
                        if (parameters != null)
                        {
                            cmd.Parameters.AddRange(parameters);
                        }
                        // ExecuteNonQuery gives the number of rows changed; an UPDATE or DELETE
                        // whose WHERE matches nothing returns 0.
                        result = cmd.ExecuteNonQuery();
                    }
                    SqlCon.Close();
                }
            }
            catch (Exception)
            {
            }
            // false therefore covers both a failed statement and a statement that matched no row;
            // callers cannot tell these apart.
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 反序列化数据 返回 string类型
        /// </summary>
        /// <param name="Sour"></param>
        /// <returns></returns>
        public static string DeSerializeDataToString(byte[] Sour)
        {
            // Undoes the last two steps of SerializeObjectToData: it decompresses, then decodes
            // with the same Encoding.Default, and gives back the JSON text.
            var decompressed = Decompress(Sour);
            string Decompress_json = Encoding.Default.GetString(decompressed);
            return Decompress_json;
        }

        /// <summary>
        /// 反序列化数据 返回 Json类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            // Deserializes through a JsonTextReader into typeof(T); the as cast returns null when
            // the JSON is the literal null or the result is not a T.
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            return o as T;
        }

        public static object ConvertData(bool useBuiltInImage, byte[] Input)
        {
            object result = null;

            // When useBuiltInImage is true, Input is ignored and the built-in resource image is
            // returned as BMP bytes. When it is false, Input is decoded into an image source. The
            // two branches return different types, so callers must cast according to the flag
            // they passed.
            if (useBuiltInImage)
            {
                // Copies the resource image into a new Bitmap and saves it to memory as
                // uncompressed BMP, so result is a byte[] in this branch.
                Bitmap bitmap = new Bitmap(Properties.Resources.本地);

                MemoryStream ms = new MemoryStream();
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                byte[] bmpBytes = ms.ToArray();
                result = bmpBytes;
            }
            else
            {
                MemoryStream ms1 = new MemoryStream(Input);
                // The cast to Bitmap throws if the decoded image is not a bitmap type. ms1 is left
                // open, because an image made by Image.FromStream reads from its stream for as
                // long as the image exists.
                Bitmap image = (Bitmap)System.Drawing.Image.FromStream(ms1);
                result = TaskForm.ChangeBitmapToImageSource(image);
            }
            return result;
        }

        /// <summary>
        /// 保存各个模式
        /// </summary>
        /// <param name="Mode"></param>
        /// <returns></returns>
        public static bool SaveMode(int Mode, DriverEntity de)
        {
            // Matches the row by Number, which receives the slot Mode, and overwrites the profile
            // name along with the other settings. Parameters bind by name, so their order in the
            // array does not need to follow the SQL; the index assignments below do depend on the
            // array order.
            string sql = "Update Profile set ProfileName = @ProfileName,Mouse = @Mouse,KeyList = @KeyList,DPILevel = @DPILevel,DPIXData = @DPIXData,DPIYData = @DPIYData,Reportrate = @Reportrate,Height = @Height,HeightSwitch = @HeightSwitch,Light_Type_Data_1 = @Light_Type_Data_1,Light_Type_Data_2 = @Light_Type_Data_2,Remarks_1 = @Remarks_1,Remarks_2 = @Remarks_2,Remarks_3 = @Remarks_3,Remarks_4 = @Remarks_4,Remarks_5 = @Remarks_5,Apply = @Apply  where Number = @Number";
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Number",DbType.Int16),
                new SQLiteParameter("@ProfileName",DbType.String),
                new SQLiteParameter("@Mouse",DbType.String),
                new SQLiteParameter("@KeyList",DbType.Binary),
                new SQLiteParameter("@DPILevel",DbType.Int16),
                new SQLiteParameter("@DPIXData",DbType.String),
                new SQLiteParameter("@DPIYData",DbType.String),
                new SQLiteParameter("@Reportrate",DbType.Int16),
                new SQLiteParameter("@Height",DbType.Int16),
                new SQLiteParameter("@HeightSwitch",DbType.Int16),
                new SQLiteParameter("@Light_Type_Data_1",DbType.Binary),
                new SQLiteParameter("@Light_Type_Data_2",DbType.Binary),
                new SQLiteParameter("@Remarks_1",DbType.Int16),
                new SQLiteParameter("@Remarks_2",DbType.Int16),
                new SQLiteParameter("@Remarks_3",DbType.Int16),
                new SQLiteParameter("@Remarks_4",DbType.Int16),
                new SQLiteParameter("@Remarks_5",DbType.Int16),
                new SQLiteParameter("@Apply",DbType.Boolean)
            };
            // The key list goes into the KeyList column as a GZip-compressed JSON blob, the same
            // format SelectAllMacro and InputProfile decode.
            byte[] buffer = SerializeObjectToData(de.Key_List);

            parameters[0].Value = Mode;
            parameters[1].Value = de.ProfileName;
            parameters[2].Value = de.Device;
            parameters[3].Value = buffer;
            parameters[4].Value = de.CurrentDPILv;
            // The five X DPI values are joined with single spaces, for example 400, 800, 1600,
            // 3200 and 6400 become "400 800 1600 3200 6400"; a reader must split on spaces to get
            // them back in order.
            parameters[5].Value = "" + de.DPI1_X + " " + de.DPI2_X + " " + de.DPI3_X + " " + de.DPI4_X + " " + de.DPI5_X; ;
            parameters[6].Value = "" + de.DPI1_Y + " " + de.DPI2_Y + " " + de.DPI3_Y + " " + de.DPI4_Y + " " + de.DPI5_Y; ;
            parameters[7].Value = de.ReportRate;
            // Height, HeightSwitch and Remarks_1 to Remarks_5 are always written as 0 here,
            // whatever the entity holds.
            parameters[8].Value = 0;
            parameters[9].Value = 0;
            parameters[10].Value = de.Light_Type_Data_1;
            parameters[11].Value = de.Light_Type_Data_2;
            parameters[12].Value = 0;
            parameters[13].Value = 0;
            parameters[14].Value = 0;
            parameters[15].Value = 0;
            parameters[16].Value = 0;
            parameters[17].Value = de.Apply;

            return ParamSaveData(sql, parameters);
        }

        /// <summary>
        /// Stores whether the profile in slot Mode is linked to a program, and the program's name.
        /// </summary>
        public static bool SaveLink(int Mode, bool IsChooseLink, string LinkName)
        {
            // The parameters are built from values without a DbType, so the provider infers each
            // type from its value; a null LinkName is stored as an empty string.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Number", Mode),
                new SQLiteParameter("@IsChooseLink", IsChooseLink),
                new SQLiteParameter("@LinkName", LinkName ?? string.Empty)
            };
            return ParamSaveData("Update Profile set IsChooseLink = @IsChooseLink,LinkName = @LinkName where Number = @Number", parameters);
        }

        /// <summary>
        /// Moves a renamed profile's LastSave and MacroInfo rows from its old name to the new one.
        /// </summary>
        public static bool RenameProfile(string OldName, string NewName)
        {
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@OldName", OldName),
                new SQLiteParameter("@NewName", NewName)
            };
            // Both UPDATE statements run in one command and share the two parameters. The Profile
            // table itself is not touched here, and the result is true when ParamSaveData gets a
            // positive row count back.
            return ParamSaveData("Update LastSave set ProfileName = @NewName where ProfileName = @OldName;" +
                "Update MacroInfo set ProfileName = @NewName where ProfileName = @OldName", parameters);
        }

        /// <summary>
        /// SelectData uses this to choose a query; only Roller, MousePoint, MouseClick,
        /// ProfileSelectAll, Profile, ProfileAppSwicth and LastLight are given SQL there, and every
        /// other member leaves the SQL text empty.
        /// </summary>
        public enum SaveType
        {
            MainWin,//保存主窗体数据
            All,//从新保存所有的数据
            DPI,//DPI相关数据选择
            RP,//回报率
            Roller,//滚轮速度
            Light,//灯光
            MousePoint,//鼠标灵敏度
            MouseHeight,//鼠标角度
            MouseJdu,//鼠标下沉角度
            MouseClick,//双击
            ProfileSelectAll,//初始化Profile
            Profile,//选择Profile
            ProfileAdd,//Profile列表配置
            ProfileSwicth,//应用程序
            ProfileDel,//删除操作Profile
            ProfileAppSwicth,//应用程序
            LastLight,//灯光
        }

        /// <summary>
        /// 保存所有的方案
        /// </summary>
        /// <returns></returns>
        public static bool SaveAllMode()
        {
            // Copies each firmware profile's Name and EmpID onto the DriverEntityList entry at the
            // same index, so DriverEntityList needs at least FwProfileNames.Count entries or the
            // indexer throws.
            for (int i = 0; i < MainWindow.FwProfileNames.Count; i++)
            {
                MainWindow.DriverEntityList[i].ProfileName = MainWindow.FwProfileNames[i].Name;
                MainWindow.DriverEntityList[i].Number = MainWindow.FwProfileNames[i].EmpID;
            }
            // Unlike SaveMode, rows are matched by ProfileName, and Number is rewritten from the
            // entity, so a profile's slot number follows its name.
            string sql = "Update Profile set Number = @Number,Mouse = @Mouse,KeyList = @KeyList,DPILevel = @DPILevel,DPIXData = @DPIXData,DPIYData = @DPIYData,Reportrate = @Reportrate,Height = @Height,HeightSwitch = @HeightSwitch,Light_Type_Data_1 = @Light_Type_Data_1,Light_Type_Data_2 = @Light_Type_Data_2,Remarks_1 = @Remarks_1,Remarks_2 = @Remarks_2,Remarks_3 = @Remarks_3,Remarks_4 = @Remarks_4,Remarks_5 = @Remarks_5,Apply = @Apply " +
                "where ProfileName = @ProfileName";
            // One parameter array is reused for every profile, and every Value is reassigned on
            // each pass of the loop, so no value carries over from the previous profile.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Number",DbType.Int16),
                new SQLiteParameter("@ProfileName",DbType.String),
                new SQLiteParameter("@Mouse",DbType.String),
                new SQLiteParameter("@KeyList",DbType.Binary),
                new SQLiteParameter("@DPILevel",DbType.Int16),
                new SQLiteParameter("@DPIXData",DbType.String),
                new SQLiteParameter("@DPIYData",DbType.String),
                new SQLiteParameter("@Reportrate",DbType.Int16),
                new SQLiteParameter("@Height",DbType.Int16),
                new SQLiteParameter("@HeightSwitch",DbType.Int16),
                new SQLiteParameter("@Light_Type_Data_1",DbType.Binary),
                new SQLiteParameter("@Light_Type_Data_2",DbType.Binary),
                new SQLiteParameter("@Remarks_1",DbType.Int16),
                new SQLiteParameter("@Remarks_2",DbType.Int16),
                new SQLiteParameter("@Remarks_3",DbType.Int16),
                new SQLiteParameter("@Remarks_4",DbType.Int16),
                new SQLiteParameter("@Remarks_5",DbType.Int16),
                new SQLiteParameter("@Apply",DbType.Boolean)
            };
            bool saved = true;
            // Walks the whole DriverEntityList, including any entries past FwProfileNames.Count
            // whose names were not refreshed above.
            foreach (var de in MainWindow.DriverEntityList)
            {
                byte[] buffer = SerializeObjectToData(de.Key_List);

                parameters[0].Value = de.Number;
                parameters[1].Value = de.ProfileName;
                parameters[2].Value = de.Device;
                parameters[3].Value = buffer;
                parameters[4].Value = de.CurrentDPILv;
                parameters[5].Value = "" + de.DPI1_X + " " + de.DPI2_X + " " + de.DPI3_X + " " + de.DPI4_X + " " + de.DPI5_X; ;
                parameters[6].Value = "" + de.DPI1_Y + " " + de.DPI2_Y + " " + de.DPI3_Y + " " + de.DPI4_Y + " " + de.DPI5_Y; ;
                parameters[7].Value = de.ReportRate;
                parameters[8].Value = 0;
                parameters[9].Value = 0;
                parameters[10].Value = de.Light_Type_Data_1;
                parameters[11].Value = de.Light_Type_Data_2;
                parameters[12].Value = 0;
                parameters[13].Value = 0;
                parameters[14].Value = 0;
                parameters[15].Value = 0;
                parameters[16].Value = 0;
                parameters[17].Value = de.Apply;

                if (!ParamSaveData(sql, parameters))
                    saved = false;
                // Waits 300 ms after each row on the calling thread, so five profiles take at
                // least 1.5 seconds.
                System.Threading.Thread.Sleep(300);
            }
            // False when any profile's row failed or was not found; the others are still written.
            return saved;
        }
        /// <summary>
        /// 保存滚动速度
        /// </summary>
        public static void SaveRoller()
        {
            // Writes the wheel settings from MainWindow.MyDirEntity into the row named by
            // MainWindow.CurrentProfile; the bool result of ParamSaveData is discarded, so a
            // failure is not seen here.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@WheelLines"),
                new SQLiteParameter("@WheelPage"),
                new SQLiteParameter("@ProfileName")
            };
            parameters[0].Value = MainWindow.MyDirEntity.WheelSpeed;
            parameters[1].Value = MainWindow.MyDirEntity.WheelPage;
            parameters[2].Value = MainWindow.CurrentProfile;

            string sql = "UPDATE Profile SET WheelLines=@WheelLines,WheelPage=@WheelPage WHERE ProfileName = @ProfileName ";
            ParamSaveData(sql, parameters);
        }

        /// <summary>
        /// 保存鼠标灵敏度
        /// </summary>
        public static void SavePoint()
        {
            // Same pattern as SaveRoller, writing pointer speed and its accuracy value for the
            // current profile.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@MouseSpeed"),
                new SQLiteParameter("@MouseSpeedaccuracy"),
                new SQLiteParameter("@ProfileName")
            };
            parameters[0].Value = MainWindow.MyDirEntity.MousePoint;
            parameters[1].Value = MainWindow.MyDirEntity.MouseSpeedaccuracy;
            parameters[2].Value = MainWindow.CurrentProfile;

            string sql = "UPDATE Profile SET  MouseSpeed=@MouseSpeed,MouseSpeedaccuracy=@MouseSpeedaccuracy  WHERE ProfileName = @ProfileName ";
            ParamSaveData(sql, parameters);
        }

        /// <summary>
        /// 保存双击速度
        /// </summary>
        public static void SaveDouble()
        {
            // Same pattern, writing the double-click speed for the current profile.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@DoubleClkSpeed"),
                new SQLiteParameter("@ProfileName")
            };
            parameters[0].Value = MainWindow.MyDirEntity.DoubleClick;
            parameters[1].Value = MainWindow.CurrentProfile;
            string sql = "UPDATE Profile SET  DoubleClkSpeed=@DoubleClkSpeed  WHERE ProfileName = @ProfileName ";
            ParamSaveData(sql, parameters);
        }
        /// <summary>
        /// 最后灯光区域保存
        /// </summary>
        /// <param name="Region"></param>
        public static void SaveLastLight(int Region)
        {
            // Updates the LastSave table rather than Profile, keyed by the current profile name;
            // if no LastSave row has that name, nothing changes.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@LightRegion"),
                new SQLiteParameter("@ProfileName")
            };
            parameters[0].Value = Region;
            parameters[1].Value = MainWindow.CurrentProfile;
            string sql = "UPDATE LastSave SET LightRegion=@LightRegion  WHERE ProfileName = @ProfileName ";
            ParamSaveData(sql, parameters);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="MyDirEntity">设备处理列表</param>
        /// <param name="Save">查询的方式 分主窗体的显示 DPI的显示 回报率的显示 滚轮的显示</param>
        /// <param name="profileName">配置文件名称</param>
        /// <returns>返回查询的方案表</returns>
        public static DataTable SelectData(DriverEntity MyDirEntity, SaveType Save, string profileName)
        {
            // When Save has no case below, sql stays empty and that empty text is handed to
            // QueryTable.
            string sql = string.Empty;
            switch (Save)
            {
                case SaveType.MainWin:
                    break;
                case SaveType.DPI:
                    break;
                case SaveType.RP:
                    break;
                case SaveType.Roller:
                    sql = "select WheelLines,WheelPage from Profile where ProfileName=@ProfileName";
                    break;
                case SaveType.Light:
                    break;
                case SaveType.MousePoint:
                    sql = "select MouseSpeed,MouseSpeedaccuracy from Profile where ProfileName=@ProfileName";
                    break;
                case SaveType.MouseHeight:
                    break;
                case SaveType.MouseJdu:
                    break;
                case SaveType.MouseClick:
                    sql = "select DoubleClkSpeed from Profile where ProfileName=@ProfileName";
                    break;
                case SaveType.ProfileSelectAll://查询初始化相关
                    // Returns the listed columns for every Profile row; the @ProfileName parameter
                    // supplied below has no placeholder in this text.
                    sql = string.Format("select Number,ProfileName,Apply,IsChooseLink,LinkName,PID,Icon from Profile");
                    break;
                case SaveType.Profile:
                    sql = "select * from Profile where ProfileName=@ProfileName";
                    break;
                case SaveType.ProfileAppSwicth:
                    sql = string.Format("select Number,ProfileName,IsChooseLink,LinkName,PID from Profile");
                    break;
                case SaveType.LastLight:
                    sql = "select lightRegion from LastSave where ProfileName=@ProfileName";
                    break;
            }
            // A @ProfileName parameter is always attached, whether or not the chosen SQL refers to
            // it.
            DataTable dt = QueryTable(sql, new SQLiteParameter("@ProfileName", profileName));
            return dt;//执行查询返回相应的数据
        }

        /// <summary>
        /// 查询方案记录的宏
        /// </summary>
        /// <param name="ProfileName"></param>
        /// <returns></returns>
        public static List<Macro> SelectAllMacro(string ProfileName)
        {
            List<Macro> macros = new List<Macro>();
            string sql = "select * from MacroInfo where ProfileName=@ProfileName";
            DataTable dt = QueryTable(sql, new SQLiteParameter("@ProfileName", ProfileName));
            foreach (DataRow dr in dt.Rows)
            {
                // MacroData is cast straight to byte[]; a NULL in that column comes back as DBNull
                // and makes the cast throw.
                byte[] macroBytes = (byte[])dr["MacroData"];
                string json = DeSerializeDataToString(macroBytes);
                Macro macro = new Macro();
                // The blob decodes to the MacroDatas written by SaveMacroData, so both sides must
                // keep the same JSON shape.
                MacroDatas macroData = DeserializeJsonToObject<MacroDatas>(json);
                // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767.
                macro.Number = Convert.ToInt16(dr["Number"]);
                macro.MacroID = Convert.ToInt16(dr["MacroID"]);
                macro.MacroName = dr["MacroName"].ToString();
                macro.IsNewMacro = Convert.ToBoolean(dr["IsNewMacro"]);
                macro.DelayType = Convert.ToBoolean(dr["DelayType"]);
                macro.MacroItemData = macroData;
                macros.Add(macro);
            }
            return macros;
        }

        /// <summary>
        /// 导出当前方案
        /// </summary>
        /// <param name="CurrentProfile"></param>
        /// <param name="Path"></param>
        public static void OutProfile(string CurrentProfile, string Path)
        {
            // Changes the shared MainWindow.MyDirEntity: its MacroList and Device are replaced
            // before serialization and stay that way afterwards.
            MainWindow.MyDirEntity.MacroList = SelectAllMacro(CurrentProfile);//添加宏
            MainWindow.MyDirEntity.Device = "MG630U-C";//添加鼠标类型
            // The exported file is the entity as compressed JSON, the same format InputProfile
            // reads back.
            byte[] buffer = SerializeObjectToData(MainWindow.MyDirEntity);
            // FileMode.Create overwrites any file already at Path.
            FileStream fs = new FileStream(Path, FileMode.Create);
            fs.Write(buffer, 0, buffer.Length);
            fs.Close();
            // The message is shown only after the file has been written and closed; an exception
            // earlier prevents it.
            OutBuffClass.ShowMsg(MyXml.liCurrentLan[152]);
        }

        /// <summary>
        /// 导入方案
        /// </summary>
        /// <param name="Path"></param>
        public static DriverEntity InputProfile(string Path)
        {
            // Expects the file layout OutProfile writes: GZip over JSON encoded with
            // Encoding.Default; other content throws in Decompress or during deserialization.
            byte[] fileBytes = File.ReadAllBytes(Path);
            var json = DeSerializeDataToString(fileBytes);
            return DeserializeJsonToObject<DriverEntity>(json);
        }

        /// <summary>
        /// Although it is named InsertProfile, this runs an UPDATE matched on ProfileName, so it
        /// returns false when no Profile row already has that name. It also sets de.ProfileName on
        /// the caller's object before saving.
        /// </summary>
        public static bool InsertProfile(DriverEntity de, string ProfileName)
        {
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Number",DbType.Int16),
                new SQLiteParameter("@ProfileName",DbType.String),
                new SQLiteParameter("@Mouse",DbType.String),
                new SQLiteParameter("@KeyList",DbType.Binary),
                new SQLiteParameter("@DPILevel",DbType.Int16),
                new SQLiteParameter("@DPIXData",DbType.String),
                new SQLiteParameter("@DPIYData",DbType.String),
                new SQLiteParameter("@Reportrate",DbType.Int16),
                new SQLiteParameter("@Height",DbType.Int16),
                new SQLiteParameter("@HeightSwitch",DbType.Int16),
                new SQLiteParameter("@Light_Type_Data_1",DbType.Binary),
                new SQLiteParameter("@Light_Type_Data_2",DbType.Binary),
                new SQLiteParameter("@Remarks_1",DbType.Int16),
                new SQLiteParameter("@Remarks_2",DbType.Int16),
                new SQLiteParameter("@Remarks_3",DbType.Int16),
                new SQLiteParameter("@Remarks_4",DbType.Int16),
                new SQLiteParameter("@Remarks_5",DbType.Int16),
                new SQLiteParameter("@Apply",DbType.Boolean)
            };
            de.ProfileName = ProfileName;

            byte[] buffer = SerializeObjectToData(de.Key_List);

            parameters[0].Value = de.Number;
            parameters[1].Value = de.ProfileName;
            parameters[2].Value = de.Device;
            parameters[3].Value = buffer;
            parameters[4].Value = de.CurrentDPILv;
            parameters[5].Value = "" + de.DPI1_X + " " + de.DPI2_X + " " + de.DPI3_X + " " + de.DPI4_X + " " + de.DPI5_X; ;
            parameters[6].Value = "" + de.DPI1_Y + " " + de.DPI2_Y + " " + de.DPI3_Y + " " + de.DPI4_Y + " " + de.DPI5_Y; ;
            parameters[7].Value = de.ReportRate;
            parameters[8].Value = 0;
            parameters[9].Value = 0;
            parameters[10].Value = de.Light_Type_Data_1;
            parameters[11].Value = de.Light_Type_Data_2;
            parameters[12].Value = 0;
            parameters[13].Value = 0;
            parameters[14].Value = 0;
            parameters[15].Value = 0;
            parameters[16].Value = 0;
            parameters[17].Value = de.Apply;

            string sql = "Update Profile set Number = @Number,Mouse = @Mouse,KeyList = @KeyList,DPILevel = @DPILevel,DPIXData = @DPIXData,DPIYData = @DPIYData,Reportrate = @Reportrate,Height = @Height,HeightSwitch = @HeightSwitch,Light_Type_Data_1 = @Light_Type_Data_1,Light_Type_Data_2 = @Light_Type_Data_2,Remarks_1 = @Remarks_1,Remarks_2 = @Remarks_2,Remarks_3 = @Remarks_3,Remarks_4 = @Remarks_4,Remarks_5 = @Remarks_5,Apply = @Apply " +
            "where ProfileName = @ProfileName";
            return ParamSaveData(sql, parameters);
        }

        /// <summary>
        /// Picks the statement SaveMacroData runs; MacroNameData has no statement, so that case
        /// reaches ParamSaveData with empty SQL and null parameters.
        /// </summary>
        public enum SaveMacroType
        {
            MacroNameData, MacroItemData, UpMacroNameData, UpMacroItemData, DelMacro
        }

        /// <summary>
        /// 保存宏文件
        /// </summary>
        /// <param name="MacroType"></param>
        /// <returns></returns>
        public static int SaveMacroData(Macro NewMacro, ObservableCollection<LayerItem> MacroLayers, SaveMacroType MacroType, string ProfileName)
        {
            // Returns 1 when the statement changed at least one row and 0 otherwise, including
            // when an exception is thrown.
            int result = 0;
            SQLiteParameter[] parameters = null;
            string sql = string.Empty;
            try
            {
                switch (MacroType)
                {

                    case SaveMacroType.UpMacroNameData:
                        parameters = new SQLiteParameter[3]{
                    new SQLiteParameter("@ProfileName",DbType.String),
                    new SQLiteParameter("@MacroID",DbType.Int32),
                    new SQLiteParameter("@MacroName",DbType.String)
                };
                        sql = "Update MacroInfo set MacroName=@MacroName where ProfileName=@ProfileName and MacroID=@MacroID";
                        parameters[0].Value = ProfileName;
                        parameters[1].Value = NewMacro.MacroID;
                        parameters[2].Value = NewMacro.MacroName;
                        break;
                    case SaveMacroType.MacroNameData:
                        break;
                    case SaveMacroType.MacroItemData:
                        // The layers are wrapped in a MacroDatas and compressed, the same blob
                        // format SelectAllMacro decodes.
                        MacroDatas insertData = new MacroDatas();
                        insertData.MacroLayers = MacroLayers;
                        byte[] insertBuffer = SerializeObjectToData(insertData);
                        parameters = new SQLiteParameter[7]{//应该先保存宏名称获取到对应的ID
                    new SQLiteParameter("@ProfileName",DbType.String),
                    new SQLiteParameter("@Number",DbType.Int32),
                    new SQLiteParameter("@MacroID",DbType.Int32),
                    new SQLiteParameter("@MacroName",DbType.String),
                    new SQLiteParameter("@DelayType",DbType.Boolean),
                    new SQLiteParameter("@IsNewMacro",DbType.Boolean),
                    new SQLiteParameter("@MacroData",DbType.Binary)
                };
                        parameters[0].Value = ProfileName;
                        parameters[1].Value = NewMacro.Number;
                        parameters[2].Value = NewMacro.MacroID;
                        parameters[3].Value = NewMacro.MacroName;
                        parameters[4].Value = NewMacro.DelayType;
                        parameters[5].Value = NewMacro.IsNewMacro;
                        parameters[6].Value = insertBuffer;
                        // No column list is given, so MacroInfo must have exactly these seven
                        // columns in this order: ProfileName, Number, MacroID, MacroName,
                        // DelayType, IsNewMacro, MacroData.
                        sql = "insert into MacroInfo values(@ProfileName,@Number,@MacroID,@MacroName,@DelayType,@IsNewMacro,@MacroData)";
                        break;
                    case SaveMacroType.DelMacro:
                        parameters = new SQLiteParameter[2]{
                    new SQLiteParameter("@MacroID",DbType.Int32),
                    new SQLiteParameter("@ProfileName",DbType.String),
                };
                        // Deletes by MacroID within one profile; the same ID under another profile
                        // is left alone.
                        sql = "Delete from MacroInfo where MacroID=@MacroID and ProfileName=@ProfileName";
                        parameters[0].Value = NewMacro.MacroID;
                        parameters[1].Value = ProfileName;

                        break;
                    case SaveMacroType.UpMacroItemData:
                        MacroDatas updateData = new MacroDatas();
                        updateData.MacroLayers = MacroLayers;
                        byte[] updateBuffer = SerializeObjectToData(updateData);
                        parameters = new SQLiteParameter[4]{//应该先保存宏名称获取到对应的ID
                    new SQLiteParameter("@MacroID",DbType.Int32),
                    new SQLiteParameter("@MacroName",DbType.String),
                    new SQLiteParameter("@MacroData",DbType.Binary),
                    new SQLiteParameter("@ProfileName",DbType.String),
                };
                        // The row must match on name, ID and profile together; if the name in the
                        // table differs from NewMacro.MacroName, no row is updated and the result
                        // is 0.
                        sql = "Update MacroInfo set MacroData=@MacroData where MacroName=@MacroName and MacroID=@MacroID and ProfileName=@ProfileName";
                        parameters[0].Value = NewMacro.MacroID;
                        parameters[1].Value = NewMacro.MacroName;
                        parameters[2].Value = updateBuffer;
                        parameters[3].Value = ProfileName;
                        break;
                }
                result = ParamSaveData(sql, parameters) ? 1 : 0;
            }
            catch (Exception ex)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// 获取颜色数据
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static DataTable GetColorData(int mode, int Num)
        {
            // mode and Num are concatenated into the SQL text, so mode 2 and Num 1 give "where
            // Mode=2 and Number=1".
            return QueryTable("select * from ColorPlate where Mode=" + mode + " and Number=" + Num);
        }

        /// <summary>
        /// 更新颜色方案
        /// </summary>
        /// <returns></returns>
        public static bool UpdateColorPlate(Byte[] LightMode, byte Brightness, byte Number)
        {
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@RGB1",DbType.String),
                new SQLiteParameter("@RGB2",DbType.String),
                new SQLiteParameter("@Speed",DbType.Int16),
                new SQLiteParameter("Random",DbType.Int16),
                new SQLiteParameter("Brightness",DbType.Int16),
                new SQLiteParameter("Mode",DbType.Int16),
                new SQLiteParameter("Number",DbType.Int16)
            };
            System.Windows.Media.Color mode2Color1, mode2Color2, mode3Color, mode5Color1, mode5Color2;
            // LightMode[0] selects the light mode and so the byte layout. Mode 2 reads random at
            // index 2, speed at 3, and colours at 6-8 and 9-11. Mode 3 reads random at 2 and one
            // colour at 3-5. Mode 4 reads speed at 3 only. Mode 5 reads random at 2, speed at 3,
            // and colours at 4-6 and 7-9. The array must reach the highest index its mode uses,
            // for example 12 bytes for mode 2, or an IndexOutOfRangeException is thrown. Any other
            // mode leaves the first six parameters without values.
            switch (LightMode[0])
            {
                case 2:
                    mode2Color1 = System.Windows.Media.Color.FromArgb(255, LightMode[6], LightMode[7], LightMode[8]);
                    mode2Color2 = System.Windows.Media.Color.FromArgb(255, LightMode[9], LightMode[10], LightMode[11]);
                    // A WPF Color's ToString gives "#AARRGGBB", so red 0x12, green 0x34, blue 0x56
                    // at full alpha are stored as "#FF123456".
                    parameters[0].Value = mode2Color1.ToString();
                    parameters[1].Value = mode2Color2.ToString();
                    parameters[2].Value = LightMode[3];
                    parameters[3].Value = LightMode[2];
                    parameters[4].Value = Brightness;
                    // The mode byte is used only to pick the row in the WHERE clause; the Mode
                    // column itself is not changed.
                    parameters[5].Value = LightMode[0];
                    break;
                case 3:
                    mode3Color = System.Windows.Media.Color.FromArgb(255, LightMode[3], LightMode[4], LightMode[5]);
                    parameters[0].Value = mode3Color.ToString();
                    parameters[1].Value = "";
                    parameters[2].Value = 0;
                    parameters[3].Value = LightMode[2];
                    parameters[4].Value = Brightness;
                    parameters[5].Value = LightMode[0];
                    break;
                case 4:
                    parameters[0].Value = "";
                    parameters[1].Value = "";
                    parameters[2].Value = LightMode[3];
                    parameters[3].Value = 0;
                    parameters[4].Value = Brightness;
                    parameters[5].Value = LightMode[0];
                    break;
                case 5:
                    mode5Color1 = System.Windows.Media.Color.FromArgb(255, LightMode[4], LightMode[5], LightMode[6]);
                    mode5Color2 = System.Windows.Media.Color.FromArgb(255, LightMode[7], LightMode[8], LightMode[9]);
                    parameters[0].Value = mode5Color1.ToString();
                    parameters[1].Value = mode5Color2.ToString();
                    parameters[2].Value = LightMode[3];
                    parameters[3].Value = LightMode[2];
                    parameters[4].Value = Brightness;
                    parameters[5].Value = LightMode[0];
                    break;
            }
            // Number comes from the caller, not from LightMode, and together with the mode it
            // picks the ColorPlate row.
            parameters[6].Value = Number;

            string sql = "update ColorPlate set RGB1=@RGB1,RGB2=@RGB2,Speed=@Speed,Random=@Random,Brightness=@Brightness where mode=@Mode and Number=@Number";

            return ParamSaveData(sql, parameters);
        }

        /// <summary>
        /// 得到最新的
        /// </summary>
        /// <returns></returns>
        public static DataTable GetFWFile()
        {
            // Returns the UpdateFW rows for the connected device type that have that type's
            // highest version. More than one row comes back if several share that version, and
            // none come back if the type has no rows. The single @DeviceType parameter fills both
            // placeholders.
            return QueryTable(@"select * from UpdateFW where DEVICEType=@DeviceType and version in(SELECT max(version) FROM UpdateFW WHERE DEVICEType=@DeviceType)", new SQLiteParameter("@DeviceType", MainWindow.MyHID.DeviceType));
        }
        public enum LastSaveDataEnum_Save
        {
            all, PID, LastProfileType, OnboardIndex, OnLocalIndex, LocalPid
        }
    }
}
