/*
 * Shows a picker dialog built from two PickerData lists and a DefaultDisplayCount.
 */
using System.Collections.Generic;
using Mirolor.XCore.Services;

namespace Mirolor.XCore.Services
{
    public interface IPickerDialogService
    {
        void Show(List<PickerData> list1,List<PickerData> list2,int DefaultDisplayCount);
    }  
}
