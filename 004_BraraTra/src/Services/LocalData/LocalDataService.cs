using Newtonsoft.Json;
using Xamarin.Essentials;

namespace BraraTra.Services.LocalData
{
    /// <summary>Values kept on the phone as JSON in Preferences; a missing key reads as default(T).</summary>
    public class LocalDataService
    {
        public T Get<T>(string key)
        {
            var json = Preferences.Get(key, null);
            return json == null ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        public void Set<T>(string key, T value) => Preferences.Set(key, JsonConvert.SerializeObject(value));

        public void Remove(string key) => Preferences.Remove(key);
    }
}
