using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The guides attached to a template item.
    /// </summary>
    public class Guides : BaseItem
    {
    }
}
