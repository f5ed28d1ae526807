using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The developer's test page, which App.cs registers and nothing opens.
    /// </summary>
    public class TestViewModel : BaseViewModel
    {
        public TestViewModel()
        {
            Title = "测试";
        }
    }
}
