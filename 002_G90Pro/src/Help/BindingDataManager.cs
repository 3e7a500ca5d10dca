using System.Windows;
using System.Windows.Data;

namespace G90Pro.Help
{
    public class BindingDataManager
    {
        /// <summary>
        /// Two-way binding with a PropertyChanged trigger writes control edits to the source
        /// immediately rather than on focus loss. Source-to-control updates need the source to
        /// raise PropertyChanged.
        /// </summary>
        public static void BindMouseLightData(object SourceObjec, string VarName, FrameworkElement BeBindCtrl, DependencyProperty PropertyType)
        {
            Binding binding = new Binding
            {
                Source = SourceObjec,
                Path = new PropertyPath(VarName),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            };
            BindingOperations.SetBinding(BeBindCtrl, PropertyType, binding);
        }

        /// <summary>
        /// One-way binding only flows from source to target, so UpdateSourceTrigger has no effect
        /// here. Any DependencyObject is accepted, not only FrameworkElement.
        /// </summary>
        public static void BindMouseLightData_2(object SourceObjec, string VarName, DependencyObject BeBindCtrl, DependencyProperty PropertyType)
        {
            Binding binding = new Binding
                             {
                                 Source = SourceObjec,
                                 Path = new PropertyPath(VarName),
                                 Mode = BindingMode.OneWay,
                                 UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                             };

            BindingOperations.SetBinding(BeBindCtrl, PropertyType, binding);
        }


    }
}
