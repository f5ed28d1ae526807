/*
 * Gets text from a QR code, by camera or from a picture, reads the number at its end as a doctor
 * id and opens that doctor's page. Both commands share OpenAsync and differ only in the scan call
 * passed in. A linked doctor opens the detail page; any other opens the page for adding the
 * doctor.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 扫一扫: reads a doctor's QR code (e-card) with the camera or from a picture; a linked doctor
    /// opens the doctor's profile, another one the application form.
    /// </summary>
    public class RichScanViewModel : BaseViewModel
    {
        ICommand scanCommand;
        ICommand scanPictureCommand;

        public RichScanViewModel()
        {
            Title = "扫一扫";
        }

        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        protected virtual IRichScanService RichScanService
        {
            get { return ObjectContainer.Resolve<IRichScanService>(); }
        }

        protected virtual IPatientTeamService PtService
        {
            get { return ObjectContainer.Resolve<IPatientTeamService>(); }
        }

        public ICommand ScanCommand
        {
            get
            {
                return scanCommand ?? (scanCommand = new Command(async () =>
                {
                    await OpenAsync(() => RichScanService.Scan());
                }, 1000));
            }
        }

        public ICommand ScanPictureCommand
        {
            get
            {
                return scanPictureCommand ?? (scanPictureCommand = new Command(async () =>
                {
                    await OpenAsync(() => RichScanService.ScanPicture());
                }, 1000));
            }
        }

        async Task OpenAsync(Func<Task<string>> scan)
        {
            string text;
            try
            {
                text = await scan();
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (ArgumentException e)
            {
                DialogService.Toast(e.Message);
                return;
            }
            // The code holds the doctor's card address, which ends with the doctor's id
            // ("card/12", ".../card/byDoctor?doctorId=12").
            var match = Regex.Match(text ?? string.Empty, @"(\d+)\s*$");
            int doctorId;
            // TryParse also rejects a run of digits too long for an int, such as 99999999999, with
            // the same toast.
            if (!match.Success || !int.TryParse(match.Groups[1].Value, out doctorId))
            {
                DialogService.Toast("不是医生的二维码");
                return;
            }
            try
            {
                var doctor = await PtService.GetGoodDoctorsByIdAsync(doctorId);
                if (doctor.IsRelative)
                    await NavigationService.PushAsync<DoctorDetailViewModel, GoodDoctor>(doctor);
                else
                    await NavigationService.PushAsync<AddDoctorViewModel, GoodDoctor>(doctor);
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }
    }
}
