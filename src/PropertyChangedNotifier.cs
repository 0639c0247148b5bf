using System;
using System.ComponentModel;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// Base of the data item classes: raises PropertyChanged for a property that changed.
    /// </summary>
    public class PropertyChangedNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            // Copy the handler first so a subscriber removed on another thread between the null
            // check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// True when the two strings differ; null and empty are different values.
        /// </summary>
        public static bool AreStringsDifferent(string first, string second)
        {
            return !String.Equals(first, second, StringComparison.Ordinal);
        }
    }
}
