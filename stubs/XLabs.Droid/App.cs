// Stand-in for XLabs.Forms (Android): the Forms activity the apps' main activities derive from, and
// the app holder that keeps it as the app context.
using XLabs.Platform.Mvvm;

namespace XLabs.Forms
{
    public class XFormsApplicationDroid : Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
    }

    public class XFormsAppDroid : IXFormsApp<XFormsApplicationDroid>
    {
        public XFormsApplicationDroid AppContext { get; set; }

        public bool IsInitialized { get; private set; }

        public void Init(XFormsApplicationDroid context, bool initServices = true)
        {
            AppContext = context;
            IsInitialized = true;
        }
    }
}
