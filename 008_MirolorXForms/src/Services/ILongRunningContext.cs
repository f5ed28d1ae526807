using System;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// A long-running piece of work the user waits for: shown from its creation until it is
    /// disposed.
    /// </summary>
    public interface ILongRunningContext : IDisposable
    {
    }
}
