/*
 * Lets a doctor tick the standard items of one template category and copy them into that
 * category's own item list. Init stores the CategoryItem and sets IsFirstAppear. The first
 * appearance loads the standard items from the template service and marks each one already present
 * in the category, matching titles after trimming. Tapping an item adds it to, or removes it from,
 * CategoryItem.Items and then flips its Chosen flag, and UpdateIsLastItem runs after each change
 * to that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Mirolor.XCore;
using PostOp.Shared.Services;
using PostOp.Shared.Models;


namespace PostOp.Shared.ViewModels.Doctors.FollowUpTemplate
{
	public class DefalutItemsViewModel : BaseViewModel
	{
		public DefalutItemsViewModel()
		{

		}
        private ITemplateService templateServiceV2;
        /// <summary>
        /// Falls back to resolving ITemplateService from ObjectContainer while the backing field is
        /// null.
        /// </summary>
        public ITemplateService TemplateServiceV2 { get { return templateServiceV2 ?? ObjectContainer.Resolve<ITemplateService>(); } }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObservableCollection<TaskItem> _SysTaskItems;
        public ObservableCollection<TaskItem> SysTaskItems
        {
            get { return _SysTaskItems; }
            set
            {
                if (_SysTaskItems == value)
                    return;
                _SysTaskItems = value;
                OnPropertyChanged("SysTaskItems");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CategoryItem _CategoryItem;
        public CategoryItem CategoryItem
        {
            get { return _CategoryItem; }
            set
            {
                if (_CategoryItem == value)
                    return;
                _CategoryItem = value;
                OnPropertyChanged("CategoryItem");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // A CategoryItem may be missing from the argument; OnViewAppearing then skips loading.
            this.CategoryItem = arg as CategoryItem;

            this.Title = "术康默认项目";
            IsFirstAppear = true;
        }

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

            // Loading runs only while IsFirstAppear is set. Without a CategoryItem the flag is
            // cleared at once, and nothing is loaded.
            if(this.IsFirstAppear)
            {
                if(this.CategoryItem != null)
                {
                    this.SetTaskItemSelect();
                }
                else
                {
                    this.IsFirstAppear = false;
                }
            }
		}

        /// <summary>
        /// Async void, so callers cannot await it. Any exception is caught here and shown as a
        /// toast instead of escaping.
        /// </summary>
        public async void SetTaskItemSelect()
        {
            try
            {
                var methods = await this.TemplateServiceV2.GetStandardCategoryDetail(this.CategoryItem.Template.Id, this.CategoryItem.Category);
                // An empty or missing result returns before IsFirstAppear is cleared, so the next
                // appearance requests the data again.
                if(methods == null || methods.Items == null || methods.Items.Count<1)
                {
                    return;
                }
                this.SysTaskItems = new ObservableCollection<TaskItem>(methods.Items);

                foreach (var item in this.SysTaskItems)
                {
                    item.Chosen = false;
                    if (CategoryItem.Items != null)
                    {
                        // An item counts as chosen when any existing category item has the same
                        // trimmed title; for example, " Walk" matches "Walk ".
                        item.Chosen = CategoryItem.Items.Where(c => c.Title.Trim() == item.Title.Trim()).Count() > 0;
                    }
                }

                IsFirstAppear = false;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        void UpdateIsLastItem(IList<TaskItem> taskItems)
        {
            var OldLastItem = taskItems.Where(c => c.IsNotLastItem == true).ToList();
            if (OldLastItem == null)
                return;

            foreach (var items in OldLastItem)
            {
                items.IsNotLastItem = false;
            }
            if (OldLastItem.Count() > 0)
            {
                OldLastItem.Last().IsNotLastItem = true;
            }
        }

        private ICommand selectTaskItemCommand;
        public ICommand SelectTaskItemCommand
        {
            get
            {
                if (selectTaskItemCommand == null)
                    selectTaskItemCommand = new Command(async (t) =>
                    {
                        TaskItem item = t as TaskItem;
                        // The standard item itself, not a copy, is added to the category list with
                        // Parent set. Matching again uses trimmed titles.
                        ObservableCollection<TaskItem> currentItems = this.CategoryItem.Items;

                        var hasItem = currentItems.Where(c => c.Title.Trim() == item.Title.Trim()).FirstOrDefault();

                        // Chosen here is the state before the tap: a chosen item is removed from
                        // the category, and an unchosen one is added only when no title matches.
                        if (item.Chosen)
                        {
                            if (hasItem != null)
                            {
                                currentItems.Remove(hasItem);
                                this.UpdateIsLastItem(currentItems);
                            }
                        }
                        else
                        {
                            if (hasItem == null)
                            {
                                item.Chosen = false;
                                item.Parent = this.CategoryItem;
                                currentItems.Add(item);
                                this.UpdateIsLastItem(currentItems);
                            }
                        }

                        // The flag flips after the list update in every case. An unchosen item
                        // whose title was already present becomes chosen without being added
                        // again.
                        item.Chosen = !item.Chosen;
                    }, 1000);
                return selectTaskItemCommand;
            }
        }

		}
}
