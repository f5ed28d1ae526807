/*
 * Backs a reading tab that loads a page of guides from the patient CMS service the first time the
 * view appears. It appends the guides to an observable list and republishes the whole list as a
 * JSON string for the view to render. The view can send a guide back as JSON to open it in an HTML
 * page. Other commands open the FAQ, pre-operative education and recovery guidance screens.
 * IsFirstAppear gates the load, and it is cleared only after the load task finishes.
 */
namespace PostOp.Shared.Patients
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using PostOp.Shared.Models;
    using PostOp.Shared.Services;
    using PostOp.Shared.ViewModels;
    using PostOp.Shared.ViewModels.Patients;
    using Mirolor.XCore;
    using Mirolor.XCore.Mvvm;
    using System.Windows.Input;
    using Newtonsoft.Json;
    using Mirolor.XCore.Services;

    public class ReadingMaterialViewModel : BaseViewModel
    {
        /// <summary>
        /// Until the setter assigns a value, every read of CMService goes to
        /// ObjectContainer.Resolve, because the getter does not store what it resolves.
        /// </summary>
        private IPatientCmsService cmService;

        public ReadingMaterialViewModel()
        {
            Icon = "btn_news_n.png";

            Title = "知识";

            // Created here so LoadingMoreData can add items without checking for null.
            ViewModelList = new ObservableCollection<Guide>();
        }
        private IPatientCmsService CMService
        {
            get
            {
                return cmService ?? (ObjectContainer.Resolve<IPatientCmsService>());
            }

            set
            {
                if (cmService == value)
                {
                    return;
                }

                cmService = value;
                OnPropertyChanged("CMService");
            }
        }

        private int _heightWebView;
        public int HeightWebView
        {
            get
            {
                return _heightWebView;
            }

            set
            {
                if (_heightWebView == value)
                {
                    return;
                }

                _heightWebView = value;
                OnPropertyChanged("HeightWebView");
            }
        }
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // IsFirstAppear stays true while FirstLoad runs; the continuation clears it only after
            // the load completes, whether it succeeded or failed.
            if (IsFirstAppear)
            {
                FirstLoad().ContinueWith(
                    t =>
                    {
                        IsFirstAppear = false;
                        return t;
                    });
            }
        }

        private async Task FirstLoad()
        {
            // LoadingMoreData catches its own exceptions, so a failed fetch still reaches
            // HideLoading and the overlay is not left showing.
            DialogService.ShowLoading();

            await LoadingMoreData();

            DialogService.HideLoading();
        }

        private ICommand receiveStringData;

        public ICommand ReceiveStringData
        {
            get
            {
                return receiveStringData
                       ?? (receiveStringData = new Command(async t =>
                       {
                           try
                           {
                               // The command parameter is expected to be the JSON of a single
                               // Guide, such as one element of JsonString; bad JSON or a failed
                               // navigation is reported through ShowError instead of escaping the
                               // command.
                               var model = JsonConvert.DeserializeObject<Guide>(t.ToString());
                               // The arguments go to HtmlViewModel in the order of the generic
                               // type list: Title, Url, true, SubTitle, PictureUrl.
                               await NavigationService.PushAsync<HtmlViewModel, string, string, bool, string, string>(model.Title, model.Url, true, model.SubTitle, model.PictureUrl);
                           }
                           catch (Exception ex)
                           {
                               DialogService.ShowError(ex.Message, 3);
                           }
                       }));
            }
        }

        protected async Task LoadingMoreData()
        {
            try
            {
                // Results are added to ViewModelList, not swapped in, so items already in the list
                // are kept.
                var resultDto = await CMService.GetReadingInformationAsync(string.Empty, string.Empty, true, 0, 5);

                foreach (var item in resultDto.List)
                {
                    ViewModelList.Add(item);
                }

                // Serializes the entire list, not only the new items, so the bound view always
                // receives the complete set.
                JsonString = JsonConvert.SerializeObject(ViewModelList);
            }
            catch (Exception ex)
            {
                // On failure the error is shown as a toast, and JsonString keeps its previous
                // value because the assignment above is skipped.
                DialogService.Toast(ex.Message);
            }
        }

        private ICommand navigateToSearchFaq;

        public ICommand NavigateToSearchFaq
        {
            get
            {
                return navigateToSearchFaq ?? (navigateToSearchFaq = new Command(async () =>
                {
                    // "01" and "03" select the category shown by FaqViewModel; the second
                    // argument is the page title.
                    await NavigationService.PushAsync<FaqViewModel, string, string>("01", "常见问题");
                }));
            }
        }

        private ICommand naviagteToEducation;
        public ICommand NavigateToEducation
        {
            get
            {
                return naviagteToEducation ?? (naviagteToEducation = new Command(async () =>
                {
                    // Pushed without arguments, unlike the two FAQ-based screens.
                    await NavigationService.PushAsync<PreopeducationListViewModel>();
                }));
            }
        }

        private ICommand navigateToRecoveryPlan;
        public ICommand NavigateToRecoveryPlan
        {
            get
            {
                return navigateToRecoveryPlan ?? (navigateToRecoveryPlan = new Command(async () =>
                {
                    await NavigationService.PushAsync<FaqViewModel, string, string>("03", "康复指导");
                }));
            }
        }

        private ObservableCollection<Guide> viewModelList;

        public ObservableCollection<Guide> ViewModelList
        {
            get
            {
                return viewModelList;
            }

            set
            {
                if (viewModelList == value)
                {
                    return;
                }

                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        private string jsonString;
        public string JsonString
        {
            get
            {
                return jsonString;
            }

            set
            {
                // Ordinal equality skips PropertyChanged when a reload serializes to identical
                // text, so the bound view is not refreshed needlessly.
                if (string.Equals(jsonString, value, StringComparison.Ordinal))
                {
                    return;
                }

                jsonString = value;
                OnPropertyChanged("JsonString");
            }
        }
    }
}
