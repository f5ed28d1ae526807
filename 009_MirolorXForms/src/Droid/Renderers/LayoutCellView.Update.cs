using Xamarin.Forms;

namespace Mirolor.XForms.Droid.Renderers
{
    public abstract partial class LayoutCellView<TCell>
    {
        /// <summary>
        /// Runs the update action of each view added for the property with the cell's new state.
        /// </summary>
        public void Update(string propertyName, Cell cell)
        {
            System.Collections.Generic.Dictionary<Android.Views.View, System.Action<Android.Views.View, TCell>> actions;
            if (propertyName == null || !propertyUpdateActionMaps.TryGetValue(propertyName, out actions))
                return;
            foreach (var pair in actions)
                pair.Value(pair.Key, (TCell)cell);
        }
    }
}
