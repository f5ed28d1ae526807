/*
 * Lets the user pick photos; the optional callback receives a list of strings.
 */
using System;
using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    public interface IPhotoPickerService
    {
        void PickerPhoto(Action<List<string>> callBackFun = null);
    }
}
