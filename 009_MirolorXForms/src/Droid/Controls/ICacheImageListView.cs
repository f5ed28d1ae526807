/*
 * Exposes a settable list of CellImageList entries that a list view holds.
 */
using System.Collections.Generic;

namespace Mirolor.XForms.Droid.Controls
{
    public interface ICacheImageListView
    {
        List<CellImageList> CurrentImageViews { get; set; }
    }
}
