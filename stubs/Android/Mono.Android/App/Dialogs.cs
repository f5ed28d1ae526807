// Stand-in for the Android host: dialogs. A dialog keeps its title, message, view and buttons; a
// shown dialog is the host's Dialog.Current until it is dismissed, and the host answers it by
// clicking one of its buttons (Click(which)).
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The dialog on screen, if any.
        /// </summary>
        public static Dialog Current { get; private set; }

        public Context Context { get; private set; }

        public bool IsShowing { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public View ContentView { get; private set; }

        public event EventHandler DismissEvent;

        public event EventHandler CancelEvent;

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        /// <summary>
        /// This setting is ignored in this stub, since nothing here can touch outside a dialog;
        /// Android cancels the dialog on such a touch when it is set.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public void SetContentView(View view)
        {
            ContentView = view;
        }

        public virtual void Show()
        {
            IsShowing = true;
            Current = this;
        }

        public void Hide()
        {
            IsShowing = false;
            if (Current == this) Current = null;
        }

        public void Dismiss()
        {
            if (!IsShowing) return;
            Hide();
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            if (IsShowing)
                CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];
        readonly string[] buttons = new string[3];

        /// <summary>
        /// The which of a positive, negative and neutral button, as Android numbers them.
        /// </summary>
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;
        public const int ButtonNeutral = -3;

        protected AlertDialog(Context context) : base(context)
        {
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public View View { get; private set; }

        public string[] Items { get; private set; }

        EventHandler<DialogClickEventArgs> itemHandler;

        public string GetButtonText(int which)
        {
            return buttons[-which - 1];
        }

        /// <summary>
        /// The host's answer: a click on the button (ButtonPositive, ...) or on item which; the
        /// dialog closes and that button's handler runs.
        /// </summary>
        public void Click(int which)
        {
            Dismiss();
            if (which < 0)
                handlers[-which - 1]?.Invoke(this, new DialogClickEventArgs(which));
            else
                itemHandler?.Invoke(this, new DialogClickEventArgs(which));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            /// <summary>
            /// The theme is ignored in this stub; Android builds the dialog with it.
            /// </summary>
            public Builder(Context context, int theme) : this(context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.View = view;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.SetCancelable(cancelable);
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.itemHandler = handler;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[0] = text;
                dialog.handlers[0] = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[1] = text;
                dialog.handlers[1] = handler;
                return this;
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[2] = text;
                dialog.handlers[2] = handler;
                return this;
            }

            /// <summary>
            /// Create and Show return the single dialog made in the constructor, so calling them
            /// twice gives the same dialog. Android's builder makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public string ProgressMessage { get; private set; }

        /// <summary>
        /// The title is ignored in this stub, unlike Android, which shows it on the dialog.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message)
        {
            var dialog = new ProgressDialog(context) { ProgressMessage = message };
            dialog.Show();
            return dialog;
        }

        public void SetMessage(string message)
        {
            ProgressMessage = message;
        }
    }
}
