/*
 * Shows the patient's points total and notice, and handles the daily check-in through the patient
 * base service. The context is fetched once, on the first appearance. Every check-in updates the
 * totals and ranking. Only a check-in the server reports as the day's first adds points, sends the
 * reassurance message and raises SignSuccessHandler.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 签到 (v2): the patient reports "all is well" once a day and gains reassurance points
    /// (定心丸); the first check-in of the day raises SignSuccessHandler for the page's overlay.
    /// </summary>
    public class SignViewModelV2 : SignViewModel
    {
        string notice;
        ICommand signCommand;
        ICommand logCommand;

        public event EventHandler<SignSuccessEventArgs> SignSuccessHandler;

        protected virtual IPatientBaseService PatientBaseService
        {
            get { return ObjectContainer.Resolve<IPatientBaseService>(); }
        }

        public string Notice
        {
            get { return notice; }
            set
            {
                if (notice == value)
                    return;
                notice = value;
                OnPropertyChanged("Notice");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The flag is cleared before the await, so an appearance during the fetch does not
            // start a second one.
            if (!IsFirstAppear)
                return;
            IsFirstAppear = false;
            try
            {
                var context = await PatientBaseService.GetPatientContext();
                // NumOfDxw is replaced by the server total, not added to.
                NumOfDxw = (int)context.DXWTotal;
                Notice = context.NoticeText;
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand SignCommand
        {
            get
            {
                return signCommand ?? (signCommand = new Command(async () =>
                {
                    try
                    {
                        DialogService.ShowLoading();
                        var checkIn = await PatientBaseService.CheckInAsync();
                        DialogService.HideLoading();
                        // Total and ranking are taken from every answer, whether first or
                        // repeated.
                        ReassuredTotal = checkIn.ReassureTotalCount;
                        Row = checkIn.ReassureRanking;
                        // Points are added only on the first check-in, e.g. a total of 30 with
                        // ReassureCount 5 becomes 35; a repeat leaves it unchanged.
                        if (checkIn.IsFirstCheckIn)
                            NumOfDxw += checkIn.ReassureCount;
                        Notice = "今天已报平安";
                        // A repeat check-in ends here, with no message and no event.
                        if (!checkIn.IsFirstCheckIn)
                        {
                            DialogService.Toast("今天已经报过平安了");
                            return;
                        }
                        // Listeners of this message are told before the page's overlay handler
                        // runs.
                        MessagingService.Send(ReassuranceMessage.Instance, MessageNames.GettingReassurance);
                        // The null check lets the command run even when no page has subscribed.
                        SignSuccessHandler?.Invoke(this, new SignSuccessEventArgs(checkIn.ReassureCount, checkIn.TomorrowReassureCount));
                    }
                    catch (WebServiceException e)
                    {
                        // Only service errors are caught; the loading indicator is hidden on this
                        // path too.
                        DialogService.HideLoading();
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the points log: the tasks that earn points and every point gained.
        /// </summary>
        public ICommand LogCommand
        {
            get
            {
                return logCommand ?? (logCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<ReassuranceLogViewModel>();
                }, 1000));
            }
        }
    }

    /// <summary>
    /// The points the check-in gave today and the points a check-in tomorrow gives.
    /// </summary>
    public class SignSuccessEventArgs : EventArgs
    {
        public SignSuccessEventArgs(int dxwToday, int dxwTomorrow)
        {
            DXWToday = dxwToday;
            DXWTomorrow = dxwTomorrow;
        }

        public int DXWToday { get; private set; }

        public int DXWTomorrow { get; private set; }
    }
}
