/*
 * Starts or stops the background worklog upload whenever the device moves onto or off WiFi, and
 * routes worklog-adding navigation messages while this page is shown. The static constructor runs
 * once for the type. It records the current connection types and starts the upload if WiFi is
 * present. It then launches an endless loop that polls every second and calls the static handler
 * when the connection types change. Each instance subscribes in OnPushed and unsubscribes in
 * OnPoped, so those calls must stay paired.
 */
using System;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using PostOp.Shared.Messages;
using Connectivity.Plugin;
using Connectivity.Plugin.Abstractions;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class MainViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the last seen connection types joined with commas, for example "WiFi,Cellular".
        /// Any change in the set or its order makes the string differ and counts as a change.
        /// </summary>
        static string oldTypes = string.Empty;
        /// <summary>
        /// Holds the WiFi state from the last check. The handler reads it before updating it, so it
        /// acts only when the state flips.
        /// </summary>
        static bool isWifi = false;
        static MainViewModel()
        {
            try
            {
                isWifi = CrossConnectivity.Current.ConnectionTypes != null && CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.WiFi);
                if (isWifi)
                {
                    WorklogAddingViewModel.StartUpload();
                }
                oldTypes = string.Join(",", CrossConnectivity.Current.ConnectionTypes.Select(x => x.ToString()));
                // The loop has no exit condition and runs for the life of the process. LongRunning
                // keeps it off the short-task pool threads.
                Task.Factory.StartNew(
                    async () =>
                    {
                        while (true)
                        {
                            await Task.Delay(1000);
                            // The try sits inside the loop so that one failed read skips a single
                            // tick without ending the polling.
                            try
                            {
                                var types = string.Join(",", CrossConnectivity.Current.ConnectionTypes.Select(x => x.ToString()));
                                if (types != oldTypes)
                                {
                                    oldTypes = types;
                                    // There is no real event source, so the handler gets a null
                                    // sender and a connected flag read at the moment of the
                                    // change.
                                    Connectivity_Plugin_CrossConnectivity_Current_ConnectivityChanged(null, new ConnectivityChangedEventArgs() { IsConnected = CrossConnectivity.Current.IsConnected });
                                }
                            }
                            catch { }
                        }
                    }, TaskCreationOptions.LongRunning);
            }
            catch { }
        }

        public MainViewModel():base()
        {

        }

        /// <summary>
        /// Example: isWifi is true and the types change to Cellular only. The first test fails, the
        /// else branch stops the upload, and isWifi becomes false. The next change back to a
        /// connected WiFi starts the upload again.
        /// </summary>
        private static void Connectivity_Plugin_CrossConnectivity_Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            try
            {
                if (e.IsConnected && CrossConnectivity.Current.ConnectionTypes != null && CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.WiFi))
                {
                    // The upload starts only on a move into WiFi. A change between two type lists
                    // that both contain WiFi does not restart it.
                    if (!isWifi)
                    {
                        WorklogAddingViewModel.StartUpload();
                    }
                }
                else if (isWifi)
                {
                    WorklogAddingViewModel.StopUpload();
                }
                // This is recomputed from the connection types alone, without checking
                // IsConnected.
                isWifi = CrossConnectivity.Current.ConnectionTypes != null && CrossConnectivity.Current.ConnectionTypes.Contains(ConnectionType.WiFi);
            }
            catch { }
        }

         Action onPushedDelegate;
        public Action OnPushedDelegate
        {
            get
            { return onPushedDelegate; }
            set
            {
                // Assigning the same delegate again raises no change notification.
                if (onPushedDelegate == value) return;
                onPushedDelegate = value;
                OnPropertyChanged("OnPushedDelegate");
            }
        }
        /// <summary>
        /// The base logic runs first, then the optional caller hook, and then the subscription.
        /// WorklogAdding messages therefore reach this instance only while it is pushed.
        /// </summary>
        public override void OnPushed()
        {
            base.OnPushed();
            if (OnPushedDelegate != null)
            {
                OnPushedDelegate();
            }
            this.MessagingService.Subscribe<NavigationMessage, List<string>>(this, NavigationMessage.WorklogAdding, NavigateToWorklogAddingPage);
        }
        Action onPopedDelegate;
        public Action OnPopedDelegate
        {
            get
            { return onPopedDelegate; }
            set
            {
                if (onPopedDelegate == value) return;
                onPopedDelegate = value;
                OnPropertyChanged("OnPopedDelegate");
            }
        }
        public override void OnPoped()
        {
            base.OnPoped();
            if (OnPopedDelegate != null)
            {
                OnPopedDelegate();
            }
            // The subscriber and key mirror OnPushed exactly, so the handler is released when the
            // page leaves.
            this.MessagingService.Unsubscribe<NavigationMessage, List<string>>(this, NavigationMessage.WorklogAdding);
        }
        /// <summary>
        /// The received string list becomes the init argument of WorklogAddingViewModel. The push
        /// is started but not awaited, so the handler returns at once.
        /// </summary>
        async void NavigateToWorklogAddingPage(NavigationMessage arg1, List<string> arg2)
        {
            NavigationService.PushAsync<WorklogAddingViewModel, List<string>>(arg2, true);
        }
    }
}
