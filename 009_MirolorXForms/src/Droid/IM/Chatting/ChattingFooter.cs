/*
 * A chat input bar for Android: it inflates the footer layout into itself and wires a text editor,
 * a send/attach button pair, a hold-to-talk record button, a voice/keyboard toggle, and two bottom
 * panels (app actions and gifts). Each nested listener class keeps a back reference to the footer,
 * changes its private fields and views directly, and forwards user actions to the host through
 * IOnChattingFooterLinstener, IOnChattingPanelClickListener and IOnImApplicationClickListener. The
 * listeners share mChattingMode, mDonotEnableEnterkey and the visibility of the bottom container
 * and its two panels, which decide what each toggle does next. Voice hint views exist only after
 * showVoiceRecordWindow has built the popup, so the other voice methods depend on that call.
 * onDestory detaches the listeners and nulls most fields, after which most members cannot be used.
 */
using System;
using System.Collections.Generic;
using Android.Annotation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.IO;
using Java.Lang;
using Mirolor.XCore.IM;
using Xamarin.Forms.Platform.Android;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class ChattingFooter : LinearLayout
    {
        /// <summary>
        /// Vertical slack in pixels above the record button's top edge. A move with GetY() at or
        /// above -60 still counts as inside the button; anything higher switches the hint to
        /// cancel.
        /// </summary>
        private const int CancleDanstance = 60;

        /// <summary>
        /// Values stored in mChattingMode. switchChattingMode changes views only for the keyboard
        /// and voice values; the gift value is stored but leaves the text panel and record button
        /// as they are.
        /// </summary>
        public const int ChattingModeKeyboard = 0x1;
        public const int ChattingModeVoice = 0x2;
        public const int ChattingModeGift = 0x3;

        /// <summary>
        /// Values passed only to the private setMode overload, where they choose which panel it
        /// acts on.
        /// </summary>
        private const int MessageModeKeyboard = 20;
        private const int MessageModeEmoji = 21;
        private const int MessageModeApp = 22;

        private InputMethodManager mInputMethodManager;

        private View mChattingFooterView;
        /// <summary>
        /// The voice hint views below are looked up from the popup's content the first time
        /// showVoiceRecordWindow runs, and stay null until then.
        /// </summary>
        private View mVoiceHintRcding;
        private View mVoiceHintTooshort;
        private View mVoiceHintAnimArea;
        private View mVoiceHintLoading;
        private View mVoiceRcdHitCancelView;

        private LinearLayout mTextPanel;
        private FrameLayout mChattingBottomPanel;

        /// <summary>
        /// Message code that tooShortPopuWindow posts with a delay. MessageHandler handles every
        /// message the same way and never reads the code.
        /// </summary>
        private static int WhatOnDimissDialog = 1;

        private ImageButton mChattingAttach;
        private ImageButton mChattingModeButton;

        private ImageButton mChattingGiftButton;

        private ImageView mVoiceHintAnim;
        private ImageView mVoiceHintCancelIcon;
        private TextView mVoiceHintCancelText;
        private TextView mVoiceNormalWording;

        private Button mVoiceRecord;
        private Button mChattingSend;

        private EmojiconEditText mEditText;

        private AppPanel mAppPanel;

        private GiftPanel mGiftPanel;

        /// <summary>
        /// Created on the first showVoiceRecordWindow call and reused afterwards; set to null in
        /// onDestory.
        /// </summary>
        private RecordPopupWindow popupWindow;

        private IOnChattingFooterLinstener mChattingFooterLinstener;
        private IOnChattingPanelClickListener mChattingPanelClickListener;
        private IOnImApplicationClickListener mImApplicationClickListener;
        private ChatingInputTextWatcher mChatingInputTextWatcher;

        /// <summary>
        /// True while the editor holds non-blank text (set by ChatingInputTextWatcher) and right
        /// after resetEnableEnterkey. It decides whether send or attach is shown and whether an
        /// ImeNull editor action sends.
        /// </summary>
        private bool mDonotEnableEnterkey;
        private bool mShowKeyBord;
        private bool mVoiceButtonTouched;

        /// <summary>
        /// Last mode passed to switchChattingMode. It starts at 0, which matches neither mode
        /// constant, so the first mode-button click switches to voice.
        /// </summary>
        private int mChattingMode;
        private int mChattingFooterTopHeight;

        private bool mHasKeybordHeight;
        private int mTop;

        private MessageHandler mHandler;

        private TextView.IOnEditorActionListener mOnEditorActionListener;
        private View.IOnTouchListener mOnTouchListener;
        /// <summary>
        /// Reference time in milliseconds since 1970 for the record-button debounce: touch events
        /// within 300 ms of it are ignored.
        /// </summary>
        long currentTimeMillis;
        private View.IOnTouchListener mOnVoiceRecTouchListener;
        private View.IOnClickListener mChattingSendClickListener;
        private View.IOnKeyListener mVoiceButtonKeyListener;
        private View.IOnClickListener mChattingModeClickListener;
        private View.IOnClickListener mChattingGiftClickListener;
        private View.IOnClickListener mChattingSmileyClickListener;
        private View.IOnClickListener mChattingAttachClickListener;

        private IOnAppPanelItemClickListener mAppPanelItemClickListener;

        private IOnGiftPanelItemClickListener mGiftPanelItemClickListener;

        private List<IMApplication> imApps;

        private bool isGiftButtonVisible;

        public ChattingFooter(Context context) : this(context, null)
        {
        }

        public ChattingFooter(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ChattingFooter(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        int mAppPanleHeight = -1;

        /// <summary>
        /// The listener objects are built before InitChatFooter because that method attaches them
        /// to the inflated views; attaching before creating them would pass nulls.
        /// </summary>
        public ChattingFooter(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            mInputMethodManager = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            mHandler = new MessageHandler(this);

            mOnEditorActionListener = new OnEditorActionListener(this);
            mOnTouchListener = new OnTouchListener(this);
            mOnVoiceRecTouchListener = new OnVoiceRecTouchListener(this);
            mChattingSendClickListener = new ChattingSendClickListener(this);
            mVoiceButtonKeyListener = new VoiceButtonKeyListener(this);
            mChattingModeClickListener = new ChattingModeClickListener(this);
            mChattingGiftClickListener = new ChattingGiftClickListener(this);
            mChattingSmileyClickListener = new ChattingSmileyClickListener(this);
            mChattingAttachClickListener = new ChattingAttachClickListener(this);
            mAppPanelItemClickListener = new AppPanelItemClickListener(this);

            mGiftPanelItemClickListener = new GiftPanelItemClickListener(this);

            InitChatFooter(context);
        }

        /// <summary>
        /// Null is replaced by an empty list. Only a non-empty list re-runs InitGiftPanel, so the
        /// gift panel gets the new list; an empty list leaves the panel with whatever it had
        /// before. The getter returns null until the setter has run.
        /// </summary>
        public List<IMApplication> IMApplications
        {
            get
            {
                return imApps;
            }
            set
            {
                imApps = value;
                if (imApps == null)
                {
                    imApps = new List<IMApplication>();
                }
                if (imApps.Count > 0)
                {
                    mChattingGiftButton = (ImageButton)FindViewById(Resource.Id.chatting_gift_btn);
                    InitGiftPanel();
                    mChattingGiftButton.SetOnClickListener(mChattingGiftClickListener);
                }
            }
        }

        /// <summary>
        /// Inflating with this view as root puts the layout's children under the footer, so the
        /// FindViewById calls that follow search those children.
        /// </summary>
        private void InitChatFooter(Context context)
        {
            mChattingFooterView = Inflate(context, Resource.Layout.ccp_chatting_footer2, this);
            mEditText = (EmojiconEditText) FindViewById(Resource.Id.chatting_content_et);
            mTextPanel = (LinearLayout) FindViewById(Resource.Id.text_panel_ll);
            mChattingBottomPanel = (FrameLayout) FindViewById(Resource.Id.chatting_bottom_panel);
            mChattingAttach = (ImageButton) FindViewById(Resource.Id.chatting_attach_btn);
            mChattingSend = (Button) FindViewById(Resource.Id.chatting_send_btn);
            mVoiceRecord = (Button) FindViewById(Resource.Id.voice_record_bt);
            mChattingModeButton = (ImageButton) FindViewById(Resource.Id.chatting_mode_btn);
            mChattingGiftButton = (ImageButton) FindViewById(Resource.Id.chatting_gift_btn);
            // This runs while mDonotEnableEnterkey is still false: if the attach button is already
            // visible nothing changes, otherwise attach is shown and send hidden.
            // resetEnableEnterkey then sets the flag to true.
            enableChattingSend(false);
            resetEnableEnterkey();
            mEditText.SetOnEditorActionListener(mOnEditorActionListener);
            mEditText.SetOnTouchListener(mOnTouchListener);
            mChattingSend.SetOnClickListener(mChattingSendClickListener);
            mVoiceRecord.SetOnTouchListener(mOnVoiceRecTouchListener);
            mVoiceRecord.SetOnKeyListener(mVoiceButtonKeyListener);
            mChattingModeButton.SetOnClickListener(mChattingModeClickListener);
            InitAppPanel();

            mChattingAttach.Visibility = ViewStates.Visible;
            mChattingAttach.SetOnClickListener(mChattingAttachClickListener);
            mChattingGiftButton = (ImageButton) FindViewById(Resource.Id.chatting_gift_btn);
            InitGiftPanel();
            mChattingGiftButton.SetOnClickListener(mChattingGiftClickListener);
            // A non-positive height makes setBottomPanelHeight compute its 230 dp default. It also
            // overrides the 400 that InitAppPanel gave the app panel.
            setBottomPanelHeight (-1);

        }



        /// <summary>
        /// Looks up the app panel and gives it a fixed height of 400. Both constructor init and
        /// setBottomPanelHeight later pass the panel its final height.
        /// </summary>
        private void InitAppPanel()
        {
            mAppPanel = (AppPanel) FindViewById(Resource.Id.chatting_app_panel);
            int panelHeight = 400;

            mAppPanel.setOnAppPanelItemClickListener(mAppPanelItemClickListener);
            mAppPanel.setPanelHeight(panelHeight);
        }

        /// <summary>
        /// Passes the current IMApplications value, which is null before the property setter runs.
        /// The gift panel keeps its height of 600 because setBottomPanelHeight only resizes the app
        /// panel.
        /// </summary>
        private void InitGiftPanel()
        {
            mGiftPanel = (GiftPanel)FindViewById(Resource.Id.chatting_gift_panel);
            mGiftPanel.IMApplications = IMApplications;
            int panelHeight = 600;

            mGiftPanel.setOnAppPanelItemClickListener(mGiftPanelItemClickListener);
            mGiftPanel.setPanelHeight(panelHeight);
        }

        /// <summary>
        /// Does nothing when the gift panel has not been looked up yet.
        /// </summary>
        public void ResetGiftPanelPoint(int point)
        {
            if (mGiftPanel != null)
            {
                mGiftPanel.ResetPoint(point);
            }
        }

        /// <summary>
        /// Gone removes the gift button from layout, so the other controls in the row take its
        /// space.
        /// </summary>
        public bool IsGiftButtonVisible
        {
            set
            {
                isGiftButtonVisible = value;
                if (isGiftButtonVisible)
                {
                    mChattingGiftButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    mChattingGiftButton.Visibility = ViewStates.Gone;
                }
            }
            get
            {

                return isGiftButtonVisible;
            }
        }

        /// <summary>
        /// Hides the soft keyboard using this footer's window token.
        /// </summary>
        private void hideInputMethod() {
            hideSoftInputFromWindow(this);
            setKeyBordShow(false);
        }

        public void switchChattingPanel(string tab) {
            if(string.IsNullOrEmpty(tab)) {
                return;
            }

        }

        /// <summary>
        /// Any exception from the input method service is swallowed, so a failed hide leaves the
        /// keyboard up without notice.
        /// </summary>
        public void hideSoftInputFromWindow(View view) {
            try {
                InputMethodManager inputMethodManager = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
                if (inputMethodManager == null)
                    return;
                inputMethodManager.HideSoftInputFromWindow(view.ApplicationWindowToken, 0);
            } catch(System.Exception) {

            }
        }

        /// <summary>
        /// Hides the bottom container and both panels inside it, whichever was showing.
        /// </summary>
        private void hideChatFooterPanel() {
            mChattingBottomPanel.Visibility = ViewStates.Gone;
            mAppPanel.Visibility = ViewStates.Gone;
            mGiftPanel.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Called when the finger lifts from the record button. The cancel hint view is visible
        /// only if the last move left the allowed area, so its visibility decides between a cancel
        /// request and a stop request. With no popup built yet, the view is null and a stop request
        /// is sent.
        /// </summary>
        private void resetVoiceRecordingButton() {
            mVoiceButtonTouched = false;
            mVoiceRecord.SetBackgroundResource(Resource.Drawable.voice_record);
            mVoiceRecord.Text = "按住 说话";
            if (mVoiceRcdHitCancelView != null && mVoiceRcdHitCancelView.Visibility == ViewStates.Visible) {
                if(mChattingFooterLinstener != null) {
                    mChattingFooterLinstener.OnVoiceRcdCancelRequest();
                }

            } else {
                if(mChattingFooterLinstener != null) {
                    mChattingFooterLinstener.OnVoiceRcdStopRequest();
                }

            }
        }

        /// <summary>
        /// The choice follows mDonotEnableEnterkey: true shows send and hides attach, false does
        /// the reverse. Since &amp;&amp; binds tighter than ||, the early return fires when the
        /// wanted button is already visible (flag false with attach visible, or flag true with send
        /// visible), which avoids a needless relayout.
        /// </summary>
        private void enableChattingSend(bool canSend) {
            if (mChattingAttach == null || mChattingSend == null)
                return;

            if (!mDonotEnableEnterkey && mChattingAttach.Visibility == ViewStates.Visible || mDonotEnableEnterkey && mChattingSend.Visibility == ViewStates.Visible)
            {
                return;
            }

            if (mDonotEnableEnterkey)
            {
                mChattingSend.Visibility = ViewStates.Visible;
                mChattingAttach.Visibility = ViewStates.Gone;
            }
            else
            {
                mChattingSend.Visibility = ViewStates.Gone;
                mChattingAttach.Visibility = ViewStates.Visible;
            }
                
            // The parent is asked to re-measure so the row adapts after one button is swapped for
            // the other.
            mChattingSend.Parent.RequestLayout();

        }

        /// <summary>
        /// Keeps the text panel's enabled state in step with the editor's focus.
        /// </summary>
        private void requestFocusEditText(bool focus)
        {
            if (focus)
            {
                mEditText.RequestFocus();
                mTextPanel.Enabled = true;
            } else
            {
                mEditText.ClearFocus();
                mTextPanel.Enabled = false;
            }
        }

        public void resetEnableEnterkey() {
            mDonotEnableEnterkey = true;
        }

        /// <summary>
        /// Both text accessors check for null because onDestory sets mEditText to null.
        /// </summary>
        public void clearEditText()
        {
            if (mEditText == null)
                return;
            mEditText.Text = string.Empty;
        }

        public string getEditText()
        {
            if (mEditText == null)
                return string.Empty;
            return mEditText.Text;
        }

        private void setKeyBordShow(bool showKeyBord)
        {
            if (mShowKeyBord = showKeyBord)
                return;
            mShowKeyBord = showKeyBord;
        }

        /// <summary>
        /// The icon shows the mode a tap switches to. The content description for screen readers
        /// follows it: with the voice icon it offers a switch to hold-to-talk, and with any other
        /// icon a switch to the keyboard.
        /// </summary>
        private void setChattingModeImageResource(int resId)
        {
            if (mChattingModeButton == null)
            {
                return;
            }
            if (resId == Resource.Drawable.chatting_setmode_voice_btn)
            {
                mChattingModeButton.ContentDescription = "切换到按住说话";
            }
            else
            {
                mChattingModeButton.ContentDescription = "切换到键盘";
            }
            mChattingModeButton.SetImageResource(resId);
        }

        /// <summary>
        /// Records the mode first, then swaps the text panel and record button and updates the
        /// toggle icon. Any value other than the keyboard and voice constants is only recorded.
        /// </summary>
        private void switchChattingMode(int mode)
        {
            mChattingMode = mode;
            switch (mode)
            {
                case ChattingModeKeyboard:
                    mTextPanel.Visibility = ViewStates.Visible;
                    mVoiceRecord.Visibility = ViewStates.Gone;
                    setChattingModeImageResource(Resource.Drawable.chatting_setmode_voice_btn);
                    break;
                case ChattingModeVoice:
                    mTextPanel.Visibility = ViewStates.Gone;
                    mVoiceRecord.Visibility = ViewStates.Visible;
                    setChattingModeImageResource(Resource.Drawable.chatting_setmode_keyboard_btn);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// True for both Invisible and Gone.
        /// </summary>
        public bool isButtomPanelNotVisibility() {
            return !(mChattingBottomPanel.Visibility == ViewStates.Visible);

        }

        /// <summary>
        /// For a non-positive height it uses 230 dp: when the display is at least as wide as it is
        /// tall it converts through ResourceHelper, otherwise through the Xamarin.Forms ToPixels
        /// extension. If the container already has layout parameters, their Height is changed in
        /// place. The same height is passed to the app panel.
        /// </summary>
        private void setBottomPanelHeight(int height) {
            if (height <= 0) {
                int[] screenMetrics = getDisplayScreenMetrics();
                if (screenMetrics[0] >= screenMetrics[1]) {
                    height = ResourceHelper.FromDPToPix(Context, 230);
                } else {
                    height = (int) Context.ToPixels(230);
                }
            }

            if (height > 0 && mChattingBottomPanel != null) {
                ViewGroup.LayoutParams layoutParam = new LayoutParams(ViewGroup.LayoutParams.MatchParent, height);
                if (mChattingBottomPanel.LayoutParameters != null) {
                    layoutParam = mChattingBottomPanel.LayoutParameters;
                }
                layoutParam.Height = height;
            }
            mAppPanel.setPanelHeight(height);
        }

        /// <summary>
        /// Returns {widthPixels, heightPixels} when the context is an Activity, and null otherwise.
        /// </summary>
        private int[] getDisplayScreenMetrics() {
            int[] metricsArr = new int[2];
            if (Context is Activity) {
                DisplayMetrics dMetrics = new DisplayMetrics();
                ((Activity)Context).WindowManager.DefaultDisplay.GetMetrics(dMetrics);
                metricsArr[0] = dMetrics.WidthPixels;
                metricsArr[1] = dMetrics.HeightPixels;
                return metricsArr;
            }
            return null;
        }

        /// <summary>
        /// offsert is a vertical offset in pixels. With footerHeight as F and halfTextHeight as H,
        /// the popup shows only when offsert + H &gt;= F, at y = H + (offsert - F) / 2 from the
        /// top. For example, with F = 360 and H = 100, an offset of 1000 gives 100 + 320 = 420,
        /// while an offset of 200 gives 300 &lt; 360, so pos becomes -1 and nothing is shown.
        /// </summary>
        public void showVoiceRecordWindow(int offsert) {
            int pos = 0;
            int footerHeight = ResourceHelper.FromDPToPix(Context, 180);
            int halfTextHeight = DensityUtil.GetMetricsDensity(Context, 50.0f);
            if (offsert + halfTextHeight < footerHeight) {
                pos = -1;
            } else {
                pos = halfTextHeight + (offsert - footerHeight) / 2;
            }

            // Built once; the hint views found here are cached in fields for the other voice
            // methods.
            if (popupWindow == null) {
                popupWindow = new RecordPopupWindow(Inflate(Context, Resource.Layout.voice_rcd_hint_window2, null), ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                mVoiceHintAnim = (ImageView)popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_anim);
                mVoiceHintAnimArea = popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_anim_area);
                mVoiceRcdHitCancelView = popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_cancel_area);
                mVoiceHintCancelText = (TextView)popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_cancel_text);
                mVoiceHintCancelIcon = (ImageView)popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_cancel_icon);
                mVoiceHintLoading = popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_loading);
                mVoiceHintRcding = popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_rcding);
                mVoiceHintTooshort = popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_hint_tooshort);
                mVoiceNormalWording = (TextView)popupWindow.ContentView.FindViewById(Resource.Id.voice_rcd_normal_wording);
            }

            // Each showing starts in the loading state; showVoiceRecording later replaces it with
            // the recording hint.
            if (pos!=-1) {
                mVoiceHintTooshort.Visibility = ViewStates.Gone;
                mVoiceHintRcding.Visibility = ViewStates.Gone;
                mVoiceHintLoading.Visibility = ViewStates.Visible;
                popupWindow.ShowAtLocation(this, GravityFlags.CenterHorizontal | GravityFlags.Top, 0, pos);
            }

        }

        /// <summary>
        /// Bucket bounds: bucket i covers ampValue[i] up to but not including ampValue[i + 1].
        /// There are seven icons for eight bounds, so i + 1 stays in range.
        /// </summary>
        private static int[] ampValue = { 0, 15, 30, 45, 60, 75, 90, 100 };
        private static int[] ampIcon = {
			Resource.Drawable.amp1,
			Resource.Drawable.amp2,
			Resource.Drawable.amp3,
			Resource.Drawable.amp4,
			Resource.Drawable.amp5,
			Resource.Drawable.amp6,
			Resource.Drawable.amp7
		};

        /// <summary>
        /// Picks the first bucket that holds the value, for example 50 falls in 45 to 60, index 3,
        /// and gets amp4. Values below 0, or at or above 100, match no bucket, and the icon stays
        /// unchanged.
        /// </summary>
        public void displayAmplitude(double amplitude) {
            for (int i = 0; i < ampIcon.Length; i++) {
                if (amplitude >= ampValue[i] && amplitude < ampValue[i + 1]) {
                    mVoiceHintAnim.SetBackgroundResource(ampIcon[i]);
                    if (amplitude == -1 && popupWindow != null) {
                        popupWindow.Dismiss();
                        mVoiceHintLoading.Visibility = ViewStates.Visible;
                        mVoiceHintRcding.Visibility = ViewStates.Gone;
                        mVoiceHintTooshort.Visibility = ViewStates.Gone;
                        return;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Tells the host that recording starts, then swaps the loading hint for the recording
        /// hint. The hint views must already exist from showVoiceRecordWindow.
        /// </summary>
        public void showVoiceRecording() {
            if(mChattingFooterLinstener != null) {
                mChattingFooterLinstener.OnVoiceRcdStartRequest();
            }
            mVoiceHintLoading.Visibility = ViewStates.Gone;
            mVoiceHintRcding.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Besides closing the popup, it resets the hint views to their default state for the next
        /// showing. The record button is restored to its idle look and label even when no popup
        /// exists.
        /// </summary>
        public void dismissPopuWindow() {
            if (popupWindow != null) {
                popupWindow.Dismiss();
                mVoiceHintRcding.Visibility = ViewStates.Visible;
                mVoiceHintLoading.Visibility = ViewStates.Gone;
                mVoiceHintTooshort.Visibility = ViewStates.Gone;
                mVoiceRcdHitCancelView.Visibility = ViewStates.Gone;
                mVoiceHintAnimArea.Visibility = ViewStates.Visible;
            }
            mVoiceRecord.SetBackgroundResource(Resource.Drawable.voice_record);
            mVoiceRecord.Text = "按住 说话";
            mVoiceButtonTouched = false;
        }

        /// <summary>
        /// Disables the record button so new presses are ignored while the too-short hint shows.
        /// After 500 ms MessageHandler closes the popup and enables the button again.
        /// </summary>
        public void tooShortPopuWindow() {
            mVoiceRecord.Enabled = false;
            mVoiceRecord.SetBackgroundResource(Resource.Drawable.voice_record_press);
            if (popupWindow != null) {
                mVoiceHintTooshort.Visibility = ViewStates.Visible;
                mVoiceHintRcding.Visibility = ViewStates.Gone;
                mVoiceHintLoading.Visibility = ViewStates.Gone;
            }
            if (mHandler != null) {
                mHandler.SendEmptyMessageDelayed(WhatOnDimissDialog, 500);
            }
        }

        /// <summary>
        /// Drag listeners exist only from API level 11.
        /// </summary>
        [TargetApi (Value = 11)]
        public void setOnEditTextDragListener(View.IOnDragListener l) {
            mEditText.SetOnDragListener(l);
        }

        public void setOnChattingFooterLinstener(IOnChattingFooterLinstener l) {
            mChattingFooterLinstener = l;
        }

        public void setOnChattingPanelClickListener(IOnChattingPanelClickListener l) {
            mChattingPanelClickListener = l;
        }

        public void SetOnImApplicationClickListener(IOnImApplicationClickListener l)
        {
            mImApplicationClickListener = l;
        }

        /// <summary>
        /// Each call registers a new wrapper on the editor; the field keeps only the latest one.
        /// </summary>
        public void addTextChangedListener(ITextWatcher textWatcher) {
            mChatingInputTextWatcher = new ChatingInputTextWatcher(textWatcher, this);
            mEditText.AddTextChangedListener(mChatingInputTextWatcher);
        }

        public void setEditTextNull()
        {
            mEditText.Text = null;
        }

        public void setEditText(ICharSequence text)
        {
            mEditText.SetText(text, TextView.BufferType.Normal);
            
        }

        /// <summary>
        /// Free space in whole megabytes on the volume holding the public Music directory. The
        /// values are widened to long before multiplying; for example 100000 blocks of 4096 bytes
        /// give 409600000 / 1024 / 1024 = 390 after integer division.
        /// </summary>
        public long getAvailaleSize() {
            File storageDir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryMusic);
            StatFs stat = new StatFs(storageDir.Path);

            long blockSize = stat.BlockSize;
            long availableBlocks = stat.AvailableBlocks;
            return availableBlocks * blockSize / 1024 / 1024;
        }

        /// <summary>
        /// With focus false and MessageModeKeyboard, the private overload only hides the bottom
        /// panels; the mode argument is not used on that path.
        /// </summary>
        public void hideBottomPanel() {
            setMode(ChattingModeVoice, MessageModeKeyboard, false);
        }

        /// <summary>
        /// Switches the visible input row first, then adjusts panels per mode. For the keyboard
        /// mode, the argument to enableChattingSend is true only when focus is requested and the
        /// editor has text. For voice and gift, the private overload is called with focus false and
        /// message mode -1, which matches no branch there. Any other value makes the footer
        /// visible.
        /// </summary>
        public void setMode(int mode, bool focus)
        {
            switchChattingMode(mode);
            switch (mode)
            {
                case ChattingModeKeyboard:
                    requestFocusEditText(true);
                    hideChatFooterPanel();
                    if (focus && mEditText.Length() > 0)
                    {
                        enableChattingSend(true);
                    }
                    else
                    {
                        enableChattingSend(false);
                    }

                    break;
                case ChattingModeVoice:
                    enableChattingSend(false);
                    setMode(0, -1, false);
                    break;
                case ChattingModeGift:
                    enableChattingSend(false);
                    setMode(ChattingModeGift, -1, false);
                    break;
                default:
                    Visibility = ViewStates.Visible;
                    break;
            }
        }


        /// <summary>
        /// With focus true, the mode chooses the panel: keyboard focuses the editor and shows the
        /// soft keyboard; voice either opens the app panel or the emoji state, depending on
        /// messageMode; gift shows the gift panel; any other mode shows the app panel. With focus
        /// false, only MessageModeKeyboard has an effect, which is to hide all panels.
        /// </summary>
        private void setMode(int mode, int messageMode, bool focus) {
            if (focus) {
                switch (mode) {
                    case ChattingModeKeyboard:
                        requestFocusEditText(true);
                        mInputMethodManager.ShowSoftInput(mEditText, 0);
                        break;
                    case ChattingModeVoice:
                        if (messageMode == MessageModeApp) {
                            if (mAppPanel == null) {
                                InitAppPanel();
                            }
                            mAppPanel.initFlipperRotateMe();
                            mAppPanel.Visibility = ViewStates.Visible;
                            requestFocusEditText(false);
                            if (mChattingMode == ChattingModeVoice) {
                                switchChattingMode(ChattingModeKeyboard);
                            }
                        } else if (messageMode == MessageModeEmoji) {
                            if (mAppPanel != null)
                            {
                                mAppPanel.Visibility = ViewStates.Gone;
                                mGiftPanel.Visibility = ViewStates.Gone;
                            }
                            requestFocusEditText(true);
                            hideInputMethod();
                            mChattingBottomPanel.Visibility = ViewStates.Visible;
                        }
                        break;
                    case ChattingModeGift:
                        mChattingBottomPanel.Visibility = ViewStates.Visible;
                        mAppPanel.Visibility = ViewStates.Gone;
                        mGiftPanel.Visibility = ViewStates.Visible;
                        break;
                    default:
                        mChattingBottomPanel.Visibility = ViewStates.Visible;
                        mAppPanel.Visibility = ViewStates.Visible;
                        mGiftPanel.Visibility = ViewStates.Gone;
                        break;
                }
            } else if (messageMode == MessageModeKeyboard) {
                hideChatFooterPanel();
            }
        }


        public void setMode(int mode) {
            setMode(mode, true);
        }

        public void refreshAppPanel() {
            mAppPanel.refreshAppPanel();
        }

        /// <summary>
        /// Forwards to the footer listener without a null check, so a listener must be set before
        /// the record button is pressed, since the touch-down path calls this.
        /// </summary>
        public void onPause() {
            mChattingFooterLinstener.onPause();
        }

        /// <summary>
        /// RemoveCallbacksAndMessages(null) drops every pending message, so a delayed too-short
        /// dismissal cannot run after teardown. Afterwards mEditText, the buttons and the popup are
        /// null; only clearEditText and getEditText guard against that.
        /// </summary>
        public void onDestory()
        {
            mAppPanel = null;
            if (mHandler != null)
            {
                mHandler.RemoveCallbacksAndMessages(null);
            }
            if (mEditText != null)
            {
                mEditText.InputConnection = null;
                mEditText.SetOnEditorActionListener(null);
                mEditText.SetOnTouchListener(null);
                mEditText.RemoveTextChangedListener(null);

                mEditText.ClearComposingText();
                mEditText = null;
            }
            mChattingSend.SetOnClickListener(null);
            mVoiceRecord.SetOnTouchListener(null);
            mVoiceRecord.SetOnKeyListener(null);
            mVoiceRecord.RemoveTextChangedListener(null);
            mChattingModeButton.SetOnClickListener(null);
            mChattingAttach.SetOnClickListener(null);
            mChattingGiftButton.SetOnClickListener(null);
            mVoiceRecord = null;
            mChattingModeButton = null;
            mChattingAttach = null;
            mChattingGiftButton = null;
            popupWindow = null;
            mChattingFooterLinstener = null;
            mChattingPanelClickListener = null;
            mChatingInputTextWatcher = null;
        }

        /// <summary>
        /// Forwards all three callbacks to the caller's watcher. After each change it sets
        /// mDonotEnableEnterkey by whether the text has any non-whitespace character and swaps the
        /// send and attach buttons to match. For example, "  " has length 2 but trims to nothing,
        /// so the flag goes false and attach shows.
        /// </summary>
        private class ChatingInputTextWatcher : Java.Lang.Object, Android.Text.ITextWatcher
        {
            private ITextWatcher mTextWatcher;
            private ChattingFooter footer;

            public ChatingInputTextWatcher(ITextWatcher textWatcher, ChattingFooter footer)
            {
                this.mTextWatcher = textWatcher;
                this.footer = footer;
            }

            public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
            {
                mTextWatcher.BeforeTextChanged(s, start, count, after);
            }

            public void OnTextChanged(ICharSequence s, int start, int before, int count)
            {
                mTextWatcher.OnTextChanged(s, start, before, count);
            }

            public void AfterTextChanged(IEditable s)
            {
                // The wrapped watcher runs before the button swap.
                mTextWatcher.AfterTextChanged(s);
                if (s.Length() > 0 && s.ToString().Trim().Length > 0)
                {
                    footer.mDonotEnableEnterkey = true;
                    footer.enableChattingSend(true);
                } else
                {
                    footer.mDonotEnableEnterkey = false;
                    footer.enableChattingSend(false);
                }
            }
        }


        /// <summary>
        /// Created on the thread that builds the footer. Each message, whatever its code, closes
        /// the popup and returns the record button to its enabled idle look; it assumes the popup
        /// exists.
        /// </summary>
        private class MessageHandler : Handler {
            private ChattingFooter footer;

            public MessageHandler(ChattingFooter footer) {
                this.footer = footer;
            }

            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);
                footer.popupWindow.Dismiss();
                footer.mVoiceRecord.SetBackgroundResource(Resource.Drawable.voice_record);
                footer.mVoiceRecord.Enabled = true;
            }
        }

        /// <summary>
        /// The Send action always sends. ImeNull, such as an Enter key with no action, sends only
        /// while the editor holds non-blank text. Sending goes through PerformClick, so it takes
        /// the same path as a tap, and returning true consumes the event.
        /// </summary>
        private class OnEditorActionListener : Java.Lang.Object, TextView.IOnEditorActionListener
        {
            private ChattingFooter footer;

            public OnEditorActionListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
            {
                if (actionId == ImeAction.ImeNull && footer.mDonotEnableEnterkey || actionId == ImeAction.Send)
                {
                    footer.mChattingSend.PerformClick();
                    return true;
                }

                return false;

            }
        }

        /// <summary>
        /// Every touch on the editor, not just a tap, collapses the bottom panels and tells the
        /// host editing began. Returning false lets the editor still place the cursor and raise the
        /// keyboard.
        /// </summary>
        private class OnTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            private ChattingFooter footer;

            public OnTouchListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                footer.hideBottomPanel();
                if (footer.mChattingFooterLinstener != null)
                {
                    footer.mChattingFooterLinstener.OnInEditMode();
                }

                return false;
            }
        }

        /// <summary>
        /// Text that is not empty but only whitespace, such as "   ", is dropped without notifying
        /// the host; an empty string is still forwarded. Clearing the editor afterwards fires the
        /// text watcher, which switches back to the attach button.
        /// </summary>
        private class ChattingSendClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private ChattingFooter footer;

            public ChattingSendClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public void OnClick(View v)
            {
                string text = footer.mEditText.Text;
                if (text.Trim().Length <= 0 && text.Length > 0)
                {
                    return;
                }
                if (footer.mChattingFooterLinstener != null)
                {
                    footer.mChattingFooterLinstener.OnSendTextMessageRequest(text);
                }
                footer.mEditText.ClearComposingText();
                footer.mEditText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Tracks one press on the record button. Down asks the host to pause and initialise
        /// recording and shows the pressed look. Move, once the popup exists, toggles between the
        /// recording and cancel hints. Up lets resetVoiceRecordingButton choose between stop and
        /// cancel. Returning false leaves the button's own touch handling in place; actions other
        /// than these three are ignored.
        /// </summary>
        private class OnVoiceRecTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            private ChattingFooter footer;

            public OnVoiceRecTouchListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                // Milliseconds since 1970 computed from local time, compared with
                // currentTimeMillis for the 300 ms debounce.
                long _currenTime = (long)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
                long _distanceTime = _currenTime - footer.currentTimeMillis;
                if (_distanceTime <= 300) {
                    return false;
                }
                switch (e.Action) {
                    case MotionEventActions.Down:
                        footer.mVoiceButtonTouched = true;
                        footer.onPause();
                        if (footer.mChattingFooterLinstener != null) {
                            footer.mChattingFooterLinstener.OnVoiceRcdInitReuqest();
                        }

                        footer.mVoiceRecord.SetBackgroundResource(Resource.Drawable.voice_record_press);
                        footer.mVoiceRecord.Text = string.Empty;
                        break;
                    case MotionEventActions.Move:
                        if (footer.popupWindow == null) {
                            return false;
                        }
                        // The finger counts as inside when x is strictly between 0 and the button
                        // width and y is no more than 60 px above the top. For example, y = -80 or
                        // x = -5 shows the cancel hint.
                        if (e.GetX() > 0 && e.GetY() >= -CancleDanstance && e.GetX() < footer.mVoiceRecord.Width) {
                            footer.mVoiceHintCancelText.Text = "手指上滑，取消发送";
                            footer.mVoiceRecord.Text = "松开 结束";
                            footer.mVoiceRcdHitCancelView.Visibility = ViewStates.Gone;
                            footer.mVoiceHintAnimArea.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            footer.mVoiceHintCancelText.Text = "松开手指，取消发送";
                            footer.mVoiceRecord.Text = "松开手指，取消发送";
                            footer.mVoiceRcdHitCancelView.Visibility = ViewStates.Visible;
                            footer.mVoiceHintAnimArea.Visibility = ViewStates.Gone;
                        }
                        break;
                    case MotionEventActions.Up:
                        footer.resetVoiceRecordingButton();
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false for every key, so key events on the record button are never consumed here.
        /// </summary>
        private class VoiceButtonKeyListener : Java.Lang.Object, View.IOnKeyListener
        {
            private ChattingFooter footer;

            public VoiceButtonKeyListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the keyboard and panels, then toggles: voice goes to keyboard, and any other
        /// recorded mode, including 0 and the gift value, goes to voice.
        /// </summary>
        private class ChattingModeClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private ChattingFooter footer;

            public ChattingModeClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public void OnClick(View v)
            {
                footer.hideInputMethod();
                footer.hideChatFooterPanel();
                if (footer.mChattingMode != ChattingModeVoice)
                {
                    footer.switchChattingMode(ChattingModeVoice);
                } else
                {
                    footer.switchChattingMode(ChattingModeKeyboard);
                }
            }
        }

        /// <summary>
        /// Opens the gift panel when the bottom container is hidden or is showing the app panel;
        /// when the gift panel is already showing, a second tap hides everything. Opening leaves
        /// voice mode for keyboard so the text row stays visible, and takes focus off the editor.
        /// </summary>
        private class ChattingGiftClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private ChattingFooter footer;

            public ChattingGiftClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public void OnClick(View v)
            {
                if (footer.isButtomPanelNotVisibility() || footer.mAppPanel.Visibility == ViewStates.Visible)
                {
                    footer.hideInputMethod();
                    if (footer.mGiftPanel == null)
                    {
                        footer.InitGiftPanel();

                    }
                    footer.mGiftPanel.InitFlipperRotateMe();
                    footer.requestFocusEditText(false);
                    if (footer.mChattingMode == ChattingModeVoice)
                    {
                        footer.switchChattingMode(ChattingModeKeyboard);
                    }
                    footer.mChattingBottomPanel.Visibility = ViewStates.Visible;
                    footer.mGiftPanel.Visibility = ViewStates.Visible;
                    footer.mAppPanel.Visibility = ViewStates.Gone;
                }
                else
                {
                    footer.hideChatFooterPanel();
                }
            }
        }

        private class ChattingSmileyClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private ChattingFooter footer;

            public ChattingSmileyClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public void OnClick(View v)
            {
            }
        }

        /// <summary>
        /// Mirrors the gift toggle for the app panel: opens it when the container is hidden or
        /// showing gifts, otherwise closes all panels.
        /// </summary>
        private class ChattingAttachClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private ChattingFooter footer;

            public ChattingAttachClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public void OnClick(View v)
            {
                if (footer.isButtomPanelNotVisibility() || footer.mGiftPanel.Visibility == ViewStates.Visible)
                {
                    footer.hideInputMethod();
                    if (footer.mAppPanel == null)
                    {
                        footer.InitAppPanel();
                    }

                    footer.mAppPanel.initFlipperRotateMe();
                    footer.requestFocusEditText(false);
                    if (footer.mChattingMode == ChattingModeVoice)
                    {
                        footer.switchChattingMode(ChattingModeKeyboard);
                    }
                    footer.mChattingBottomPanel.Visibility = ViewStates.Visible;
                    footer.mAppPanel.Visibility = ViewStates.Visible;
                    footer.mGiftPanel.Visibility = ViewStates.Gone;
                } else
                {
                    footer.hideChatFooterPanel();
                }
            }
        }

        /// <summary>
        /// Passes the chosen application to the host's OpenApplication; the click is dropped when
        /// no listener is set.
        /// </summary>
        private class GiftPanelItemClickListener : Java.Lang.Object, IOnGiftPanelItemClickListener
        {
            private ChattingFooter footer;

            public GiftPanelItemClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }


            public void OnGiftClick(IMApplication imApp)
            {
                if (footer.mImApplicationClickListener != null )
                {
                    footer.mImApplicationClickListener.OpenApplication(imApp);

                }
            }


        }

        /// <summary>
        /// Forwards the app panel's photo, image and file actions to IOnChattingPanelClickListener;
        /// each action is dropped when no listener is set.
        /// </summary>
        private class AppPanelItemClickListener : Java.Lang.Object, IOnAppPanelItemClickListener
        {
            private ChattingFooter footer;

            public AppPanelItemClickListener(ChattingFooter footer)
            {
                this.footer = footer;
            }

            public void OnTakingPictureClick()
            {
                if (footer.mChattingPanelClickListener != null)
                {
                    footer.mChattingPanelClickListener.OnTakingPictureRequest();
                }
            }


            public void OnSelectImageClick()
            {
                if (footer.mChattingPanelClickListener != null)
                {
                    footer.mChattingPanelClickListener.OnSelectImageReuqest();
                }

            }

            public void OnSelectFileClick()
            {
                if (footer.mChattingPanelClickListener != null)
                {
                    footer.mChattingPanelClickListener.OnSelectFileRequest();
                }
            }

        }
    }

}
