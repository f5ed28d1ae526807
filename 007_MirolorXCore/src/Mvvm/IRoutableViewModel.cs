namespace Mirolor.XCore.Mvvm
{
    /// <summary>
    /// IMApplication Route can only navigate into viewmodels those are implements these interface.
    /// </summary>
    public interface IRoutableViewModel
    {
        /// <summary>
        /// Receives the route params in the order given to RouteAsync.
        /// </summary>
        void Route(params object[] @params);
    }

    /// <summary>
    /// A routable view model that exposes the message it produced when done.
    /// </summary>
    public interface IIMDrivableViewModel : IRoutableViewModel
    {
        Mirolor.XCore.IM.Models.Message FinishedMessage { get; }
    }
}
