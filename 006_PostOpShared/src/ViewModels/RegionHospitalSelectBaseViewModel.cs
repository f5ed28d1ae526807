/*
 * Generic base for pages that list items of type T, filtered by a Region and a search text. On the
 * first appearance only, OnViewAppearing awaits Refresh and then clears IsFirstAppear.
 * RefreshCommand runs Refresh again on request and then clears IsRefreshing. Refresh and
 * ItemSelected do nothing here, so subclasses supply the loading and the selection handling and
 * publish results through ViewModelList. GotoSearchCommand opens HospitalSearchViewModel and
 * passes the current Region to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels
{
    public class RegionHospitalSelectBaseViewModel<T> : BaseViewModel where T : class
    {
        public RegionHospitalSelectBaseViewModel()
            : base()
        {
        }

        public async override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Later appearances skip loading, so after the first one only RefreshCommand reloads
            // the list.
            if (this.IsFirstAppear)
            {
                await this.FirstLoad();
                // The flag is cleared only after FirstLoad has completed, not before the load
                // starts.
                this.IsFirstAppear = false;
            }
        }

        private async Task FirstLoad()
        {
            await this.Refresh();
        }

        private Region region;
        public Region Region
        {
            get
            {
                return region;
            }
            set
            {
                // Returns early on an unchanged value, so bound views get no redundant change
                // notification.
                if (region == value)
                {
                    return;
                }

                region = value;
                this.OnPropertyChanged("Region");
            }
        }

        private string searchText;
        public string SearchText
        {
            get
            {
                return searchText;
            }
            set
            {
                // string.Equals compares the text ordinally and treats two nulls as equal, so
                // setting null over null raises nothing.
                if (string.Equals(searchText, value))
                {
                    return;
                }

                searchText = value;
                this.OnPropertyChanged("SearchText");
            }
        }

        private ICommand gotoSearchCommand;
        public ICommand GotoSearchCommand
        {
            get
            {
                return gotoSearchCommand ?? (gotoSearchCommand = new BaseViewModel.Command(
                    async (t) =>
                    {
                        // The current Region is passed as the navigation parameter even when it is
                        // null.
                        await this.NavigationService.PushAsync<HospitalSearchViewModel, Region>(Region, true);
                    }, 1000)
                    );
            }
        }

        private ICommand itemSelectedCommand;
        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new BaseViewModel.Command(async (obj) =>
                        {
                            // The as cast turns a parameter that is not a T into null, and that
                            // null is what ItemSelected receives.
                            await this.ItemSelected(obj as T);
                        }, 1000));
            }
        }

        /// <summary>
        /// Empty by default; subclasses override it to act on the selected item.
        /// </summary>
        protected virtual async Task ItemSelected(T item)
        {
        }

        private ObservableCollection<T> viewModelList;
        public ObservableCollection<T> ViewModelList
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
                this.OnPropertyChanged("ViewModelList");
            }
        }

        private ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new BaseViewModel.Command(async (obj) =>
                        {
                            await this.Refresh();
                            // IsRefreshing is cleared once the awaited Refresh has completed.
                            this.IsRefreshing = false;
                        }, 1000));
            }
        }

        /// <summary>
        /// Empty here; FirstLoad and RefreshCommand both route through this method, so a subclass
        /// loads its data in one override.
        /// </summary>
        public virtual async Task Refresh()
        {
        }
    }
}
