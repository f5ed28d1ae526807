using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A template selector whose subclasses override the public SelectTemplate; Xamarin.Forms asks
    /// it through OnSelectTemplate, which hands the item on.
    /// </summary>
    public abstract class DataTemplateSelector : Xamarin.Forms.DataTemplateSelector
    {
        public new abstract DataTemplate SelectTemplate(object item, BindableObject container);

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return SelectTemplate(item, container);
        }
    }
}
