namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class IOCHelper
    {
        private static IOCHelper _instance;

        public static IOCHelper Instance
        {
            get
            {
                // Created on first read of Instance; every later read returns that same object.
                if(_instance==null)
                {
                    _instance = new IOCHelper();
                }
                return _instance;
            }
            
        }
    }
}
