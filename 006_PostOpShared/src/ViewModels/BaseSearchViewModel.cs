/*
 * Serves as a base view model for search pages: it holds bindable name, placeholder and
 * result-flag values, plus the commands the page binds to. Cancel and Add are built lazily here.
 * OK, Search and Select are supplied from outside through setters, so a derived class or page must
 * assign them. Add chains into OkCommand after a confirmed prompt, and the two service properties
 * fetch implementations from ObjectContainer on demand.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    public class BaseSearchViewModel : Mirolor.XCore.Mvvm.BaseViewModel
    {
        /// <summary>
        /// Never hides this field from debugger variable windows; the public property shows the
        /// same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string customName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string placeholder;
        /// <summary>
        /// Not assigned in this class, so FollowupService falls through to the container.
        /// </summary>
        private IDoctorFollowupService followupService;
        private ITemplateService templateService;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool hasResults;
        private ICommand cancelCommand;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand okCommand;
        /// <summary>
        /// Created on first read of AddCommand and reused afterwards.
        /// </summary>
        private ICommand addCommand;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand searchCommand;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand selectItemCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.ViewModels.BaseSearchViewModel"/> class.
        /// </summary>
        public BaseSearchViewModel()
        {
        }

        /// <summary>
        /// 获取随访管理分组声明的 服务代理
        /// </summary>
        protected virtual IDoctorFollowupService FollowupService
        {
            get
            {
                if (this.followupService != null)
                {
                    return this.followupService;
                }
                else
                {
                    // Nothing is cached here, so each read with a null field asks the container
                    // again; TemplateService below stores its result instead.
                    return Mirolor.XCore.ObjectContainer.Resolve<IDoctorFollowupService>();
                }
            }
        }

        protected virtual ITemplateService TemplateService
        {
            get
            {
                // Resolves once on first read and keeps the instance in the field for all later
                // reads.
                return this.templateService ?? (this.templateService = Mirolor.XCore.ObjectContainer.Resolve<ITemplateService>());
            }
        }

        public string CustomName
        {
            get
            {
                return this.customName;
            }

            set
            {
                // Ordinal comparison treats two nulls as equal, so setting the same text again,
                // including null twice, raises no change notification.
                if (string.Equals(this.customName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.customName = value;
                OnPropertyChanged("CustomName");
            }
        }

        /// <summary>
        /// Gets or sets the place holder.
        /// </summary>
        /// <value>The place holder.</value>
        public string PlaceHolder
        {
            get
            {
                return this.placeholder;
            }

            set
            {
                if (string.Equals(this.placeholder, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.placeholder = value;
                OnPropertyChanged("PlaceHolder");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="PostOp.Shared.ViewModels.BaseSearchViewModel"/> has results.
        /// </summary>
        /// <value><c>true</c> if has results; otherwise, <c>false</c>.</value>
        public bool HasResults
        {
            get
            {
                return this.hasResults;
            }

            set
            {
                // Skipping equal values keeps bindings from refreshing when the flag is set to its
                // current value.
                if (this.hasResults == value)
                {
                    return;
                }

                this.hasResults = value;
                OnPropertyChanged("HasResults");
            }
        }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        public ICommand CancelCommand
        {
            get
            {
                // Built once and cached, so every binding receives the same instance.
                return this.cancelCommand ?? (this.cancelCommand = new Mirolor.XCore.Mvvm.BaseViewModel.Command(t =>
                {
                    // PopAsync is not awaited, so the command returns before the page has been
                    // removed.
                    this.NavigationService.PopAsync(true);
                }, 1000));
            }
        }

        /// <summary>
        /// Gets or sets the ok command.
        /// </summary>
        /// <value>The ok command.</value>
        public virtual ICommand OkCommand
        {
            get
            {
                return this.okCommand;
            }

            set
            {
                // Compares by reference; assigning the same command object again raises no
                // notification.
                if (this.okCommand == value)
                {
                    return;
                }

                this.okCommand = value;
                OnPropertyChanged("OkCommand");
            }
        }

        /// <summary>
        /// Gets the add command.
        /// </summary>
        /// <value>The add command.</value>
        public ICommand AddCommand
        {
            get
            {
                if (this.addCommand == null)
                {
                    this.addCommand = new Mirolor.XCore.Mvvm.BaseViewModel.Command(async () =>
                    {
                        // The prompt opens prefilled with CustomName; the returned result tells
                        // whether the user pressed the confirm button.
                        var editName = await this.DialogService.PromptAsync("新加项名称", "确定", "取消", this.CustomName, InputType.Default, string.Empty);

                        if (editName.Ok)
                        {
                            // Runs the externally set OkCommand with a null parameter; it must be
                            // assigned before the user confirms, otherwise this call throws.
                            this.OkCommand.Execute(null);
                        }
                    });
                }

                return this.addCommand;
            }
        }

        /// <summary>
        /// Gets or sets the search command.
        /// </summary>
        /// <value>The search command.</value>
        public virtual ICommand SearchCommand
        {
            get
            {
                return this.searchCommand;
            }

            set
            {
                // Same reference check as OkCommand, so a page can reassign its search handler
                // without redundant notifications.
                if (this.searchCommand == value)
                {
                    return;
                }

                this.searchCommand = value;
                OnPropertyChanged("SearchCommand");
            }
        }

        /// <summary>
        /// Gets or sets the select item command.
        /// </summary>
        /// <value>The select item command.</value>
        public virtual ICommand SelectItemCommand
        {
            get
            {
                return this.selectItemCommand;
            }

            set
            {
                // Callers replace this command through the setter; the base class never creates
                // one itself, so it stays null until assigned.
                if (this.selectItemCommand == value)
                {
                    return;
                }

                this.selectItemCommand = value;
                OnPropertyChanged("SelectItemCommand");
            }
        }
    }
}
