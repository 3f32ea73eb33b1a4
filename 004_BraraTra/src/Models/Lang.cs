/*
 * App interface language entry whose IsSelected raises change notification; SettingsService holds
 * the fixed list and switches the selection.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace BraraTra.Models
{
    public class Lang : INotifyPropertyChanged
    {
        bool isSelected;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }

        /// <summary>
        /// Locale form such as he-il, used in the web links; Code such as he is what CultureInfo
        /// receives.
        /// </summary>
        public string FourLetterCode { get; set; }

        /// <summary>
        /// Layout direction applied to the whole interface when this language is chosen.
        /// </summary>
        public FlowDirection Direction { get; set; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
