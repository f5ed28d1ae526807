/*
 * Forwards each call unchanged to MessagingCenter, so MessagingCenter's rules apply. A subscriber
 * hears a message only when the sender type, any argument type and the message string all match
 * those it subscribed with.
 */
using System;
using Mirolor.XCore.Services;
using Xamarin.Forms;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// IMessagingService over Xamarin.Forms' MessagingCenter.
    /// </summary>
    public class MessagingService : IMessagingService
    {
        public void Send<TSender>(TSender sender, string message) where TSender : class
        {
            MessagingCenter.Send(sender, message);
        }

        public void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            MessagingCenter.Send(sender, message, args);
        }

        public void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            // A null source lets messages from any sender of this type through; otherwise only
            // messages from that instance get through.
            MessagingCenter.Subscribe(subscriber, message, callback, source);
        }

        public void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        {
            MessagingCenter.Subscribe(subscriber, message, callback, source);
        }

        public void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            // The type arguments must be the same ones given to Subscribe, or the subscription
            // stays in place.
            MessagingCenter.Unsubscribe<TSender>(subscriber, message);
        }

        public void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
        {
            MessagingCenter.Unsubscribe<TSender, TArgs>(subscriber, message);
        }
    }
}
