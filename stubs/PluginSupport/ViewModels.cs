// Stand-in for the host program's plug-in SDK (its MVVM view model bases), which no registry serves.
using System.ComponentModel;

namespace PluginSupport.ViewModels
{
    /// <summary>
    /// Raises PropertyChanged for a property name.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// The base of the host's lockable windows' view models.
    /// </summary>
    public abstract class LockUnlockViewModel : NotifyPropertyChangedBase
    {
    }
}
