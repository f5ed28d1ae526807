/*
 * Creates a hospital in a region chosen earlier. Init takes the region and a starting name from
 * the caller, and the page binds HospitalName for editing. SaveCommand checks both values, creates
 * the hospital through the doctor service, and sends the result on the messaging service under
 * BaseDataMessage.HospitalSelected. Any subscriber to that message receives it the same way as a
 * hospital picked from a list.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Adds a hospital the doctor did not find in the region's list; the new hospital is
    /// broadcast as the selected one, like a hospital picked from the list.
    /// </summary>
    public class HospitalViewModel : BaseViewModel
    {
        Region region;
        string hospitalName;
        ICommand saveCommand;

        public HospitalViewModel()
        {
            Title = "添加医院";
        }

        protected virtual IDoctorBaseService DoctorBaseService
        {
            get { return ObjectContainer.Resolve<IDoctorBaseService>(); }
        }

        public Region Region
        {
            get { return region; }
            set
            {
                if (region == value)
                    return;
                region = value;
                OnPropertyChanged("Region");
                // RegionName is derived from Region and has no setter, so its change must be
                // raised here for the view to update.
                OnPropertyChanged("RegionName");
            }
        }

        public string RegionName
        {
            // Prefers the full name and falls back to the short one when FullName is null. It is
            // empty when no region is set.
            get { return Region == null ? string.Empty : (Region.FullName ?? Region.Name); }
        }

        public string HospitalName
        {
            get { return hospitalName; }
            set
            {
                if (string.Equals(hospitalName, value, StringComparison.Ordinal))
                    return;
                hospitalName = value;
                OnPropertyChanged("HospitalName");
            }
        }

        /// <summary>
        /// The region and the text searched for, which starts the name.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            // An argument that is not a Region leaves Region null, and saving is then refused with
            // a toast.
            Region = arg1 as Region;
            // Any object is accepted and its ToString() becomes the name; null leaves the name
            // empty.
            HospitalName = arg2 == null ? null : arg2.ToString();
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    if (Region == null)
                    {
                        DialogService.Toast("请选择地区");
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(HospitalName))
                    {
                        DialogService.Toast("请输入医院名称");
                        return;
                    }
                    DialogService.ShowLoading();
                    try
                    {
                        // The region is sent by its Code and the name trimmed, so trailing spaces
                        // typed by the user are not stored.
                        var hospital = await DoctorBaseService.CreateHospitalAsync(Region.Code, HospitalName.Trim());
                        DialogService.HideLoading();
                        // A null result hides the loading indicator and sends nothing, so no
                        // subscriber is told of a selection.
                        if (hospital != null)
                            MessagingService.Send(BaseDataMessage.Instance, BaseDataMessage.HospitalSelected, hospital);
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.HideLoading();
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
