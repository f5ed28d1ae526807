/*
 * Edits the doctor's genius text in place: Init copies it from the Doctor passed in. SubmitCommand
 * writes the trimmed text back onto that same object and pops, with no server call here.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Edits what the doctor is good at (genius) on the e-card's working copy of the doctor; the
    /// e-card edit screen saves the copy with the rest of the card.
    /// </summary>
    public class SubmitGeniusViewModel : BaseViewModel
    {
        /// <summary>
        /// Counted in string characters after trimming: exactly 200 is accepted and 201 is refused.
        /// </summary>
        public const int MaxLength = 200;

        Doctor doctor;
        string genius;
        ICommand submitCommand;

        public SubmitGeniusViewModel()
        {
            Title = "擅长";
        }

        public string Genius
        {
            get { return genius; }
            set
            {
                if (string.Equals(genius, value, StringComparison.Ordinal))
                    return;
                genius = value;
                OnPropertyChanged("Genius");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            doctor = arg as Doctor;
            Genius = doctor == null ? null : doctor.Genius;
        }

        public ICommand SubmitCommand
        {
            get
            {
                return submitCommand ?? (submitCommand = new Command(async () =>
                {
                    if (doctor == null)
                        return;
                    // A null text is stored as an empty string, and surrounding spaces are dropped
                    // before the length check. For example, 205 characters that include 10 spaces
                    // of padding pass as 195.
                    var text = Genius == null ? string.Empty : Genius.Trim();
                    if (text.Length > MaxLength)
                    {
                        DialogService.Toast(string.Format("擅长不能超过{0}字", MaxLength));
                        return;
                    }
                    // Only a text within the limit reaches the doctor; a text that is too long
                    // leaves it unchanged and the page open.
                    doctor.Genius = text;
                    await NavigationService.PopAsync(true);
                }, 1000));
            }
        }
    }
}
