/*
 * Wraps a SolidColorBrush so that replacing it raises PropertyChanged for "Sb", which lets
 * bindings pick up the new brush; DiyColorControl keeps one per colour.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace G90Pro.Control
{
    public class SolidColorBrushClass:INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a new brush rather than null, so reading Sb before any assignment returns a
        /// brush.
        /// </summary>
        private SolidColorBrush sb = new SolidColorBrush();
        public SolidColorBrush Sb
        {
            get
            { return sb; }
            set
            {
                sb = value;
                OnPropertyChanged("Sb");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
