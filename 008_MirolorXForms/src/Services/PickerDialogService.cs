using System.Collections.Generic;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Controls;
using Xamarin.Forms;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// Lays a two-column picker over the current page. OK marks the entry each column is turned to
    /// as Chosen (and the others of that column not), Cancel leaves the lists as they were.
    /// </summary>
    public class PickerDialogService : IPickerDialogService
    {
        protected virtual IMaskService MaskService
        {
            get { return ObjectContainer.Resolve<IMaskService>(); }
        }

        public void Show(List<PickerData> list1, List<PickerData> list2, int DefaultDisplayCount)
        {
            var picker = new PickerView
            {
                List1 = list1,
                List2 = list2,
                DefaultDisplayCount = DefaultDisplayCount,
                DefaultValue1 = Current(list1),
                DefaultValue2 = Current(list2)
            };
            var cancel = new Button { Text = "取消", HorizontalOptions = LayoutOptions.StartAndExpand };
            var ok = new Button { Text = "确定", HorizontalOptions = LayoutOptions.EndAndExpand };
            cancel.Clicked += (sender, e) => MaskService.Hide();
            ok.Clicked += (sender, e) =>
            {
                Choose(list1, picker.Selected1 ?? picker.DefaultValue1);
                Choose(list2, picker.Selected2 ?? picker.DefaultValue2);
                MaskService.Hide();
            };
            var dialog = new StackLayout
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { cancel, ok } },
                    picker
                }
            };
            MaskService.Show(dialog);
        }

        /// <summary>
        /// The entry a column opens at: the chosen one, else the first.
        /// </summary>
        static PickerData Current(List<PickerData> list)
        {
            if (list == null || list.Count == 0)
                return null;
            return list.Find(d => d.Chosen) ?? list[0];
        }

        static void Choose(List<PickerData> list, object selected)
        {
            if (list == null || selected == null)
                return;
            foreach (var data in list)
                data.Chosen = ReferenceEquals(data, selected);
        }
    }
}
