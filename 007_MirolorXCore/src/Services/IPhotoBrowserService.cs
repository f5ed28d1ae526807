/*
 * Shows a list of photos, opening at startIdx, which is zero by default.
 */
using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    public interface IPhotoBrowserService
    {
        void Show(List<PhotoItem> photoList,int startIdx=0);
    }
}
