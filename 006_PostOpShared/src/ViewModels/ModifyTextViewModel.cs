/*
 * Backs a reusable single-text edit page that is configured entirely through Init. Init reads six
 * arguments: a callback, the initial text, a warning text, a title, a keyboard type as a number,
 * and an optional editor flag. It stores them in bindable properties. SaveOrUpdateCommand passes
 * the current Name to that callback and then pops the page. So Init must have supplied an
 * Action<string> in its first argument before the command runs, because act is invoked without a
 * null check.
 */
using System;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels
{
    public class ModifyTextViewModel : Mirolor.XCore.Mvvm.BaseViewModel
    {
        private Action<string> act;
        public ModifyTextViewModel()
        {
            this.Title = "修改";
        }

        bool isEditor;
        public bool IsEditor
        {
            get
            {
                return this.isEditor;
            }
            set
            {
                if (this.isEditor == value)
                {
                    return;
                }
                this.isEditor = value;
                this.OnPropertyChanged("IsEditor");
            }
        }



        string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // The comparison ignores case, so changing only the letter case leaves the stored
                // value as it was: with "abc" stored, setting "ABC" returns here.
                if (string.Equals(this.name, value, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                this.name = value;
                // Also raises a change for SaveOrUpdateCommand, so bound views read that getter
                // again and receive a freshly built Command.
                this.OnPropertyChanged("SaveOrUpdateCommand");
                this.OnPropertyChanged("Name");
            }
        }



        string warningText;
        public string WarningText
        {
            get
            {
                return this.warningText;
            }
            set
            {
                if (string.Equals(this.warningText, value, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                this.warningText = value;
                this.OnPropertyChanged("WarningText");
            }
        }

        private KeyboardType keyboardType;
        public KeyboardType KeyboardType
        {
            get { return this.keyboardType; }
            set
            {
                if (this.keyboardType == value)
                {
                    return;
                }
                this.keyboardType = value;
                this.OnPropertyChanged("KeyboardType");
            }
        }

        public override void Init<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6 = default(TArg6))
        {
            // Only the first five arguments are forwarded to the base class; arg6 is handled
            // solely below.
            base.Init(arg1, arg2, arg3, arg4, arg5);
            this.act = arg1 as Action<string>;
            this.Name = arg2 == null ? string.Empty : arg2.ToString();
            this.WarningText = arg3 == null ? string.Empty : arg3.ToString();
            this.Title = arg4 == null ? string.Empty : arg4.ToString();
            // The value goes through its text form: an arg5 of 2 gives "2", then 2, then that
            // KeyboardType value. A null arg5 or text that is not an integer throws here.
            this.KeyboardType = (KeyboardType)(int.Parse(arg5.ToString()));
            bool isEditor;
            // Only text that bool.TryParse accepts, such as "True" or "false", changes IsEditor;
            // any other text leaves its current value.
            if (bool.TryParse(arg6.ToString(), out isEditor))
            {
                this.IsEditor = isEditor;
            }
            


        }


        public ICommand SaveOrUpdateCommand
        {
            get
            {
                // Unlike the cached pattern, every read of this property builds a new Command.
                return new Command(t =>
                {
                    this.act(this.Name);
                    this.NavigationService.PopAsync();
                }, 1000);
            }
        }
    }
}
