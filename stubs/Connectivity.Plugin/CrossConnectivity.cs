// Stand-in for Xam.Plugin.Connectivity 1.x (Connectivity.Plugin): CrossConnectivity.Current reports
// whether the machine has a network and the kinds of its active interfaces, read from
// System.Net.NetworkInformation. The phone it stands in for reaches a local network over Wi-Fi:
// a wired interface of the machine counts as Wi-Fi.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Connectivity.Plugin.Abstractions;

namespace Connectivity.Plugin
{
    public static class CrossConnectivity
    {
        static readonly Lazy<IConnectivity> current = new Lazy<IConnectivity>(() => new ConnectivityImplementation());

        public static IConnectivity Current
        {
            get { return current.Value; }
        }
    }

    class ConnectivityImplementation : IConnectivity
    {
        public bool IsConnected
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        public IEnumerable<ConnectionType> ConnectionTypes
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => ToConnectionType(n.NetworkInterfaceType))
                    .Distinct()
                    .ToList();
            }
        }

        static ConnectionType ToConnectionType(NetworkInterfaceType type)
        {
            switch (type)
            {
                case NetworkInterfaceType.Wireless80211:
                case NetworkInterfaceType.Ethernet:
                case NetworkInterfaceType.GigabitEthernet:
                case NetworkInterfaceType.FastEthernetT:
                case NetworkInterfaceType.FastEthernetFx:
                case NetworkInterfaceType.Ethernet3Megabit:
                    return ConnectionType.WiFi;
                default:
                    return ConnectionType.Other;
            }
        }
    }
}

namespace Connectivity.Plugin.Abstractions
{
    /// <summary>
    /// The plugin's interface also has IsReachable, IsRemoteReachable, Bandwidths and a
    /// ConnectivityChanged event; this one has only two members.
    /// </summary>
    public interface IConnectivity
    {
        bool IsConnected { get; }

        IEnumerable<ConnectionType> ConnectionTypes { get; }
    }

    /// <summary>
    /// The plugin's enum also has Cellular, Wimax and Bluetooth; here each interface maps only to
    /// WiFi or Other, so Desktop never appears.
    /// </summary>
    public enum ConnectionType
    {
        WiFi,
        Desktop,
        Other
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
