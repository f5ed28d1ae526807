
/*
 * A list control built on DynListView<object> that adds an IsEditing flag. The flag defaults to
 * false and is bound two-way, so a view model can switch the list into and out of an editing
 * state.
 */
using XLabs.Forms.Controls;

using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// 列表控件,一般都是使用 ViewModel.BaseListViewModel
    /// XLabs.Forms.Controls.DynListView
    /// 虽然也可以使用ListView和CarouselView等使用DataTemplateSelector，
    /// 但是推荐使用DynListView
    /// </summary>
    public class BaseList : DynListView<object>
    {
        public BaseList()
        {
        }

        #region IsEditing
        public static readonly BindableProperty IsEditingProperty = BindableProperty.Create<BaseList, bool>(p => p.IsEditing, false, BindingMode.TwoWay);
        public bool IsEditing
        {
            set
            {
                // Assigning the value already held returns without calling SetValue or
                // OnPropertyChanged.
                if (this.IsEditing != value)
                {
                    SetValue(IsEditingProperty, value);
                    this.OnPropertyChanged("IsEditing");
                }
            }
            get
            {
                return (bool)GetValue(IsEditingProperty);
            }
        }
        #endregion
    }
}
