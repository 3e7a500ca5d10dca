/*
 * Holds one keyboard profile as serializable data: key entries, lighting settings, a 104-byte
 * macro relation array and a macro list, plus a separate pair of DataTables for profiles and
 * macros. None of the property setters raise PropertyChanged.
 */
using G90Pro.Cmd;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace G90Pro
{
    [Serializable]
    public class KeyboardProfileEntity : INotifyPropertyChanged
    {
        ObservableCollection<KeyCommon> key_List = new ObservableCollection<KeyCommon>();

        /// <summary>
        /// The setter swaps the whole collection, so anything still holding the old instance will
        /// not see later changes.
        /// </summary>
        public ObservableCollection<KeyCommon> Key_List
        {
            get { return key_List; }
            set { key_List = value; }
        }

        LightCommon lightentity = new LightCommon();
        public LightCommon Lightentity
        {
            get { return lightentity; }
            set { lightentity = value; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Callers must invoke this themselves, because the setters in this class never do.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Starts as 104 zero bytes, and the private macroRelationByte property only aliases this
        /// same field.
        /// </summary>
        public byte[] MacroRelationByte = new byte[104];
        private byte[] macroRelationByte
        {
            get { return MacroRelationByte; }
            set { MacroRelationByte = value; }
        }

        ObservableCollection<Macro> macroList = new ObservableCollection<Macro>();
        public ObservableCollection<Macro> MacroList
        {
            get { return macroList; }
            set { macroList = value; }
        }
    }

    [Serializable]
    public class ProfileFileClass
    {
        /// <summary>
        /// Both tables start with no columns or rows.
        /// </summary>
        public System.Data.DataTable ProfileTable = new System.Data.DataTable();
        public System.Data.DataTable MacroTable = new System.Data.DataTable();
    }
}
