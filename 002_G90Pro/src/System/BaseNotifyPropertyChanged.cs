/*
 * Base for objects that raise PropertyChanged, either from a name string or from a property
 * lambda.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace System
{
    public class BaseNotifyPropertyChanged : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var eh = PropertyChanged;

            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // For () => Count this yields "Count"; a lambda body that is not a member access makes
            // the cast null, and accessing Member then throws.
            var propertyName = (propertyExpression.Body as MemberExpression).Member.Name;
            this.OnPropertyChanged(propertyName);
        }
    }
}
