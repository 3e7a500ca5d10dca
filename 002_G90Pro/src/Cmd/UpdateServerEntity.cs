/*
 * Holds one driver update record. LoadServerDriverInfro fills driver_name, driver_version and
 * down_Url from elements of the same names in UpdateInfro.xml. The remaining fields keep their
 * defaults in the code shown: false for checkVar, 0 for driver_id, and null for the strings.
 */
namespace G90Pro.Cmd
{
    /// <summary>
    /// 升级服务器端实体
    /// 从这里建立联系
    /// </summary>
    public class UpdateServerEntity
    {
        /// <summary>
        /// 选择变量
        /// </summary>
        private bool _checkVar;
        /// <summary>
        /// Each property reads and writes its private backing field directly, with no checks, so
        /// any value, including null, is stored as given.
        /// </summary>
        public bool checkVar { get => _checkVar; set => _checkVar = value; }

        /// <summary>
        /// 更新bia时间
        /// </summary>
        private string _creat_Time;
        public string creat_Time { get => _creat_Time; set => _creat_Time = value; }

        /// <summary>
        /// 下载URL
        /// </summary>
        private string _down_Url;
        public string down_Url { get => _down_Url; set => _down_Url = value; }

        /// <summary>
        /// 驱动ID
        /// </summary>
        private int _driver_id;
        public int driver_id { get => _driver_id; set => _driver_id = value; }

        /// <summary>
        /// 更新详情
        /// </summary>
        private string _driver_Memo;
        public string driver_Memo { get => _driver_Memo; set => _driver_Memo = value; }

        /// <summary>
        /// 驱动名称
        /// </summary>
        private string _driver_name;
        public string driver_name { get => _driver_name; set => _driver_name = value; }

        /// <summary>
        /// 驱动版本
        /// </summary>
        private string _driver_version;
        public string driver_version { get => _driver_version; set => _driver_version = value; }

        public UpdateServerEntity()
        {
        }
    }
}
