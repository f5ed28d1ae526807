using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using XLabs.Platform.Services.Geolocation;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// GPS签到: the doctor's position on the map, and checking in and out there.
    /// </summary>
    public class GpsLocationViewModel : BaseViewModel
    {
        const int PositionTimeout = 10000;
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        double latitude, longitude;
        bool hasData;
        DoctorCheckIn checkIn;
        ICommand checkInCommand, checkOutCommand;

        public GpsLocationViewModel()
        {
            Title = "GPS签到";
        }

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        protected virtual IGeolocator Geolocator
        {
            get { return ObjectContainer.Resolve<IGeolocator>(); }
        }

        /// <summary>
        /// Set by the page: called once the position is known, to put it on the map.
        /// </summary>
        public Action LoadComplete { get; set; }

        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; OnPropertyChanged("Latitude"); }
        }

        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; OnPropertyChanged("Longitude"); }
        }

        /// <summary>
        /// Whether the position is known. Announced even when unchanged: the page hides its
        /// loading when no position came.
        /// </summary>
        public bool HasData
        {
            get { return hasData; }
            set { hasData = value; OnPropertyChanged("HasData"); }
        }

        /// <summary>
        /// The doctor's latest check-in; open (checked in, not out) while IsCheckedIn.
        /// </summary>
        public DoctorCheckIn CheckIn
        {
            get { return checkIn; }
            set
            {
                checkIn = value;
                OnPropertyChanged("CheckIn");
                OnPropertyChanged("IsCheckedIn");
            }
        }

        public bool IsCheckedIn
        {
            get { return CheckIn != null && CheckIn.CheckInTime.HasValue && !CheckIn.CheckOutTime.HasValue; }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (!IsFirstAppear)
                return;
            IsFirstAppear = false;
            try
            {
                CheckIn = (await WorkLogService.GetRank(null)).LastCheckIn;
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
            await LocateAsync();
        }

        async Task LocateAsync()
        {
            if (!Geolocator.IsGeolocationEnabled)
            {
                HasData = false;
                DialogService.Toast("请开启定位服务");
                return;
            }
            try
            {
                var position = await Geolocator.GetPositionAsync(PositionTimeout);
                Latitude = position.Latitude;
                Longitude = position.Longitude;
                HasData = true;
                if (LoadComplete != null)
                    LoadComplete();
            }
            catch (TaskCanceledException)
            {
                HasData = false;
                DialogService.Toast("定位失败，请稍后重试");
            }
        }

        /// <summary>
        /// Checks in now, where the doctor is.
        /// </summary>
        public ICommand CheckInCommand
        {
            get
            {
                return checkInCommand ?? (checkInCommand = new Command(async () =>
                {
                    await SaveAsync(DateTime.Now.ToString(TimeFormat), string.Empty, "签到成功");
                }, 1000));
            }
        }

        /// <summary>
        /// Checks the open check-in out now.
        /// </summary>
        public ICommand CheckOutCommand
        {
            get
            {
                return checkOutCommand ?? (checkOutCommand = new Command(async () =>
                {
                    if (!IsCheckedIn)
                    {
                        DialogService.Toast("请先签到");
                        return;
                    }
                    await SaveAsync(CheckIn.CheckInTime.Value.ToString(TimeFormat), DateTime.Now.ToString(TimeFormat), "签退成功");
                }, 1000));
            }
        }

        /// <summary>
        /// Both need the position: the doctor checks in and out where the map shows.
        /// </summary>
        async Task SaveAsync(string checkInTime, string checkOutTime, string done)
        {
            if (!HasData)
            {
                DialogService.Toast("未获取到当前位置");
                return;
            }
            try
            {
                CheckIn = await WorkLogService.SaveCheckInListAsync(checkInTime, checkOutTime);
                DialogService.Toast(done);
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }
    }
}
