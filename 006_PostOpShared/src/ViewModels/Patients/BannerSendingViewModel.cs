/*
 * BannerSendingViewModel sends one pennant message to the doctor passed to Init. SendBannerCommand
 * rejects a blank message, then sends the trimmed text. On success it clears the editor and raises
 * SendBannner, which the page shows and sets back afterwards. Any failure is shown as a toast and
 * the text is kept. CloseCommand just pops the page.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// Sending a doctor a pennant (锦旗) with a short message. SendBannner turns true once the
    /// server took the pennant; the page then shows the success banner and sets it back.
    /// </summary>
    public class BannerSendingViewModel : BaseViewModel
    {
        IPatientTeamService ptService;
        /// <summary>
        /// Resolved once on first use and then reused.
        /// </summary>
        protected virtual IPatientTeamService PtService
        {
            get { return ptService ?? (ptService = ObjectContainer.Resolve<IPatientTeamService>()); }
        }

        Doctor doctor;
        string message;
        bool sendBannner;
        ICommand sendBannerCommand;
        ICommand closeCommand;

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Init expects a Doctor; any other argument leaves Doctor null.
            Doctor = arg as Doctor;
        }

        public Doctor Doctor
        {
            get { return doctor; }
            set
            {
                if (doctor == value)
                    return;
                doctor = value;
                OnPropertyChanged("Doctor");
            }
        }

        /// <summary>
        /// The words on the pennant (the editor keeps them to 50 characters).
        /// </summary>
        public string Message
        {
            get { return message; }
            set
            {
                if (message == value)
                    return;
                message = value;
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// A one-shot signal to the page. It is set to true here only after a send succeeds, and
        /// the equality check means it fires again only after the page has reset it.
        /// </summary>
        public bool SendBannner
        {
            get { return sendBannner; }
            set
            {
                if (sendBannner == value)
                    return;
                sendBannner = value;
                OnPropertyChanged("SendBannner");
            }
        }

        public ICommand SendBannerCommand
        {
            get
            {
                return sendBannerCommand ?? (sendBannerCommand = new Command(async () =>
                {
                    // A blank or whitespace-only message gets a toast and no request.
                    if (string.IsNullOrWhiteSpace(Message))
                    {
                        DialogService.Toast("请输入锦旗内容");
                        return;
                    }
                    try
                    {
                        // The doctor's id is cast to int for the service, and the message is sent
                        // trimmed.
                        var result = await PtService.SendPennantsAsync((int)Doctor.Id, Message.Trim());
                        // The editor is cleared before the success flag is raised, so the next
                        // pennant starts empty.
                        Message = string.Empty;
                        SendBannner = true;
                        DialogService.Toast(result);
                    }
                    catch (Exception e)
                    {
                        // Any exception, not only a service error, is shown as a toast; the
                        // message stays for another try.
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return closeCommand ?? (closeCommand = new Command(async () =>
                {
                    await NavigationService.PopAsync();
                }));
            }
        }
    }
}
