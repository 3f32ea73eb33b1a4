/*
 * Base for the view models here: an IsBusy flag that raises change notification on every set, and
 * resume and initialize hooks that do nothing by default.
 */
using System.Threading.Tasks;

namespace BraraTra.ViewModels.Base
{
    public class BaseViewModel : ExtendedBindableObject
    {
        private bool _isBusy = false;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public virtual void OnResume() { }

        public virtual Task InitializeAsync(object navigationData) => Task.FromResult(false);
    }
}
