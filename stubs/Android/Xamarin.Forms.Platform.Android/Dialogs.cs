// Stand-in for Xamarin.Forms' Android platform: the alert, action-sheet and prompt dialogs that
// pages ask for (Page.DisplayAlert, DisplayActionSheet, DisplayPromptAsync). Forms.Init subscribes to them; each waits, open, in
// Dialogs.Open until the host picks one of its buttons with Answer.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class PlatformDialog
    {
        readonly AlertArguments alert;
        readonly ActionSheetArguments sheet;
        readonly PromptArguments prompt;

        internal PlatformDialog(AlertArguments alert)
        {
            this.alert = alert;
            Title = alert.Title;
            Message = alert.Message;
            Buttons = new[] { alert.Accept, alert.Cancel }.Where(b => b != null).ToList();
        }

        internal PlatformDialog(ActionSheetArguments sheet)
        {
            this.sheet = sheet;
            Title = sheet.Title;
            Buttons = (sheet.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null).ToList();
        }

        internal PlatformDialog(PromptArguments prompt)
        {
            this.prompt = prompt;
            Title = prompt.Title;
            Message = prompt.Message;
            Text = prompt.InitialValue;
            Buttons = new[] { prompt.Accept, prompt.Cancel }.Where(b => b != null).ToList();
        }

        public bool IsPrompt
        {
            get { return prompt != null; }
        }

        /// <summary>
        /// A prompt's text, as typed; its first button answers with it.
        /// </summary>
        public string Text { get; set; }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        /// <summary>
        /// Picks the button at the index: an alert's first button accepts it.
        /// </summary>
        public void Answer(int button)
        {
            lock (Dialogs.Open) Dialogs.Open.Remove(this);
            if (alert != null)
                alert.SetResult(button == 0 && alert.Accept != null);
            else if (prompt != null)
                prompt.SetResult(button == 0 ? Text ?? string.Empty : null);
            else
                sheet.SetResult(Buttons[button]);
        }
    }

    public static class Dialogs
    {
        public static readonly List<PlatformDialog> Open = new List<PlatformDialog>();

        internal static void Subscribe()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(Open, Page.AlertSignalName, (page, args) => Add(new PlatformDialog(args)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Open, Page.ActionSheetSignalName, (page, args) => Add(new PlatformDialog(args)));
            MessagingCenter.Subscribe<Page, PromptArguments>(Open, Page.PromptSignalName, (page, args) => Add(new PlatformDialog(args)));
        }

        static void Add(PlatformDialog dialog)
        {
            lock (Open) Open.Add(dialog);
        }
    }
}
