/*
 * Extends the API feedback type with a Rate that raises change notification, so bound rating
 * controls refresh.
 */
using ApiServerCommon.Models.API;
using System.ComponentModel;

namespace BraraTra.Models
{
    public class Feedback : GetFeedBack, INotifyPropertyChanged
    {
        byte rate;
        public byte Rate
        {
            get { return rate; }
            set
            {
                rate = value;
                // Fires on every set, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Rate)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
