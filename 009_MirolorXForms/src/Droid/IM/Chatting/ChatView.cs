/*
 * Shows one IM conversation as a scrolling list and sends text, image, voice, notice and
 * application messages through the resolved IIMService. New and changed messages arrive through
 * MessagingService subscriptions, are filtered by SessionId, given member name, photo and title by
 * FillMoreInformation, and are put into ChattingAdapter. Footer and panel events reach the view
 * through nested listener classes. Voice recording runs on a background HandlerThread, and a
 * locked record state decides which of the stop, cancel and timeout callbacks finishes a
 * recording. Every send path reuses the cached senderName, starts UserData with the name plus
 * "|$|", and sends a "support" session to CustomerId instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using XLabs.Platform.Services.Media;
using Com.Garteria.Ecsdk;
using Com.Garteria.Ecsdk.IM;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Web;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XForms.Droid.Renderers;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Droid.IM.Services;
using Android.Media;
using Message = Mirolor.XCore.IM.Models.Message;
using MediaPicker = Mirolor.XForms.Controls.MediaPicker;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// LinearLayout that inflates the chatting layout once and keeps references to its list,
    /// pull-down container, mask and footer; everything else in the class works on those views and
    /// on ChattingAdapter.
    /// </summary>
    public class ChatView : LinearLayout
    {
        private Context context;
        private ChatListView chatListView;

        /// <summary>
        /// Milliseconds used three ways: the beep length in ReadyOperation, the delay before
        /// StopTone, and the delay before the WhatOnComputationTime message is sent in
        /// OnVoiceRcdStartRequest.
        /// </summary>
        private static int ToneLength = 200;
        /// <summary>
        /// 音调0—100 [ToneGenerator.MAX_VOLUME]
        /// </summary>
        private static float ToneRelativeVolume = 100;   /* [0 ~ 100] */
        /// <summary>
        /// Message code posted on the main-looper handler; OnVoiceRcdStartRequest removes any
        /// pending copy before posting, so at most one is queued at a time.
        /// </summary>
        private static int WhatOnComputationTime = 10000;
        /// <summary>
        /// Shortest accepted recording in milliseconds; doProcesOperationRecordOver compares it
        /// with the file size converted at 650 bytes per second, so any file under 650 bytes counts
        /// as too short.
        /// </summary>
        private static int MixTime = 1000;

        private ChattingFooter chattingFooter;
        /// <summary>
        /// Set by ListViewScroll on every scroll: true while the last row is outside the visible
        /// range. ShowMsgLayoutMask reads it.
        /// </summary>
        private bool isViewMode;
        /// <summary>
        /// Copied once from chatListView.SessionId in the constructor and never updated. Voice
        /// messages and IsPeerChat use it; text, image and application sends use the SessionId
        /// property instead.
        /// </summary>
        private string mRecipients;
        private string sender;
        private IECChatManager chatManager;

        /// <summary>
        /// Length in whole seconds of the last finished recording, filled by calculateVoiceTime and
        /// set back to 0 when a recording is cancelled or no message was prepared.
        /// </summary>
        private int mVoiceRecodeTime;
        private bool isRecordAndSend;
        /// <summary>
        /// mVibrator is not read by the shown code; Vibrate looks up the service each time.
        /// </summary>
        private Vibrator mVibrator;
        private ToneGenerator mToneGenerator;
        private Toast mRecordTipsToast;
        private Handler mVoiceHandler;
        /// <summary>
        /// Looper of the "ChattingVoiceRecord" background thread; mVoiceHandler posts onto it, so
        /// chat manager start and stop calls run off the UI thread.
        /// </summary>
        private Looper mChattingLooper;
        /// <summary>
        /// Filled lazily by each send path from the Members entry whose VoipAccount equals
        /// SenderVoipId. If no member matches it stays empty, so the next send searches Members
        /// again.
        /// </summary>
        private string senderName;
        private bool isDisplayCustomerMessage;
        private string customerMessage;
        private string notifyMessage;
        private bool isGiftButtonVisible;
        /// <summary>
        /// voicePath and imagePath name the same "ImFiles" folder under the personal folder; the
        /// constructor creates it if it is missing.
        /// </summary>
        private string voicePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ImFiles");
        private string imagePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ImFiles");
        /// <summary>
        /// Set back to -1 by ReadyOperation at the start of each recording.
        /// </summary>
        private long computationTime = -1;
        /// <summary>
        /// Bound to the main looper, so messages sent to it are handled on the UI thread whatever
        /// thread sends them.
        /// </summary>
        private Handler handler = new Handler(Looper.MainLooper);
        /// <summary>
        /// Compared case-insensitively with SessionId (and, for voice, with mRecipients) to decide
        /// whether a message must go to CustomerId instead.
        /// </summary>
        private string supportSessionId = "support";
        /// <summary>
        /// Holds the first "|$|" segment of the last CustomerMessage until ReloadData adds it as a
        /// local notice or the duplicate check in the setter clears it.
        /// </summary>
        private string toPatient = string.Empty;

        /// <summary>
        /// The order of steps matters: the listener objects must exist before InitView registers
        /// them with the footer, and the voice thread must be running before any recording request
        /// posts to mVoiceHandler.
        /// </summary>
        public ChatView(Context context, ChatListView chatListView) : base(context)
        {
            this.context = context;
            if (!Directory.Exists(voicePath))
            {
                Directory.CreateDirectory(voicePath);
            }
            if (!Directory.Exists(imagePath))
            {
                Directory.CreateDirectory(imagePath);
            }
            // Taken from the list view object, not from the SessionId property, which callers set
            // separately after construction.
            mRecipients = chatListView.SessionId;
            chatManager = ECDevice.ECChatManager;
            this.chatListView = chatListView;
            var inflater = LayoutInflater.From(context);
            rootLayout = inflater.Inflate(Resource.Layout.chatting_activity, null);
            AddView(rootLayout);
            mChattingFooterImpl = new OnChattingFooterImpl(this);
            mChattingPanelImpl = new OnOnChattingPanelImpl(this);
            mImApplicationImpl = new OnImApplicationImpl(this);
            // Background-priority thread whose looper backs mVoiceHandler; every
            // StartVoiceRecording and StopVoiceRecording call is posted to it.
            var voiceThread = new HandlerThread("ChattingVoiceRecord", (int)Android.OS.ThreadPriority.Background);
            voiceThread.Start();
            mChattingLooper = voiceThread.Looper;
            mVoiceHandler = new Handler(mChattingLooper);
            // The subscription handlers dereference ChattingAdapter, which InitView creates on the
            // next line.
            Subscribe();
            InitView();
        }

        /// <summary>
        /// Created in InitView and attached as the list's adapter. Its details list is the message
        /// list that every setter and subscription here reads, replaces or appends to.
        /// </summary>
        public ChattingListAdapter ChattingAdapter { get; private set; }
        /// <summary>
        /// Conversation id used to filter incoming messages and as the receiver of sent ones; the
        /// value "support" (any case) sends them to CustomerId.
        /// </summary>
        public string SessionId { get; set; }

        public string SenderVoipId { get; set; }

        public int TeamId { get; set; }

        public int CaseId { get; set; }

        /// <summary>
        /// 病人VoIP ID
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// 医生发给病人的消息
        /// </summary>
        public string CustomerMessage
        {
            // Returns the raw value last assigned, or an empty string after the duplicate check
            // below has cleared it.
            get { return customerMessage; }
            set
            {
                // The value is split on "|$|": the first segment is the text later shown locally
                // as a notice, the second is text sent to the patient.
                customerMessage = value;
                if (!string.IsNullOrEmpty(customerMessage))
                {
                    // Example: "Please rest|$|Visit booked" gives toPatient "Please rest" and
                    // noticePatient "Visit booked"; a value without the separator gives only
                    // toPatient.
                    string[] parms = customerMessage.Split(new string[] { "|$|" }, StringSplitOptions.None);
                    toPatient = string.Empty;
                    string noticePatient = string.Empty;
                    if (parms.Length >= 1)
                    {
                        toPatient = parms[0];
                    }
                    if (parms.Length >= 2)
                    {
                        noticePatient = parms[1];
                    }

                    // If the last message in the list already has the same text as toPatient, this
                    // value has already been shown, so both fields are cleared and nothing is
                    // sent.
                    if (!string.IsNullOrEmpty(toPatient))
                    {
                        MessageStorage message = null;
                        if (ChattingAdapter.details != null && ChattingAdapter.details.Count > 0)
                        {
                            message = ChattingAdapter.details[ChattingAdapter.details.Count - 1];
                        }

                        if (message != null && message.Text == toPatient)
                        {
                            customerMessage = string.Empty;
                            toPatient = string.Empty;
                            return;
                        }
                    }
                    // A notice is sent only when both a second segment and CustomerId exist; its
                    // receiver and session are CustomerId, not SessionId.
                    if (!string.IsNullOrEmpty(noticePatient) && !string.IsNullOrEmpty(CustomerId))
                    {
                        Message message = new Message(MessageType.Text);
                        message.Body.Message = noticePatient;
                        message.Direction = MessageDirection.Send;
                        message.ReceiverId = CustomerId;
                        message.SessionId = CustomerId;
                        message.SenderId = SenderVoipId;
                        message.SendTime = DateTime.Now;
                        message.Status = MessageStatus.Success;
                        message.Type = MessageType.Text;
                        message.UserData = "upport";   //展示模式下，会根据userdata中是否包含support判断消息的发起者

                        // Text message marked Success before sending; it is not added to the list
                        // here, so it appears only if a RefreshConversation event for this
                        // SessionId brings it back.
                        IMService.SendMessage(message, false);
                    }
                }
            }
        }

        protected virtual IDialogService DialogService { get { return ObjectContainer.Resolve<IDialogService>(); } }

        protected virtual IIMService IMService { get { return ObjectContainer.Resolve<IIMService>(); } }

        protected virtual IWebService WebService { get { return ObjectContainer.Resolve<IWebService>(); } }

        protected virtual IMessagingService MessagingService { get { return ObjectContainer.Resolve<IMessagingService>(); } }

        protected virtual IPhotoPickerService PhotoPickerService { get { return ObjectContainer.Resolve<IPhotoPickerService>(); } }

        protected virtual IImageHelper ImageHelper { get { return ObjectContainer.Resolve<IImageHelper>(); } }

        private List<IMApplication> imApps = new List<IMApplication>();
        /// <summary>
        /// IM应用
        /// </summary>
        /// <value>The im apps.</value>
        public List<IMApplication> IMApplications
        {
            // Never returns null: the setter turns a null assignment into an empty list.
            get { return imApps; }
            set
            {
                imApps = value;
                if (imApps == null)
                {
                    imApps = new List<IMApplication>();
                }
                // Only a non-empty list is forwarded to the footer, so assigning an empty or null
                // list leaves the footer showing its previous applications.
                if (imApps.Count > 0)
                {
                    chattingFooter.IMApplications = imApps;
                }
            }
        }

        public bool IsGiftButtonVisible
        {
            get { return isGiftButtonVisible; }
            set
            {
                isGiftButtonVisible = value;
                // Forwarded straight to the footer, so it can be set only after construction, once
                // InitView has found chattingFooter.
                chattingFooter.IsGiftButtonVisible = isGiftButtonVisible;
            }
        }

        public string NotifyMessage
        {
            get { return notifyMessage; }
            set
            {
                notifyMessage = value;
                // Assigning a non-empty text sends a Notice message and also adds a local copy to
                // the list; assigning null or empty only stores the value.
                if (!string.IsNullOrEmpty(notifyMessage))
                {
                    MessageStorage message = null;
                    if (ChattingAdapter.details != null && ChattingAdapter.details.Count > 0)
                    {
                        message = ChattingAdapter.details[ChattingAdapter.details.Count - 1];
                    }

                    // Duplicate guard: if the last listed message already has this text, nothing
                    // is sent or added. Example: assigning the same notice twice in a row sends it
                    // once.
                    if (message != null && message.Text == notifyMessage)
                    {
                        notifyMessage = string.Empty;
                        return;
                    }

                    // Sent with status Read to SessionId; the local copy below is what the user
                    // sees straight away.
                    var imMessage = new Message(MessageType.Notice);
                    imMessage.Body.Message = notifyMessage;
                    imMessage.Direction = MessageDirection.Send;
                    imMessage.ReceiverId = SessionId;
                    imMessage.SessionId = SessionId;
                    imMessage.SenderId = SenderVoipId;
                    imMessage.SendTime = DateTime.Now;
                    imMessage.Status = MessageStatus.Read;
                    imMessage.Type = MessageType.Notice;
                    IMService.SendMessage(imMessage, false);

                    // Local notice shown as a received message so it is drawn like other notices;
                    // it has no Id.
                    MessageStorage noticeMessage = new MessageStorage();
                    noticeMessage.BoxType = MessageDirection.Receive;
                    noticeMessage.SessionId = SessionId;
                    noticeMessage.MessageType = MessageType.Notice;
                    noticeMessage.Text = notifyMessage;

                    if (ChattingAdapter != null)
                    {
                        ChattingAdapter.details.Add(noticeMessage);
                        ChattingAdapter.NotifyDataSetChanged();
                        ScrollToBottom();
                    }
                    // Cleared after use, so reading NotifyMessage afterwards gives an empty string
                    // and the next assignment is checked afresh.
                    notifyMessage = string.Empty;
                }
            }
        }

        public List<ChatMember> Members { get; set; }

        private void Subscribe()
        {
            // "SystemNotice" events add a notice row for any non-empty text without checking
            // SessionId, so they appear in whichever conversation this view shows.
            MessagingService.Subscribe<IMMessage, string>(
                  this,
                  "SystemNotice",
                  (s, notify) =>
                  {
                      if (!string.IsNullOrEmpty(notify))
                      {
                          var message = new MessageStorage();
                          message.MessageType = MessageType.Notice;
                          message.Text = notify;
                          message.BoxType = MessageDirection.Receive;

                          ChattingAdapter.insertData(message);
                          ChattingAdapter.NotifyDataSetChanged();
                          ScrollToBottom();
                      }

                  });

            // "RefreshConversation" events carry newly stored messages; only those for this
            // SessionId are enriched and inserted, and the list is redrawn and scrolled once after
            // the loop.
            MessagingService.Subscribe<IMMessage, List<MessageStorage>>(
                this,
                "RefreshConversation",
                (IMMessage s, List<MessageStorage> list) =>
                {
                    foreach (var message in list)
                    {
                        if (message.SessionId != this.SessionId)
                        {
                            continue;
                        }
                        // Messages whose UserData contains ",resend" are skipped; ResendMsg adds
                        // that marker, so a resent message keeps its existing row rather than
                        // being inserted a second time.
                        if (message.UserData != null && message.UserData.Contains(",resend"))
                        {
                            continue;
                        }
                        FillMoreInformation(message);
                        ChattingAdapter.insertData(message);

                    }
                    ChattingAdapter.NotifyDataSetChanged();
                    ScrollToBottom();
                });
            // "UploadMessageStatus" events update messages already in the list: each item for this
            // SessionId replaces the row with the same Id at the same position, and items with no
            // matching row are dropped.
            MessagingService.Subscribe<IMMessage, List<MessageStorage>>(
                this,
                "UploadMessageStatus",
                (message, list) =>
                {
                    foreach (var item in list)
                    {
                        if (item.SessionId != this.SessionId) continue;
                        FillMoreInformation(item);
                        // IndexOf runs before the null check, but the index is only used when a
                        // match exists, so the -1 for a missing row is never used.
                        var data = ChattingAdapter.details.FirstOrDefault(d => d.Id == item.Id);
                        var index = ChattingAdapter.details.IndexOf(data);
                        if (data != null)
                        {
                            ChattingAdapter.details.Remove(data);
                            ChattingAdapter.details.Insert(index, item);
                        }
                    }

                    ChattingAdapter.NotifyDataSetChanged();
                    ScrollToBottom();

                },
            null);
        }

        /// <summary>
        /// Prepares a stored message for display: removes the sender-name prefix from UserData and
        /// copies name, photo and title from the member whose VoipAccount equals the message
        /// sender. Notice messages are left as they are.
        /// </summary>
        private void FillMoreInformation(MessageStorage message)
        {
            if (message.MessageType == MessageType.Notice)
            {
                return;
            }
            // Removes the first segment and its separator. Example: UserData "name|$|support"
            // becomes "support"; "name|$|" becomes an empty string.
            if (!string.IsNullOrEmpty(message.UserData) && message.UserData.Contains("|$|")) //去掉发送者姓名
            {
                var splits = message.UserData.Split(
                               new string[] { "|$|" },
                               StringSplitOptions.None);

                message.UserData = message.UserData.Replace(splits[0] + "|$|", string.Empty);
            }

            // When Members is null or empty, or no member matches, Name, Photo and Title keep
            // whatever the stored message already had.
            if (Members != null && Members.Count > 0)
            {
                var member = Members.FirstOrDefault(m => m.VoipAccount == message.Sender);
                if (member != null)
                {
                    message.Name = member.Name;
                    message.Photo = member.Photo;
                    message.Title = member.UserTitle;
                }
            }
        }

        public void ClearData()
        {
            // Empties the list in place without removing stored messages; LoadMoreData does
            // nothing afterwards because it needs a first row to page from.
            ChattingAdapter.details.Clear();
            ChattingAdapter.NotifyDataSetChanged();
        }
        /// <summary>
        /// Loads one older page: asks for up to 20 messages before the Id of the first listed row
        /// and puts them in front of the current rows. With an empty list nothing is requested.
        /// </summary>
        public void LoadMoreData()
        {
            if (ChattingAdapter.details != null && ChattingAdapter.details.Count > 0)
            {
                var date = new List<MessageStorage>();
                // Paging is keyed on ChattingAdapter.details[0].Id, so rows must stay in ascending
                // order with the oldest first for the next page to follow on.
                var msgs = IMService.GetMessages(-1, SessionId, ChattingAdapter.details[0].Id, 20);
                foreach (var message in msgs)
                {
                    FillMoreInformation(message);
                    // Receive dates of loaded messages are moved forward eight hours before
                    // display, the same shift ReloadData applies.
                    message.ReceiveDate = message.ReceiveDate.AddHours(8);
                }
                // A new list with the older page first and the current rows after it replaces
                // details, so rows already shown keep their order.
                date.AddRange(msgs);
                date.AddRange(ChattingAdapter.details);
                ChattingAdapter.details = date;
                ChattingAdapter.NotifyDataSetChanged();
            }
        }

        void PulldownLayoutRefresh(object sender, EventArgs e)
        {
            // After a 500 ms delay on the calling thread's looper, the pull-down indicator is
            // stopped and then the older page is loaded.
            new Handler().PostDelayed(() =>
            {
                pulldownLayout.Refreshing = false;
                LoadMoreData();

            }, 500);
        }

        /// <summary>
        /// Replaces the whole list with the given messages after enriching them and moving their
        /// receive dates forward eight hours; the caller's list is changed in place.
        /// </summary>
        public void ReloadData(List<MessageStorage> datas)
        {
            foreach (var d in datas)
            {
                FillMoreInformation(d);
                d.ReceiveDate = d.ReceiveDate.AddHours(8);
            }

            // A pending toPatient text from CustomerMessage is added as a received notice after
            // the loaded messages and then cleared, so it is shown only once.
            if (!string.IsNullOrEmpty(toPatient))
            {
                datas.Add(new MessageStorage { BoxType = MessageDirection.Receive, MessageType = MessageType.Notice, Text = toPatient });
                toPatient = string.Empty;
            }

            ChattingAdapter.setData(datas);

            ScrollToBottom();
        }

        private void ScrollToBottom()
        {
            // Selects the last adapter row; with an empty adapter this passes -1.
            listView.SetSelection(ChattingAdapter.Count - 1);
        }

        private ListView listView;
        private View rootLayout;
        private View msgLayoutMask;
        private PulldownLayout pulldownLayout;

        /// <summary>
        /// Finds the layout's views and connects their events. It must run after the three listener
        /// objects exist, and it creates ChattingAdapter last.
        /// </summary>
        private void InitView()
        {
            listView = rootLayout.FindViewById<ListView>(Resource.Id.chatting_history_lv);
            // Normal transcript mode scrolls to new rows only when the user is already at the
            // bottom; ScrollToBottom handles the other cases.
            listView.TranscriptMode = TranscriptMode.Normal;
            listView.ItemsCanFocus = false;
            listView.Scroll += ListViewScroll;
            listView.ScrollStateChanged += ListViewScrollStateChanged;
            listView.KeepScreenOn = true;
            listView.StackFromBottom = false;
            listView.Focusable = false;
            listView.FocusableInTouchMode = false;

            pulldownLayout = rootLayout.FindViewById<PulldownLayout>(Resource.Id.chatting_pull_down_view);
            pulldownLayout.ChatView = this;
            pulldownLayout.Refresh += PulldownLayoutRefresh;

            msgLayoutMask = rootLayout.FindViewById<View>(Resource.Id.message_layout_mask);
            // Touching the mask hides it and jumps to the last row, returning the user from
            // reading older messages.
            msgLayoutMask.Touch += (v, e) =>
            {
                HideMsgLayoutMask();
                listView.SetSelection(listView.Count - 1);
            };

            chattingFooter = rootLayout.FindViewById<ChattingFooter>(Resource.Id.nav_footer);
            chattingFooter.addTextChangedListener(new FooterTextWatcher());
            chattingFooter.setOnChattingFooterLinstener(mChattingFooterImpl);
            chattingFooter.setOnChattingPanelClickListener(mChattingPanelImpl);
            chattingFooter.SetOnImApplicationClickListener(mImApplicationImpl);
            chattingFooter.addTextChangedListener(new FooterTextWatcher());

            // The adapter gets this view so its rows can call back, for example into
            // DoResendMsgRetryTips.
            ChattingAdapter = new ChattingListAdapter(this);

            listView.Adapter = ChattingAdapter;
        }

        private OnChattingFooterImpl mChattingFooterImpl;

        /// <summary>
        /// Receives footer events. Voice recording moves from IDLE to ING in OnVoiceRcdInitReuqest
        /// and back to IDLE in doProcesOperationRecordOver, which either sends the prepared voice
        /// message or drops it.
        /// </summary>
        private class OnChattingFooterImpl : IOnChattingFooterLinstener
        {
            private ChatView mActivity;
            protected string mAmrPathName;

            /// <summary>
            /// Starts at RECORD_IDLE, which is 0 because that static field has no initialiser.
            /// RECORD_DONE is not assigned anywhere in this class.
            /// </summary>
            public int mRecordState = RECORD_IDLE;
            public static int RECORD_IDLE;
            public static int RECORD_ING = 1;
            public static int RECORD_DONE = 2;
            private ECMessage mPreMessage;
            /// <summary>
            /// Guards mRecordState, which the UI thread and the chat manager callbacks both read
            /// and write.
            /// </summary>
            private Object mLock = new Object();

            public OnChattingFooterImpl(ChatView ctx)
            {
                mActivity = ctx;
            }

            public void OnVoiceRcdInitReuqest()
            {
                // Each request makes a new file name from the current tick count with an ".amr"
                // extension inside voicePath.
                mAmrPathName = DateTime.Now.Ticks.ToString() + ".amr";
                var voicePath = mActivity.voicePath;
                // A request that arrives while a recording is already running does nothing more,
                // so a second start cannot begin a parallel recording.
                if (getRecordState() != RECORD_ING)
                {
                    setRecordState(RECORD_ING);
                    mActivity.ReadyOperation();
                    // The recording window's height is the chat background layout's height minus
                    // the footer's height.
                    mActivity.chattingFooter.showVoiceRecordWindow(mActivity.FindViewById(Resource.Id.chatting_bg_ll).Height - mActivity.chattingFooter.Height);
                    var chatManager = mActivity.chatManager;
                    // The tone and the window still appear when no chat manager exists. The state
                    // then returns to RECORD_IDLE and the window is closed.
                    if (chatManager == null)
                    {
                        setRecordState(RECORD_IDLE);
                        mActivity.chattingFooter.dismissPopuWindow();
                        return;
                    }
                    // Everything below runs on the voice thread; any exception there is swallowed,
                    // so the state stays ING until a stop, cancel or timeout callback finishes it.
                    mActivity.mVoiceHandler.Post(() =>
                    {
                        try
                        {
                            var msg = ECMessage.CreateECMessage(ECMessage.Type.Voice);
                            msg.Form = mActivity.SenderVoipId;
                            msg.To = mActivity.mRecipients;
                            msg.SessionId = mActivity.mRecipients;

                            // Same lazy senderName lookup as the other send paths; it runs on the
                            // voice thread and writes the shared field.
                            if (string.IsNullOrEmpty(mActivity.senderName))
                            {
                                mActivity.senderName = string.Empty;
                                var member = mActivity.Members.FirstOrDefault(m => m.VoipAccount == mActivity.SenderVoipId);
                                if (member != null)
                                {
                                    mActivity.senderName = member.Name;
                                }
                            }
                            // UserData starts as the sender name plus "|$|", matching the format
                            // FillMoreInformation removes on display.
                            msg.UserData = mActivity.senderName + "|$|";

                            // A support conversation sends the voice message to CustomerId and
                            // adds "support" after the separator.
                            if (msg.SessionId.ToLower() == mActivity.supportSessionId.ToLower())
                            {
                                msg.To = mActivity.CustomerId;
                                msg.SessionId = mActivity.CustomerId;
                                msg.UserData = mActivity.senderName + "|$|support";//展示模式下，会根据userdata中是否包含support判断消息的发起者
                            }

                            msg.MessageDirection = ECMessage.Direction.Send;
                            // MsgTime is the milliseconds between the current local time moved
                            // back eight hours and a fixed reference DateTime that lies eight
                            // hours after the Unix epoch.
                            msg.MsgTime = (long)(DateTime.Now.AddHours(-8) - new DateTime(1970, 1, 1, 8, 0, 0)).TotalMilliseconds;
                            var messageBody = new ECVoiceMessageBody(new Java.IO.File(Path.Combine(voicePath, mAmrPathName)), 0);
                            msg.Body = messageBody;
                            // Kept so doProcesOperationRecordOver can set the duration and send
                            // this same message once recording stops.
                            mPreMessage = msg;

                            // The listener gets amplitude updates and the timeout callback, which
                            // finishes the recording as a send.
                            chatManager.StartVoiceRecording(msg, new OnRecordTimeoutListener(this));
                        }
                        catch (Exception e)
                        {
                        }

                    });
                }
            }

            /// <summary>
            /// Only queues WhatOnComputationTime on the main handler after ToneLength ms, after the
            /// start beep; removing first avoids a second queued copy.
            /// </summary>
            public void OnVoiceRcdStartRequest()
            {
                Android.Util.Log.Debug("ChatView", "OnVoiceRcdStartRequest 1");
                // OnComputationTime after ToneLength 
                mActivity.handler.RemoveMessages(WhatOnComputationTime);
                mActivity.handler.SendEmptyMessageDelayed(WhatOnComputationTime, ToneLength);
            }

            public void OnVoiceRcdCancelRequest()
            {
                Android.Util.Log.Debug("ChatView", "OnVoiceRcdCancelRequest 1");
                // Cancel and stop share one path; the flag decides later whether the recorded file
                // is sent.
                handleMotionEventActionUp(true);
            }

            public void OnVoiceRcdStopRequest()
            {
                Android.Util.Log.Debug("ChatView", "OnVoiceRcdStopRequest 1");
                handleMotionEventActionUp(false);
            }

            public void OnSendTextMessageRequest(string text)
            {
                Android.Util.Log.Debug("ChatView", "OnSendTextMessageRequest 1");
                mActivity.HandleSendTextMessage(text);
            }

            public void OnUpdateTextOutBoxRequest(string text)
            {
                Android.Util.Log.Debug("ChatView", "OnUpdateTextOutBoxRequest 1");
            }

            public void OnSendCustomEmojiRequest(int emojiid, string emojiName)
            {
                Android.Util.Log.Debug("ChatView", "OnSendCustomEmojiRequest 1");
            }

            public void OnEmojiDelRequest()
            {
                Android.Util.Log.Debug("ChatView", "OnEmojiDelRequest 1");
            }

            public void OnInEditMode()
            {
                Android.Util.Log.Debug("ChatView", "OnInEditMode 1");
                // Called when the text box gains focus.
                mActivity.ScrollListViewToLast();
            }

            public void onPause()
            {
            }

            public void onResume()
            {
            }

            /// <summary>
            /// Clears references; any later footer callback on this object would then fail on
            /// mActivity.
            /// </summary>
            public void release()
            {
                mActivity = null;
                mPreMessage = null;
                mLock = null;
            }

            /// <summary>
            /// Acts only while recording, so a stop or cancel after a timeout has already finished
            /// the recording does nothing.
            /// </summary>
            private void handleMotionEventActionUp(bool doCancle)
            {
                if (getRecordState() == RECORD_ING)
                {
                    doVoiceRecordAction(doCancle);
                }
            }

            /// <summary>
            /// With no chat manager nothing is stopped and the state stays ING.
            /// </summary>
            private void doVoiceRecordAction(bool doCancle)
            {
                var cancleVoice = doCancle;
                if (mActivity.chatManager != null)
                {
                    mActivity.mVoiceHandler.Post(() =>
                    {
                        // The stop listener gets the cancel flag, so the outcome is decided only
                        // after the chat manager reports that recording is complete.
                        mActivity.chatManager.StopVoiceRecording(new OnStopVoiceRecordingListener(this, cancleVoice));
                    });
                }
            }

            /// <summary>
            /// Estimates the length in seconds from the file size at 650 bytes per second, rounded
            /// up and kept within 1 to 60; a missing file gives 0.
            /// </summary>
            private int calculateVoiceTime(string file)
            {
                if (!File.Exists(file))
                {
                    return 0;
                }

                var time = 0;
                using (var stream = File.OpenRead(file))
                {
                    // Example: 3,000 bytes gives 3000/650 = 4.6, rounded up to 5 s; 50,000 bytes
                    // gives 77, capped at 60; an empty file gives 0, raised to 1.
                    time = (int)Math.Ceiling(stream.Length.ConvertTo<double>() / 650);
                    if (time > 60)
                    {
                        time = 60;
                    }
                    if (time < 1)
                    {
                        time = 1;
                    }
                }

                return time;
            }


            /// <summary>
            /// Ends a recording once, from either the stop listener or the timeout callback: it
            /// checks the file, resets the state, updates the popup, and then sends or drops the
            /// prepared message.
            /// </summary>
            protected void doProcesOperationRecordOver(bool cancle)
            {
                // The ING check plus the reset to IDLE below make this run at most once per
                // recording, even if a timeout and a stop both arrive.
                if (getRecordState() == RECORD_ING)
                {
                    bool voiceTooShort = false;
                    var file = Path.Combine(mActivity.voicePath, mAmrPathName);
                    if (File.Exists(file))
                    {
                        mActivity.mVoiceRecodeTime = calculateVoiceTime(file);
                        // The too-short check reads the length at 650 bytes per second before
                        // calculateVoiceTime rounds it up to at least 1 s.
                        if (!mActivity.isRecordAndSend && new FileInfo(file).Length * 1000 / 650 < MixTime)
                        {
                            voiceTooShort = true;
                        }
                    }
                    else
                    {
                        voiceTooShort = true;
                    }

                    // The state becomes IDLE before any return, so a too-short recording still
                    // lets the next recording start.
                    setRecordState(RECORD_IDLE);
                    if (mActivity.chattingFooter != null)
                    {
                        // A recording that is too short and not cancelled keeps the window open
                        // with the too-short message and sends nothing; otherwise the window is
                        // closed.
                        if (voiceTooShort && !cancle)
                        {
                            mActivity.chattingFooter.tooShortPopuWindow();
                            return;
                        }
                        else
                        {
                            mActivity.chattingFooter.dismissPopuWindow();
                        }
                    }

                    // The recorded message is sent only when not cancelled and a message was
                    // prepared on the voice thread; any exception while sending is swallowed.
                    if (!cancle && mPreMessage != null)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(mActivity.senderName))
                            {
                                mActivity.senderName = string.Empty;
                                var member = mActivity.Members.FirstOrDefault(m => m.VoipAccount == mActivity.SenderVoipId);
                                if (member != null)
                                {
                                    mActivity.senderName = member.Name;
                                }
                            }

                            // The duration in seconds from calculateVoiceTime is written into the
                            // prepared body before it is mapped to a send message.
                            var body = (ECVoiceMessageBody)mPreMessage.Body;
                            body.Duration = mActivity.mVoiceRecodeTime;
                            // The mapped message takes SessionId from the view, not mRecipients,
                            // and rebuilds UserData with the same support rerouting used at start.
                            var message = Services.IMService.Map(mPreMessage);
                            message.SessionId = mActivity.SessionId;
                            message.UserData = mActivity.senderName + "|$|";
                            if (message.SessionId.ToLower() == mActivity.supportSessionId.ToLower())
                            {
                                message.SessionId = mActivity.CustomerId;
                                message.ReceiverId = mActivity.CustomerId;
                                message.UserData = mActivity.senderName + "|$|support";
                            }
                            mActivity.IMService.SendMessage(message, false);
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    else
                    {
                        // A cancelled recording, or one with no prepared message, leaves a
                        // duration of 0.
                        mActivity.mVoiceRecodeTime = 0;
                    }
                }
            }

            /// <summary>
            /// Both accessors take mLock, so a read on one thread sees the latest write from
            /// another.
            /// </summary>
            public int getRecordState()
            {
                lock (mLock)
                {
                    return mRecordState;
                }
            }

            public void setRecordState(int state)
            {
                lock (mLock)
                {
                    mRecordState = state;
                }
            }

            /// <summary>
            /// Chat manager callbacks during recording; it reaches the view through the owning
            /// footer listener.
            /// </summary>
            private class OnRecordTimeoutListener : Java.Lang.Object, IECChatManagerOnRecordTimeoutListener
            {
                private OnChattingFooterImpl footer;
                public OnRecordTimeoutListener(OnChattingFooterImpl footer)
                {
                    this.footer = footer;
                }
                /// <summary>
                /// The amplitude is shown only while still recording, so callbacks that arrive late
                /// after a stop do not reopen the recording display.
                /// </summary>
                public void OnRecordingAmplitude(double amplitude)
                {
                    if (footer.mActivity.chattingFooter != null && footer.getRecordState() == OnChattingFooterImpl.RECORD_ING)
                    {
                        footer.mActivity.chattingFooter.showVoiceRecording();
                        footer.mActivity.chattingFooter.displayAmplitude(amplitude);
                    }
                }

                /// <summary>
                /// A timeout always finishes as a send, never a cancel.
                /// </summary>
                public void OnRecordingTimeOut(long p0)
                {
                    footer.doProcesOperationRecordOver(false);
                }


                public void OnComplete(ECError p0)
                {
                }

            }

            /// <summary>
            /// Carries the cancel flag from the stop or cancel request to the moment the chat
            /// manager reports completion.
            /// </summary>
            private class OnStopVoiceRecordingListener : Java.Lang.Object, IECChatManagerOnStopVoiceRecordingListener
            {
                bool cancel;
                OnChattingFooterImpl footer;
                public OnStopVoiceRecordingListener(OnChattingFooterImpl footer, bool cancel)
                {
                    this.cancel = cancel;
                    this.footer = footer;
                }

                /// <summary>
                /// Completion is turned into the shared end-of-recording path with the stored flag.
                /// </summary>
                public void OnRecordingComplete()
                {
                    footer.doProcesOperationRecordOver(cancel);
                }
            }
        }

        private OnOnChattingPanelImpl mChattingPanelImpl;

        /// <summary>
        /// Handles the footer's attachment panel: camera and gallery requests open the picker and
        /// then close the panel.
        /// </summary>
        private class OnOnChattingPanelImpl : IOnChattingPanelClickListener
        {
            private ChatView activity;
            public OnOnChattingPanelImpl(ChatView activity)
            {
                this.activity = activity;
            }
            public void OnTakingPictureRequest()
            {
                activity.HandleTakePicture();
                HideBottomPanel();
            }

            public void OnSelectImageReuqest()
            {
                activity.HandleSelectImageIntent();
                HideBottomPanel();
            }

            public void OnSelectFileRequest()
            {
            }

            private void HideBottomPanel()
            {
                activity.chattingFooter.hideBottomPanel();
            }
        }

        private OnImApplicationImpl mImApplicationImpl;
        /// <summary>
        /// Handles taps on application icons in the footer: it opens the application and then
        /// closes the bottom panel.
        /// </summary>
        private class OnImApplicationImpl : IOnImApplicationClickListener
        {
            private ChatView activity;
            public OnImApplicationImpl(ChatView activity)
            {
                this.activity = activity;
            }
            public void OpenApplication(IMApplication imApp)
            {
                activity.OpenIMApplication(imApp);
                activity.chattingFooter.hideBottomPanel();
            }
        }

        /// <summary>
        /// 初始化应用
        /// </summary>
        /// <param name="apps">Apps.</param>
        public async void InitAppPanel(List<IMApplication> apps)
        {
            // Only assigns through the IMApplications setter, so the null and empty-list rules
            // there apply.
            IMApplications = apps;
        }

        /// <summary>
        /// 打开应用
        /// </summary>
        /// <param name="app">App.</param>
        public async void OpenIMApplication(IMApplication app)
        {
            // Only Normal applications with a route do anything: the route's placeholders are
            // filled in, it is called with POST, and an application message is sent. MirolorMall
            // and ExpertTopic do nothing.
            if (app.Type == IMApplicationType.Normal && !string.IsNullOrEmpty(app.RouteName))
            {
                try
                {
                    var apiEndPoint = app.RouteName;
                    // Placeholders are replaced by value. Example: route
                    // "gift/{teamId}/{imApplicationId}" with TeamId 5 and app.Id 12 becomes
                    // "gift/5/12".
                    if (apiEndPoint.Contains("{teamId}"))
                    {
                        apiEndPoint = apiEndPoint.Replace("{teamId}", TeamId.ToString());
                    }
                    if (apiEndPoint.Contains("{caseId}"))
                    {
                        apiEndPoint = apiEndPoint.Replace("{caseId}", CaseId.ToString());
                    }
                    if (apiEndPoint.Contains("{imApplicationId}"))
                    {
                        apiEndPoint = apiEndPoint.Replace("{imApplicationId}", app.Id.ToString());
                    }
                    // The integer the service returns is passed to the footer's gift panel before
                    // the message is built; if the request throws, no message is sent and the
                    // error is shown.
                    var giftId = await WebService.RequestServiceAsync<int>(apiEndPoint, Method.POST, true);
                    chattingFooter.ResetGiftPanelPoint(giftId);

                    if (string.IsNullOrEmpty(senderName))
                    {
                        senderName = string.Empty;
                        var member = Members.FirstOrDefault(m => m.VoipAccount == SenderVoipId);
                        if (member != null)
                        {
                            senderName = member.Name;
                        }
                    }
                    var message = new IMApplicationMessage();
                    message.Points = app.Points;
                    message.ApplicationType = app.Type;
                    message.PhotoUrl = app.Icon;
                    message.RouteName = app.RouteName;
                    message.Summary = string.Empty;
                    message.Title = app.Name;

                    // ToSend turns the application data into a send message; any UserData it has
                    // keeps its place after the sender-name prefix.
                    var iMessage = message.ToSend();
                    iMessage.SenderId = SenderVoipId;
                    iMessage.SendTime = DateTime.Now.AddHours(-8);
                    iMessage.ReceiverId = SessionId;
                    iMessage.SessionId = SessionId;
                    if (!string.IsNullOrEmpty(iMessage.UserData))
                    {
                        iMessage.UserData = senderName + "|$|" + iMessage.UserData;
                    }
                    else
                    {
                        iMessage.UserData = senderName + "|$|";
                    }
                    // In a support session the receiver becomes CustomerId and UserData is
                    // replaced by name plus "support", dropping the UserData that ToSend produced.
                    if (SessionId.ToLower() == supportSessionId.ToLower())
                    {
                        iMessage.ReceiverId = CustomerId;
                        iMessage.SessionId = CustomerId;
                        iMessage.UserData = senderName + "|$|support";
                    }

                    IMService.SendMessage(iMessage, false);
                }
                catch (Exception e)
                {
                    // Any failure in the request or the send shows its message in an error dialog
                    // for 3 seconds.
                    DialogService.ShowError(e.Message, 3);
                }

            }
            if (app.Type == IMApplicationType.MirolorMall)
            {
            }
            if (app.Type == IMApplicationType.ExpertTopic)
            {
            }
        }

        private void ListViewScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {
            if (e.ScrollState == ScrollState.Idle)
            {
                View topChildView = listView.GetChildAt(listView.FirstVisiblePosition);
                if (topChildView != null && topChildView.Top == 0)
                {
                }
            }
        }

        /// <summary>
        /// Closes the keyboard and the footer's bottom panel; OnKeyDown uses it for the Back key.
        /// </summary>
        private void HideBottom()
        {
            HideSoftKeyboard();
            if (chattingFooter != null)
            {
                // hide bottom panel if show
                chattingFooter.hideBottomPanel();
            }
        }

        /// <summary>
        /// Does nothing for a null view, a missing input service or a view that is not attached to
        /// a window.
        /// </summary>
        public void hideSoftKeyboard(View view)
        {
            if (view == null)
            {
                return;
            }
            InputMethodManager imm = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            if (imm != null)
            {
                IBinder windowtoken = view.WindowToken;
                if (windowtoken != null)
                {
                    imm.HideSoftInputFromWindow(windowtoken, HideSoftInputFlags.None);
                }
            }
        }

        public void HideSoftKeyboard()
        {
            InputMethodManager im = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            if (im != null)
            {
            }
        }


        private Animation mAnimation;
        /// <summary>
        /// The mask is shown only while the user is scrolled away from the last row and the mask is
        /// not already visible.
        /// </summary>
        private void ShowMsgLayoutMask()
        {
            if (isViewMode && !msgLayoutMask.IsShown)
            {
                if (mAnimation == null)
                {
                }
                msgLayoutMask.Visibility = ViewStates.Visible;
                msgLayoutMask.StartAnimation(mAnimation);
                mAnimation.Start();
            }
        }

        /// <summary>
        /// Safe to call before the layout is found or while the mask is hidden; it only changes
        /// visibility when the mask is shown.
        /// </summary>
        private void HideMsgLayoutMask()
        {
            if (msgLayoutMask != null && msgLayoutMask.IsShown)
            {
                msgLayoutMask.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// True when mRecipients starts with "g" in either case; mRecipients is fixed at
        /// construction.
        /// </summary>
        public bool IsPeerChat
        {
            get
            {
                return mRecipients != null && mRecipients.ToLower().StartsWith("g");
            }
        }

        /// <summary>
        /// The first Back press while the bottom panel is showing closes it and is consumed; repeat
        /// events and presses with the panel hidden go to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && e.RepeatCount == 0 && !this.chattingFooter.isButtomPanelNotVisibility())
            {
                HideBottom();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Example: first item 10, 5 visible, 15 total gives 15 == 15, so isViewMode is false;
        /// scrolling up to first item 3 makes it true.
        /// </summary>
        private void ListViewScroll(object sender, AbsListView.ScrollEventArgs e)
        {
            isViewMode = !(e.FirstVisibleItem + e.VisibleItemCount == e.TotalItemCount);
        }

        /// <summary>
        /// 附件上传
        /// </summary>
        private async void HandleAttachUrl(string path)
        {
            // A missing path returns silently; larger files are refused before the user is asked.
            if (!File.Exists(path))
            {
                return;
            }

            long length = 0;
            using (var stream = File.OpenRead(path))
            {
                length = stream.Length;
            }

            // Limit is 10 × 1024 × 1024 = 10,485,760 bytes; exactly that size is still accepted.
            if (length > 10 * 1024 * 1024)
            {
                DialogService.Toast("文件大小超过限制，最大不能超过10M", 3, null, MaskType.Black, true);
                return;
            }

            var result = await DialogService.PromptAsync("提示", "确定", "取消", string.Format("文件大小为：{0}B，确定要上传为附件吗？", length), InputType.Default);
        }

        /// <summary>
        /// Checks run in this order: no SessionId gives the network toast, empty text gives the
        /// empty-message toast, and only then is the message built and sent.
        /// </summary>
        private void HandleSendTextMessage(string text)
        {
            if (string.IsNullOrEmpty(SessionId))
            {
                DialogService.Toast("网络异常，请检查网络", 3, null, MaskType.Black, true);
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                DialogService.Toast("不能发送空消息", 3, null, MaskType.Black, true);
                return;
            }
            // senderName is shared by every send path; Members must be set before the first send
            // that finds it empty.
            if (string.IsNullOrEmpty(senderName))
            {
                senderName = string.Empty;
                var member = Members.FirstOrDefault(m => m.VoipAccount == SenderVoipId);
                if (member != null)
                {
                    senderName = member.Name;
                }
            }
            var message = new Message(MessageType.Text);
            message.SenderId = SenderVoipId;
            // Send time is the current local time moved back eight hours, the same as image,
            // application and resend messages.
            message.SendTime = DateTime.Now.AddHours(-8);
            message.ReceiverId = SessionId;
            message.SessionId = SessionId;
            // A new text Message may already carry UserData; if so it is kept after the "name|$|"
            // prefix so FillMoreInformation can remove the prefix later.
            if (!string.IsNullOrEmpty(message.UserData))
            {
                message.UserData = senderName + "|$|" + message.UserData;
            }
            else
            {
                message.UserData = senderName + "|$|";
            }
            // A support session sends to CustomerId and replaces UserData with name plus
            // "support".
            if (SessionId.ToLower() == supportSessionId.ToLower())
            {
                message.ReceiverId = CustomerId;
                message.SessionId = CustomerId;
                message.UserData = senderName + "|$|support";
            }
            message.Direction = MessageDirection.Send;

            message.Body.Message = text;

            // Send failures are written to the console and shown as an error dialog; the view adds
            // nothing to the list itself, since rows come from the subscriptions.
            try
            {
                IMService.SendMessage(message, false);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                DialogService.ShowError("发送消息失败", 3);
            }
        }

        /// <summary>
        /// Sends an existing local file as an image message; a missing file is ignored silently,
        /// and send exceptions are swallowed.
        /// </summary>
        public void handleSendImageMessage(string file)
        {
            if (string.IsNullOrEmpty(SessionId))
            {
                DialogService.Toast("网络异常，请检查网络", 3, null, MaskType.Black, true);
                return;
            }
            if (File.Exists(file))
            {
                if (string.IsNullOrEmpty(senderName))
                {
                    senderName = string.Empty;
                    var member = Members.FirstOrDefault(m => m.VoipAccount == SenderVoipId);
                    if (member != null)
                    {
                        senderName = member.Name;
                    }
                }
                var message = new Message(MessageType.Image);
                message.SenderId = SenderVoipId;
                message.ReceiverId = SessionId;
                message.SessionId = SessionId;
                if (!string.IsNullOrEmpty(message.UserData))
                {
                    message.UserData = senderName + "|$|" + message.UserData;
                }
                else
                {
                    message.UserData = senderName + "|$|";
                }
                // The support case replaces UserData with a longer fixed string that adds size and
                // thumbnail fields after "support".
                if (SessionId.ToLower() == supportSessionId.ToLower())
                {
                    message.ReceiverId = CustomerId;
                    message.SessionId = CustomerId;
                    message.UserData = senderName + "|$|support,outWidth://100,outHeight://100,THUMBNAIL://,PICGIF://";//展示模式下，会根据userdata中是否包含support判断消息的发起者
                }
                message.Direction = MessageDirection.Send;
                message.SendTime = DateTime.Now.AddHours(-8);
                // Example: "/x/ImFiles/abc.jpg" gives FileName "abc" and FileExt ".jpg" with its
                // dot; LocalUrl keeps the full path.
                message.Body.FileName = Path.GetFileNameWithoutExtension(file);
                message.Body.FileExt = Path.GetExtension(file);
                message.Body.LocalUrl = file;

                try
                {
                    IMService.SendMessage(message, false);
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Appends one row and selects the new last position without calling NotifyDataSetChanged
        /// here.
        /// </summary>
        public void NotifyIMessageListView(MessageStorage message)
        {
            ChattingAdapter.insertData(message);
            listView.SetSelection(listView.Count - 1);
        }

        /// <summary>
        /// Returns the Id of the last row when the adapter item is a WrapJavaObject holding a
        /// MessageStorage, and 0 for an empty adapter or any other item.
        /// </summary>
        private int GetMessageAdapterLastMessageId()
        {
            int lastMsgId = 0;
            if (ChattingAdapter != null && ChattingAdapter.Count > 0)
            {
                var wrap = ChattingAdapter.GetItem(ChattingAdapter.Count - 1) as WrapJavaObject;
                if (wrap != null)
                {
                    var message = wrap.Object as MessageStorage;
                    if (message != null)
                    {
                        lastMsgId = message.Id;
                    }
                }
            }
            return lastMsgId;
        }

        /// <summary>
        /// Start-of-recording feedback: resets the recording fields, plays a beep for ToneLength
        /// ms, posts StopTone after the same delay, and vibrates for 50 ms.
        /// </summary>
        protected void ReadyOperation()
        {
            computationTime = -1;
            mRecordTipsToast = null;

            PlayTone(Tone.PropBeep, ToneLength);
            Action action = () => StopTone();
            new Handler().PostDelayed(action, ToneLength);
            Vibrate(50);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="milliseconds">milliseconds</param>
        public void Vibrate(long milliseconds)
        {
            // Returns without vibrating when the system gives no vibrator service.
            Vibrator vibrator = (Vibrator)base.Context.GetSystemService(Android.Content.Context.VibratorService);
            if (vibrator == null)
            {
                return;
            }
            vibrator.Vibrate(milliseconds);
        }

        /// <summary>
        /// Serialises PlayTone so two calls cannot run InitToneGenerator and StartTone at the same
        /// time.
        /// </summary>
        private Object mToneGeneratorLock = new Object();
        private void InitToneGenerator()
        {
            var am = (AudioManager)base.Context.GetSystemService(Context.AudioService);
            // Work is done only while no generator exists; an exception while reading the music
            // stream volumes leaves mToneGenerator null.
            if (mToneGenerator == null)
            {
                try
                {
                    var curVolume = am.GetStreamVolume(Android.Media.Stream.Music);
                    var maxVolume = am.GetStreamMaxVolume(Android.Media.Stream.Music);
                    var toneVolume = (int)(ToneRelativeVolume * (curVolume / maxVolume));  /* [0 ~ 100] */
                }
                catch (Exception e)
                {
                    mToneGenerator = null;
                }
            }
        }

        /// <summary>
        /// Does nothing when no generator exists, so the delayed call from ReadyOperation is
        /// harmless without one.
        /// </summary>
        public void StopTone()
        {
            if (mToneGenerator != null)
            {
                mToneGenerator.StopTone();
            }
        }

        /// <summary>
        /// Returns silently when mToneGenerator is still null after InitToneGenerator, so recording
        /// goes on without a beep.
        /// </summary>
        public void PlayTone(Tone tone, int durationMs)
        {
            lock (mToneGeneratorLock)
            {
                InitToneGenerator();
                if (mToneGenerator == null)
                {
                    return;
                }
                mToneGenerator.StartTone(tone, durationMs);
            }
        }

        /// <summary>
        /// Opens the picker for the camera; its callback writes two compressed copies into
        /// imagePath under a new GUID name, the second with a "_thumb" suffix and a factor of 130
        /// divided by the EXIF width, and sends only the first.
        /// </summary>
        void HandleTakePicture()
        {
            var pictureService = new MediaPicker(
                file =>
                {
                    var ext = Path.GetExtension(file.Path);
                    var name = Guid.NewGuid().ToString();
                    var map = this.ImageHelper.ImageCompression(file.Path, 1f, 0.5f, name + ext, imagePath);
                    var thumpMapPath = this.ImageHelper.ImageCompression(file.Path, 130f / file.Exif.Width, 1f, name + "_thumb" + ext, imagePath);
                    handleSendImageMessage(map);
                },
                false,
                false);
        }

        private void ScrollListViewToLast()
        {
            if (listView != null)
            {
                Action action = () =>
                {
                    var lastVisiblePosition = listView.LastVisiblePosition;
                    var lastPosition = listView.Count - 1;

                    if (listView.Count <= 1)
                        return;
                };
                listView.PostDelayed(action, 10);
            }
        }

        /// <summary>
        /// Same callback as HandleTakePicture; only the last picker argument differs (true here,
        /// false there).
        /// </summary>
        void HandleSelectImageIntent()
        {
            var pictureService = new MediaPicker(
                 file =>
                 {
                     var ext = Path.GetExtension(file.Path);
                     var name = Guid.NewGuid().ToString();
                     var map = this.ImageHelper.ImageCompression(file.Path, 1f, 0.5f, name + ext, imagePath);
                     var thumpMapPath = this.ImageHelper.ImageCompression(file.Path, 130f / file.Exif.Width, 1f, name + "_thumb" + ext, imagePath);
                     handleSendImageMessage(map);
                 },
                 false,
                 true);
        }

        class FooterTextWatcher : Java.Lang.Object, Android.Text.ITextWatcher
        {
            public FooterTextWatcher()
            {
            }
            public void AfterTextChanged(IEditable s)
            {
                // do nothing;
            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                // do nothing;
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
            }

        }

        /// <summary>
        /// 重发消息
        /// </summary>
        /// <param name="msg">Message.</param>
        /// <param name="position">Position.</param>
        public async void DoResendMsgRetryTips(MessageStorage msg, int position)
        {
            // Asks for confirmation and resends only when the user accepts; declining leaves the
            // row as it is.
            var confirmResult = await DialogService.ConfirmAsync("是否重发消息", "提示", "确定", "取消");
            if (confirmResult)
            {
                ResendMsg(msg, position);
            }
        }

        /// <summary>
        /// 重发消息
        /// </summary>
        /// <param name="msg">Message.</param>
        /// <param name="position">Position.</param>
        protected void ResendMsg(MessageStorage msg, int position)
        {
            // Rebuilds a send Message from the stored row, keeping its Id and MessageId so an
            // "UploadMessageStatus" event can replace the same row; exceptions show a retry-later
            // error.
            try
            {
                if (string.IsNullOrEmpty(SessionId))
                {
                    DialogService.Toast("网络异常，请检查网络", 3, null, MaskType.Black, true);
                    return;
                }
                if (string.IsNullOrEmpty(senderName))
                {
                    senderName = string.Empty;
                    var member = Members.FirstOrDefault(m => m.VoipAccount == SenderVoipId);
                    if (member != null)
                    {
                        senderName = member.Name;
                    }
                }

                // UserData gets ",resend" added, or becomes "name|$|,resend" when it was null,
                // which makes RefreshConversation skip it. Send time is reset to now minus eight
                // hours, and the body's FileName is the file name of the stored path with its
                // extension.
                var newMessage = new Message(msg.MessageType)
                {
                    Body = new MessageBody
                    {
                        Duration = msg.Duration,
                        FileExt = msg.FileExt,
                        FileName = Path.GetFileName(msg.FilePath),
                        Height = 0,
                        IsDownload = msg.FileIsDownload,
                        Length = 0,
                        LocalUrl = msg.FilePath,
                        Message = msg.Text,
                        RemoteUrl = msg.FileUrl,
                        Type = msg.MessageType
                    },
                    Id = msg.Id,
                    Direction = msg.BoxType,
                    MessageId = msg.MessageId,
                    ReceiverId = msg.Receiver,
                    SenderId = msg.Sender,
                    SendTime = DateTime.Now.AddHours(-8),
                    Type = msg.MessageType,
                    UserData = msg.UserData == null ? (senderName + "|$|,resend") : msg.UserData + ",resend",
                    SessionId = msg.SessionId
                };
                IMService.SendMessage(newMessage, false);
            }
            catch (Exception)
            {
                DialogService.ShowError("重发消息失败，请稍后重试", 3);
            }
        }
    }
}
