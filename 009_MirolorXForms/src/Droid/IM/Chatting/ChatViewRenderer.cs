/*
 * Renders a Xamarin.Forms ChatListView on Android as a native ChatView and keeps the two in step.
 * OnElementChanged creates the ChatView once, attaches property handlers and subscribes to the
 * element's load and clear events. A load event copies session, member, customer and gift settings
 * into the ChatView and reloads its messages on the UI thread, and a clear event empties it.
 * Between loads, single property changes are mirrored through the PropertyChanging and
 * PropertyChanged handlers, which share the chatView field with the event handlers.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Mirolor.XForms.Controls;
using Android.Webkit;
using Newtonsoft.Json;
using ExifLib;
using Android.Provider;
using Android.Content;
using Android.Media;
using Android.Graphics;
using Android.Util;

[assembly: ExportRenderer(typeof(ChatListView), typeof(Mirolor.XForms.Droid.IM.Chatting.ChatViewRenderer))]
namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class ChatViewRenderer : ViewRenderer<ChatListView, ChatView>
    {
        /// <summary>
        /// Created in OnElementChanged; the property handlers return early while it is still null.
        /// </summary>
        private ChatView chatView;

        public ChatViewRenderer() 
        {
          
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ChatListView> e)
        {
            base.OnElementChanged(e);
 
            // The native view and the property subscriptions are set up only when no control
            // exists yet, so they attach to the element present at that moment, and a later
            // element change keeps the same ChatView.
            if (Control == null)
            {
                chatView = new ChatView(Context, Element);
                Bind(e.NewElement);
                SetNativeControl(chatView);
            }
             
            if (e.NewElement != null)
            {
                Element.LoadDataEvent += (object sender, EventArgs ex) =>
                {
               
                    // The copy into the native view is posted with BeginInvokeOnMainThread, so it
                    // runs on the UI thread whatever thread raised the event.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
    
                        chatView.SessionId = Element.SessionId;
                        chatView.SenderVoipId = Element.SenderVoipId;
                        // The as cast gives null when MemberList is not a List of ChatMember, so
                        // Members is then set to null rather than an exception being thrown.
                        chatView.Members = Element.MemberList as List<Mirolor.XCore.IM.Models.ChatMember>;
                        chatView.NotifyMessage = Element.NotifyMessage;
                        chatView.CustomerId = Element.CustomerId;
                        chatView.CustomerMessage = Element.CustomerMessage; 
                        chatView.ReloadData(Element.Messages);
                        chatView.TeamId = Element.TeamId;
                        chatView.CaseId = Element.CaseId;
                        chatView.IsGiftButtonVisible = Element.IsGiftButtonVisible;
                    });
                };
                Element.ClearDataEvent += ElementClearDataEvent;
            }
        }

        private void ElementClearDataEvent(object sender, EventArgs e) 
        {
            chatView.ClearData(); 
        }

        /// <summary>
        /// Mirrors single property changes after the new value is stored, matching each case by its
        /// property name string. IMApplications is handled only here, where it rebuilds the app
        /// panel. Any exception is logged at debug level and swallowed, so it does not reach the
        /// code that raised the change.
        /// </summary>
        private void ElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (chatView == null || Element == null)
            {
                return;
            }

            

            try
            {
                var list = sender as ChatListView;
                if (sender == null)
                {
                    return;
                }
                if (e.PropertyName == "NotifyMessage")
                {
                    chatView.NotifyMessage = ((ChatListView)sender).NotifyMessage;
                }
                if (e.PropertyName == "CustomerId")
                {
                    chatView.CustomerId = ((ChatListView)sender).CustomerId;
                }
                if (e.PropertyName == "CustomerMessage")
                {
                    chatView.CustomerMessage = ((ChatListView)sender).CustomerMessage;
                }
                if (e.PropertyName == "IMApplications")
                {
                    chatView.InitAppPanel(((ChatListView)sender).IMApplications);
                }
                if (e.PropertyName == "IsGiftButtonVisible")
                {
                    chatView.IsGiftButtonVisible = Element.IsGiftButtonVisible;
                }
                if (e.PropertyName == "SessionId")
                {
                    chatView.SessionId = Element.SessionId;
                }
                if (e.PropertyName == "SenderVoipId")
                {
                    chatView.SenderVoipId = Element.SenderVoipId;
                }
                if (e.PropertyName == "MemberList")
                {
                    chatView.Members = Element.MemberList as List<Mirolor.XCore.IM.Models.ChatMember>;
                }


            }
            catch (Exception ex)
            {
                Log.Debug("ChatViewRenderer Exception :", ex.Message);
            }
        }

        /// <summary>
        /// Removing the handlers before adding them keeps a single subscription if Bind runs again
        /// for the same element.
        /// </summary>
        void Bind(ChatListView chatListView)
        {

            if (chatListView != null)
            {
                (chatListView).PropertyChanging -= ElementPropertyChanging;
                (chatListView).PropertyChanged -= ElementPropertyChanged;

                //添加属性改变事件
                (chatListView).PropertyChanging += ElementPropertyChanging;
                (chatListView).PropertyChanged += ElementPropertyChanged;

            }



        }

        /// <summary>
        /// PropertyChanging fires before the new value is stored, so these copies carry the
        /// outgoing values; ElementPropertyChanged copies the same three properties again once the
        /// change is in place.
        /// </summary>
        void ElementPropertyChanging(object sender, PropertyChangingEventArgs e) 
        {

            if (chatView == null || Element == null)
            {
                return;
            }

            if (e.PropertyName == "SessionId" && chatView != null && Element != null)
            {

                chatView.SessionId = Element.SessionId;
            }
            if (e.PropertyName == "SenderVoipId" && chatView != null && Element != null)
            {
                chatView.SenderVoipId = Element.SenderVoipId;
            }

            if (e.PropertyName == "MemberList" && chatView != null && Element != null)
            {
               chatView.Members = Element.MemberList as List<Mirolor.XCore.IM.Models.ChatMember>;
            }
        }
    }
}
