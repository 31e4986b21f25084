/*
 * Gives one lazily created shared instance that resolves objects of a requested type, optionally
 * by name, from the running Prism Unity application's container.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class IOCHelper
    {
        private static IOCHelper _instance;

        public static IOCHelper Instance
        {
            get
            {
                // Created on the first read and reused afterwards.
                if(_instance==null)
                {
                    _instance = new IOCHelper();
                }
                return _instance;
            }
            
        }

        /// <summary>
        /// Resolves from the application's container; an empty name resolves the unnamed
        /// registration.
        /// </summary>
        public virtual T Resolve<T>(string name = null)
        {
            // Throws InvalidCastException when the current application is not a Prism Unity
            // application.
            var container = ((Prism.Unity.PrismApplication)Xamarin.Forms.Application.Current).Container;
            return (T)(string.IsNullOrEmpty(name) ? container.Resolve(typeof(T), null) : container.Resolve(typeof(T), name));
        }
    }
}
