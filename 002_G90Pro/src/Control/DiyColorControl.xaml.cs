/*
 * Manages seven colour check boxes that act either as a single choice or as a multiple choice.
 * Bind fills their backgrounds from a byte array of RGB triples. The shared Checked and Unchecked
 * handlers keep the selection consistent and raise ColorChanged with the checked box as sender.
 * Single-choice state is a box index in RadIndex; multiple-choice state is a bit mask in
 * MultiIndex, where bit i stands for entry i of MyListBorder. Changing IsMulti re-applies
 * whichever of the two states belongs to the new mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace G90Pro.Control
{
    /// <summary>
    /// DiyColorControl.xaml 的交互逻辑
    /// </summary>
    public partial class DiyColorControl : UserControl
    {
        private bool isMulti = false;
        public event EventHandler ColorChanged;
        public CheckBox SelectedBorder = null;
        public Boolean IsMulti
        {
            get { return isMulti; }
            set
            {
                try
                {
                    // The field is assigned before the boxes change, because each IsChecked change
                    // runs the Checked and Unchecked handlers, which branch on IsMulti.
                    isMulti = value;
                    if (value)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            // Bit i of MultiIndex selects box i; for example, MultiIndex 0x05
                            // checks entries 0 and 2 and unchecks the rest.
                            int bit = 1 << i;
                            if ((bit & MultiIndex) != 0)
                            {
                                MyListBorder[i].IsChecked = true;
                            }
                            else
                            {
                                MyListBorder[i].IsChecked = false;
                            }
                        }
                    }
                    else
                    {
                        // A RadIndex outside 0..6 throws here, and the catch below leaves the
                        // boxes as they were.
                        var selected = MyListBorder[this.RadIndex];
                        foreach (CheckBox box in MyListBorder)
                        {
                            if (box == selected)
                            {
                                box.IsChecked = true;
                            }
                            else
                                box.IsChecked = false;
                        }
                    }
                }
                catch(Exception e) { }
            }
        }
        /// <summary>
        /// Position of the box chosen in single-choice mode, taken from that box's Tag.
        /// </summary>
        public int RadIndex = 0;
        /// <summary>
        /// Bit mask of the boxes chosen in multiple-choice mode; only bits 0 to 6 are set or read.
        /// </summary>
        public int MultiIndex = 0;
        public ObservableCollection<SolidColorBrushClass> myColorList = new ObservableCollection<SolidColorBrushClass>();
        /// <summary>
        /// Filled in the constructor in a fixed order; list positions are the indexes used by
        /// RadIndex and by the MultiIndex bits.
        /// </summary>
        public List<CheckBox> MyListBorder = new List<CheckBox>();

        public DiyColorControl()
        {
            InitializeComponent();
            MyListBorder.Add(b1);
            MyListBorder.Add(b2);
            MyListBorder.Add(b3);
            MyListBorder.Add(b4);
            MyListBorder.Add(b5);
            MyListBorder.Add(b6);
            MyListBorder.Add(b7);
        }
        protected virtual void OnColorChanged(EventArgs e,CheckBox box)
        {
            if (ColorChanged != null)
            {
                ColorChanged(box, e);
            }
        }
        public void Bind(byte[] colorBytes)
        {
            try
            {
                myColorList.Clear();
                // Every three bytes form one opaque colour in red, green, blue order, so 21 bytes
                // give seven brushes. A length that is not a multiple of three throws on the last
                // partial triple, and the catch keeps the brushes built so far.
                for (int i = 0; i < colorBytes.Length;)
                {
                    SolidColorBrush br = new SolidColorBrush();
                    br.Color = Color.FromArgb(255, colorBytes[i], colorBytes[i + 1], colorBytes[i + 2]);
                    SolidColorBrushClass sbc = new SolidColorBrushClass();
                    sbc.Sb = br;
                    myColorList.Add(sbc);
                    i = i + 3;
                }
                // Colours are assigned to boxes by position; with fewer than seven colours the
                // indexer throws after the earlier boxes have been coloured.
                for(int i = 0; i < MyListBorder.Count; i++)
                {
                    MyListBorder[i].Background = myColorList[i].Sb;
                }
            }
            catch (Exception e) { }
        }
        public void CheckColorBox()
        {
            // This method only checks boxes, so in multiple-choice mode the boxes whose bits are
            // clear keep their current state.
            if (!IsMulti)
                MyListBorder[RadIndex].IsChecked = true;
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    int bit = 1 << i;
                    if ((bit & MultiIndex) != 0)
                    {
                        MyListBorder[i].IsChecked = true;
                    }
                }
            }
        }
        private void b1_Checked(object sender, RoutedEventArgs e)
        {
            // SelectedBorder is recorded before the other boxes are unchecked, so their Unchecked
            // handler sees this box as the selection and does not check them again.
            SelectedBorder = MyListBorder.Find(var => var.Name == (sender as CheckBox).Name);
            // ColorChanged fires before RadIndex or MultiIndex is updated, so listeners that read
            // them still see the previous selection.
            OnColorChanged(EventArgs.Empty, SelectedBorder);
            if (!IsMulti)
            {
                foreach (CheckBox childrenElement in MyListBorder)
                {
                    if (childrenElement != SelectedBorder)
                    {
                        childrenElement.IsChecked = false;
                    }
                    else 
                    {
                        // Convert.ToInt16 turns the Tag into the index; a Tag of "3" gives
                        // RadIndex 3.
                        RadIndex = Convert.ToInt16((sender as CheckBox).Tag);
                    }
                }
            }
            else
            {
                CheckedGetMultiIndex(Convert.ToInt16(SelectedBorder.Tag));
            }
        }
        private void b1_Unchecked(object sender, RoutedEventArgs e)
        {
            if (IsMulti)
            {
                // The scan runs after the sender is already unchecked, so it reports whether any
                // other box is still checked.
                bool anyChecked = false;
                foreach (CheckBox childrenElement in MyListBorder)
                {
                    if (childrenElement.IsChecked == true)
                    {
                        anyChecked = true;
                        break;
                    }
                }
                UncheckedGetMultiIndex(Convert.ToInt16((sender as CheckBox).Tag));
                // If the last selected box is unchecked, its bit is cleared and then the box is
                // re-checked. The Checked handler sets the bit again and raises ColorChanged.
                // While IsMulti checks the boxes of MultiIndex, bits are still left, so nothing is
                // re-checked.
                if (!anyChecked && MultiIndex == 0)
                {
                    (sender as CheckBox).IsChecked = true;
                }
            }
            else
            {
                // In single-choice mode the selected box cannot be cleared: unchecking it checks
                // it again.
                if ((sender as CheckBox) == SelectedBorder)
                    (sender as CheckBox).IsChecked = true;
            }
        }
        public void CheckedGetMultiIndex( int Index)
        {
                // Sets bit Index of MultiIndex; for example, Index 4 ORs in 0x10, and any value
                // outside 0..6 leaves the mask unchanged.
                switch(Index)
                {
                    case 0:
                        MultiIndex |= 0x01;
                        break;
                    case 1:
                        MultiIndex |= 0x02;
                        break;
                    case 2:
                        MultiIndex |= 0x04;
                        break;
                    case 3:
                        MultiIndex |= 0x08;
                        break;
                    case 4:
                        MultiIndex |= 0x10;
                        break;
                    case 5:
                        MultiIndex |= 0x20;
                        break;
                    case 6:
                        MultiIndex |= 0x40;
                        break;
                }
        }
        public  void UncheckedGetMultiIndex(int Index)
        {
            int mask = 0;
                // Each negative mask, cast to byte, has every low bit set except bit Index. For
                // example, -5 becomes 0xFB, so a mask of 0x07 becomes 0x03 when index 2 is
                // cleared; bits above 7 are cleared as well.
                switch (Index)
                {
                    case 0:
                        mask = -2;
                        MultiIndex &= (byte)mask;
                        break;
                    case 1:
                        mask = -3;
                        MultiIndex &= (byte)mask;
                        break;
                    case 2:
                        mask = -5;
                        MultiIndex &= (byte)mask;
                        break;
                    case 3:
                        mask = -9;
                        MultiIndex &= (byte)mask;
                        break;
                    case 4:
                        mask = -17;
                        MultiIndex &= (byte)mask;
                        break;
                    case 5:
                        mask = -33;
                        MultiIndex &= (byte)mask;
                        break;
                    case 6:
                        mask = -65;
                        MultiIndex &= (byte)mask;
                        break;
                }
        }
    }
}
