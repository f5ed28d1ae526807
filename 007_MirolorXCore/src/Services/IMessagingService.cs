using System;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// In-app messages between view models and pages: a subscriber gets each message sent under its
    /// key by a sender of the subscribed type (and payload type), until it unsubscribes.
    /// </summary>
    public interface IMessagingService
    {
        void Send<TSender>(TSender sender, string message) where TSender : class;

        void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class;

        void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class;

        void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class;

        void Unsubscribe<TSender>(object subscriber, string message) where TSender : class;

        void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class;
    }
}
