using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace G90Pro.Cmd
{
    /// <summary>
    /// One macro: its name, its slot on the mouse (MacroID, 1-based) and its steps. Stored in the
    /// MacroInfo table with the steps as compressed JSON of MacroItemData.
    /// </summary>
    public class Macro : BaseNotifyPropertyChanged
    {
        private string macroName;
        public string MacroName
        {
            get { return macroName; }
            set { macroName = value; OnPropertyChanged("MacroName"); }
        }

        public int MacroID { get; set; }
        public int Number { get; set; }
        public int MacroType { get; set; }
        public bool IsNewMacro { get; set; }
        /// <summary>True: recorded delays; false: the fixed delay.</summary>
        public bool DelayType { get; set; }
        public int RepeateTime { get; set; }
        public MacroDatas MacroItemData { get; set; }
    }

    /// <summary>The steps of a macro, as they are serialized into MacroInfo.MacroData.</summary>
    public class MacroDatas
    {
        public ObservableCollection<LayerItem> MacroLayers { get; set; }

        public MacroDatas()
        {
            MacroLayers = new ObservableCollection<LayerItem>();
        }

        /// <summary>Copies the steps, so the new macro does not share them with the old.</summary>
        public MacroDatas(IEnumerable<LayerItem> layers)
        {
            MacroLayers = new ObservableCollection<LayerItem>();
            foreach (LayerItem item in layers)
            {
                MacroLayers.Add(new LayerItem
                {
                    Num = item.Num,
                    KeyValue = item.KeyValue,
                    Content = item.Content,
                    MyContent = item.MyContent,
                    EventType = item.EventType,
                    Delay = item.Delay,
                    PointX = item.PointX,
                    PointY = item.PointY
                });
            }
        }
    }

    /// <summary>
    /// One macro step. EventType: 2/3 key down/up (KeyValue a Windows key code), 4/5 mouse button
    /// down/up (KeyValue 1..), 6 pointer move (PointX, PointY), 8/9 wheel up/down. Delay in ms
    /// after the step.
    /// </summary>
    public class LayerItem : BaseNotifyPropertyChanged
    {
        private int num, delay, pointX, pointY;
        private string myContent;

        public int Num { get { return num; } set { num = value; OnPropertyChanged("Num"); } }
        public int KeyValue { get; set; }
        public string Content { get; set; }
        public string MyContent { get { return myContent; } set { myContent = value; OnPropertyChanged("MyContent"); } }
        public int EventType { get; set; }
        public int Delay { get { return delay; } set { delay = value; OnPropertyChanged("Delay"); } }
        public int PointX { get { return pointX; } set { pointX = value; OnPropertyChanged("PointX"); } }
        public int PointY { get { return pointY; } set { pointY = value; OnPropertyChanged("PointY"); } }
    }
}
