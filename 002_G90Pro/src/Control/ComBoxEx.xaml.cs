/*
 * A WPF user control that pairs a list with a picture. When the list's selection changes, the
 * picture shows the selected EmpProfile's icon, or a built-in resource picture when no EmpProfile
 * is selected. In both cases it then raises SelectChanged so outside code can react after the
 * picture has been updated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using G90Pro.Cmd;
using G90Pro.子界面;


namespace G90Pro.Control
{
    /// <summary>
    /// ComBoxEx.xaml 的交互逻辑
    /// </summary>

    public partial class ComBoxEx : UserControl, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged实现
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, and does nothing when no handler is
        /// attached.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        /// <summary>
        /// Raised once per selection change of the list, after the picture is set, whether or not a
        /// profile is selected.
        /// </summary>
        public event EventHandler SelectChanged;
        public ComBoxEx()
        {
            InitializeComponent();

        }
        protected virtual void OnSelectChanged(EventArgs e)
        {
            if (this.SelectChanged != null)
            {
                this.SelectChanged(this, e);
            }
        }

        private void list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "as" cast gives null both for an empty selection and for an item that is not an
            // EmpProfile, so either case goes to the fallback picture.
            EmpProfile profile = list.SelectedItem as EmpProfile;
            if (profile != null)
            {
                img.Source = profile.ProfileIcon;
                OnSelectChanged(EventArgs.Empty);
            }
            else
            {
                // Each read of the resource makes a new bitmap; both are freed once the picture
                // is copied.
                using (System.Drawing.Bitmap icon = Properties.Resources.本地)
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(icon))
                {
                    img.Source = TaskForm.ChangeBitmapToImageSource(bmp);
                }
                OnSelectChanged(EventArgs.Empty);
            }

        }
    }
}
