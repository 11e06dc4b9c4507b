using System.ComponentModel;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// Base for items that tell bindings about changes; subclasses choose which setters notify.
    /// </summary>
    public class NotifyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
