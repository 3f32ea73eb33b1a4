/*
 * Menu language from the API, extended with a selection flag that notifies bindings and an image
 * address resolved against the REST base address.
 */
using System.ComponentModel;



namespace BraraTra.Models
{
    public class MenuLang : ApiServerCommon.Models.API.Lang, INotifyPropertyChanged
    {
        bool isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts empty, so the getter returns an empty string until an image is set.
        /// </summary>
        string imgUrl = "";

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                PropertyChanged?.Invoke(this,new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public string ImgUrl
        {
            get
            {
                // A relative path such as img/fr.png gets RestBaseUrl prepended. A value that
                // already starts with http, including https, is returned as is. Null or empty
                // gives an empty string. The base is read on every get, so changing RestBaseUrl
                // takes effect at once.
                if (!string.IsNullOrEmpty(imgUrl))
                {
                    if (!imgUrl.StartsWith("http"))
                    {
                        string baseUrl = BraraTra.App.SettingsService.RestBaseUrl;
                        return baseUrl + imgUrl;
                    }
                    return imgUrl;
                }
                return "";
            }
            set
            {
                imgUrl = value;
            }
        }
    }
}
