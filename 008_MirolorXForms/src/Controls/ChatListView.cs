/*
 * Defines a chat view that carries state and requests but no layout of its own. Session, sender,
 * customer, team, case, member and notification values are bindable properties, while Messages is
 * a plain field-backed list, all for whatever code handles the view to read or bind. Each setter
 * returns early on an equal value, stores the new one through SetValue or the field, then raises a
 * property-changed notification with the property's name. LoadData and ClearData carry no payload;
 * they only raise LoadDataEvent or ClearDataEvent so subscribers can load or reset content when
 * asked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.Forms;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.IM;

namespace Mirolor.XForms.Controls
{
	public class ChatListView : View
	{
		/// <summary>
		/// The setter compares by reference, so mutating the same collection and assigning it again
		/// raises no notification; the default is null.
		/// </summary>
		public static readonly BindableProperty MemberListProperty =
		   BindableProperty.Create<ChatListView, IEnumerable>(
									p => p.MemberList,
									default(IEnumerable));

		public static readonly BindableProperty SessionIdProperty =
		   BindableProperty.Create<ChatListView, string>(
									p => p.SessionId,
									String.Empty);

		public static readonly BindableProperty SenderVoipIdProperty =
		   BindableProperty.Create<ChatListView, string>(
									p => p.SenderVoipId,
									String.Empty);

		public static readonly BindableProperty NotifyMessageProperty =
		   BindableProperty.Create<ChatListView, string>(
									p => p.NotifyMessage,
									string.Empty);

		/// <summary>
		/// The default List is created once by this static initializer, so every view that never
		/// assigns IMApplications reads the same shared instance.
		/// </summary>
		public static readonly BindableProperty IMApplicationsProperty =
			BindableProperty.Create<ChatListView, List<IMApplication>>(
									p => p.IMApplications,
				new List<IMApplication>());

		public static readonly BindableProperty IsGiftButtonVisibleProperty =
			BindableProperty.Create<ChatListView, bool>(
									p => p.IsGiftButtonVisible,
				false);

		/// <summary>
		/// TeamId and CaseId both default to 0, so setting 0 on a fresh view returns early and
		/// notifies nothing.
		/// </summary>
		public static readonly BindableProperty TeamIdProperty =
			BindableProperty.Create<ChatListView, int>(
									p => p.TeamId,
		                        		0);

		public static readonly BindableProperty CaseIdProperty =
			BindableProperty.Create<ChatListView, int>(
									p => p.CaseId,
		                        		0);

		public static readonly BindableProperty CustomerIdProperty =
			BindableProperty.Create<ChatListView, string>(
									p => p.CustomerId,
									String.Empty);

		public static readonly BindableProperty CustomerMessageProperty =
			BindableProperty.Create<ChatListView, string>(
									p => p.CustomerMessage,
									String.Empty);

		/// <summary>
		/// Backs Messages, which starts as null; being a plain field rather than a bindable
		/// property, Messages cannot be a binding target.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<MessageStorage> messages = default(List<MessageStorage>);
		public List<MessageStorage> Messages 
		{
			get
			{
				return this.messages;
			}
			set
			{
				if (this.messages == value) return;
				this.messages = value;
				OnPropertyChanged("Messages");
			}
		}

		public ChatListView ()
		{
		}
			
		public event EventHandler LoadDataEvent;

		public event EventHandler ClearDataEvent;

		public event EventHandler<bool> SetGiftButtonVisibleEvent;

		public override SizeRequest GetSizeRequest(double widthConstraint, double heightConstraint)
		{
			return base.GetSizeRequest(widthConstraint, heightConstraint);
		}

		public string SessionId
		{
			get { return (string)GetValue(SessionIdProperty); }
			set {
				// Ordinal comparison is case-sensitive and treats null and empty as different, so
				// setting null over the default empty string does store null and notify.
				if (String.Equals (SessionId, value, StringComparison.Ordinal)) return;
				SetValue(SessionIdProperty, value);
				OnPropertyChanged("SessionId");
			}
		}

		public IEnumerable MemberList
		{
			get { return (IEnumerable)GetValue(MemberListProperty); }
			set {
				// Only a different object reference gets past this check, as in the other
				// reference-typed setters.
				if (MemberList == value) return;
				SetValue (MemberListProperty, value);
				OnPropertyChanged ("MemberList");
			}
		}

		public List<IMApplication> IMApplications
		{
			get { return (List<IMApplication>)GetValue(IMApplicationsProperty); }
			set
			{
				if (IMApplications == value) return;
				SetValue(IMApplicationsProperty, value);
				OnPropertyChanged("IMApplications");
			}
		}

		public int TeamId
		{
			get { return (int)GetValue(TeamIdProperty); }
			set
			{
				if (TeamId == value) return;
				SetValue (TeamIdProperty, value);
				OnPropertyChanged ("TeamId");
			}
		}

		public int CaseId
		{
			get { return (int)GetValue(CaseIdProperty); }
			set
			{
				if (CaseId == value) return;
				SetValue (CaseIdProperty, value);
				OnPropertyChanged ("CaseId");
			}
		}

		public string SenderVoipId
		{
			get { return (string)GetValue(SenderVoipIdProperty); }
			set {
				if (String.Equals (SenderVoipId, value, StringComparison.Ordinal)) return;
				SetValue(SenderVoipIdProperty, value);
				OnPropertyChanged("SenderVoipId");
			}
		}

		public string CustomerId
		{
			get { return (string)GetValue(CustomerIdProperty); }
			set {
				if (String.Equals (CustomerId, value, StringComparison.Ordinal)) return;
				SetValue(CustomerIdProperty, value);
				OnPropertyChanged("CustomerId");
			}
		}

		public string CustomerMessage
		{
			get { return (string)GetValue(CustomerMessageProperty); }
			set {
				if (String.Equals (CustomerMessage, value, StringComparison.Ordinal)) return;
				SetValue(CustomerMessageProperty, value);
				OnPropertyChanged("CustomerMessage");
			}
		}

		public string NotifyMessage
		{
			get { return (string)GetValue(NotifyMessageProperty); }
			set { 
				if (String.Equals (NotifyMessage, value, StringComparison.Ordinal)) return;
				SetValue(NotifyMessageProperty, value);
				OnPropertyChanged("NotifyMessage");
			}
		}

		public bool IsGiftButtonVisible
		{
			get { return (bool)GetValue(IsGiftButtonVisibleProperty); }
			set 
			{
				if (IsGiftButtonVisible == value) return;
				SetValue(IsGiftButtonVisibleProperty, value); 
				OnPropertyChanged("IsGiftButtonVisible");
			}
		}

		/// <summary>
		/// Does nothing when no handler is attached; the view itself holds no loading logic and
		/// leaves the work to LoadDataEvent subscribers.
		/// </summary>
		public void LoadData()
		{
			if (this.LoadDataEvent != null) 
				this.LoadDataEvent (this, EventArgs.Empty);
		}

		/// <summary>
		/// Like LoadData, this does nothing without ClearDataEvent subscribers.
		/// </summary>
		public void ClearData()
		{
			if (this.ClearDataEvent != null) 
				this.ClearDataEvent (this, EventArgs.Empty);
		}
	}
}
