/*
 * Holds one driver's record as plain mutable properties, each getter and setter reading or writing
 * its own private field with no checks, so null or empty values pass through unchanged.
 */
namespace AutoUpdate
{
    public class DriverEntity
    {
        /// <summary>
        /// Selection flag exposed as checkVar; it starts false, the default for bool.
        /// </summary>
        bool isChecked;
        public bool checkVar
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        int id;//驱动ID
        public int driver_id
        {
            get { return id; }
            set { this.id = value; }
        }

        string name;
        public string driver_name
        {
            get { return name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Version is kept as a raw string; nothing here parses or compares it.
        /// </summary>
        string version;
        public string driver_version
        {
            get { return version; }
            set { this.version = value; }
        }

        string url;
        public string down_Url
        {
            get { return url; }
            set { this.url = value; }
        }

        /// <summary>
        /// Creation time is also a plain string, not a parsed date.
        /// </summary>
        string createTime;
        public string creat_Time
        {
            get { return createTime; }
            set { this.createTime = value; }
        }

        string memo;
        public string driver_Memo
        {
            get { return memo; }
            set { this.memo = value; }
        }
    }
}
