/*
 * Two helpers that bind a target dependency property to a path on a source object, one binding per
 * call, replacing any earlier binding on that property. The first is two-way and sends each change
 * of the target back to the source at once; the second only carries source changes to the target
 * and accepts any DependencyObject, not just a FrameworkElement.
 */
using System.Windows;
using System.Windows.Data;

namespace G90Pro.Help
{
    public class BindingDataManager
    {
        public static void BindMouseLightData(object sourceObject, string path, FrameworkElement target, DependencyProperty targetProperty)
        {
            Binding binding = new Binding
            {
                Source = sourceObject,
                Path = new PropertyPath(path),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            };
            BindingOperations.SetBinding(target, targetProperty, binding);
        }

        public static void BindMouseLightData_2(object sourceObject, string path, DependencyObject target, DependencyProperty targetProperty)
        {
            Binding binding = new Binding
                             {
                                 Source = sourceObject,
                                 Path = new PropertyPath(path),
                                 Mode = BindingMode.OneWay,
                                 UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                             };

            BindingOperations.SetBinding(target, targetProperty, binding);
        }


    }
}
