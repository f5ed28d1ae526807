/*
 * Edits a follow-up template's comment on a page of its own and writes it back into the same
 * template object the caller passed in. The caller sees the new comment, and the IsModify flag set
 * on it, once this page pops.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The comment of a template being edited; it goes to the template when confirmed and is
    /// saved with the template.
    /// </summary>
    public class TemplateCommentViewModel : BaseViewModel
    {
        FollowupTemplate template;
        string comment;
        ICommand saveCommand;

        public TemplateCommentViewModel()
        {
            Title = "模板说明";
        }

        public string Comment
        {
            get { return comment; }
            set
            {
                if (string.Equals(comment, value, StringComparison.Ordinal))
                    return;
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            template = arg as FollowupTemplate;
            // Without a template the editor starts empty and SaveCommand only pops.
            Comment = template == null ? null : template.Comment;
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    // The comparison is ordinal. An unchanged comment leaves both the template and
                    // its IsModify flag untouched, so confirming without edits marks nothing; the
                    // page pops in every case.
                    if (template != null && !string.Equals(template.Comment, Comment, StringComparison.Ordinal))
                    {
                        template.Comment = Comment;
                        template.IsModify = true;
                    }
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }
    }
}
