/*
 * Plain settings objects describing alerts, confirms, action sheets, prompts and progress dialogs
 * for whatever shows them; they hold text and callbacks and do nothing themselves. The Set and Add
 * methods change the object and return it, so a config can be built in one chained expression,
 * e.g. new ActionSheetConfig().SetTitle("Pick").Add("A").SetCancel("Back").
 */
using System;
using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// How a loading or toast overlay covers the page behind it.
    /// </summary>
    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public Action OnOk { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        /// <summary>
        /// Called with true when the user picks OkText, false for CancelText.
        /// </summary>
        public Action<bool> OnConfirm { get; set; }

        /// <summary>
        /// Only the texts have chain setters; OnConfirm is assigned as a property.
        /// </summary>
        public ConfirmConfig SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public ConfirmConfig SetMessage(string message)
        {
            Message = message;
            return this;
        }

        public ConfirmConfig SetOkText(string okText)
        {
            OkText = okText;
            return this;
        }

        public ConfirmConfig SetCancelText(string cancelText)
        {
            CancelText = cancelText;
            return this;
        }
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null)
        {
            Text = text;
            // A null action becomes a no-op, so whoever shows the sheet can call Action without
            // checking.
            Action = action ?? (() => { });
        }

        public string Text { get; set; }
        public Action Action { get; set; }
    }

    public class ActionSheetConfig
    {
        public ActionSheetConfig()
        {
            // Starting with an empty list lets Add append straight away; options keep the order
            // they were added in.
            Options = new List<ActionSheetOption>();
        }

        public string Title { get; set; }
        public IList<ActionSheetOption> Options { get; set; }
        public ActionSheetOption Cancel { get; set; }

        public ActionSheetConfig SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public ActionSheetConfig Add(string text, Action action = null)
        {
            Options.Add(new ActionSheetOption(text, action));
            return this;
        }

        public ActionSheetConfig SetCancel(string text, Action action = null)
        {
            // Each call replaces the earlier cancel option rather than adding another.
            Cancel = new ActionSheetOption(text, action);
            return this;
        }
    }

    public class PromptResult
    {
        public bool Ok { get; set; }
        public string Text { get; set; }
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public string Text { get; set; }
        public string Placeholder { get; set; }
        public InputType InputType { get; set; }
        public Action<PromptResult> OnResult { get; set; }
    }

    public class ProgressDialogConfig
    {
        public string Title { get; set; }
        public bool IsDeterministic { get; set; }
        public MaskType MaskType { get; set; }
        public string CancelText { get; set; }
        public Action OnCancel { get; set; }
    }
}
