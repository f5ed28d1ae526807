/*
 * Hosts a chat list driven by IMMessageListViewModel and turns that view model's property changes
 * and callbacks into view actions. When the binding context is set, the page hands the view model
 * two callbacks: one empties the chat list, and one slides up an action menu. The menu sits inside
 * a full-page ContentView that the mask service shows, slides up from below the page bottom, and
 * is hidden again after an option or Cancel is tapped. Property changes reload stored messages,
 * pass notification text through, and show a gift confirmation popup after a gift succeeds.
 */
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using System.Collections.Generic;
using PostOp.Shared.ViewModels;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class IMMessageListPage : BaseView
    {
		public IMMessageListPage()
		{
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            BackgroundColor = Color.Red;
            clearChatRecordsPopView = new ContentView
            {
                BackgroundColor = Color.FromHex("7F000000"),
            };
            NavigationBar.BackButtonClicked = () =>
            {
                if (viewModel != null && viewModel.IsFirstAppear) return; // 在第一次PopAsync的时候不让点击，以免会出现点几下后，退出后再点进来会出现页面消失问题
                Navigation.PopAsync();
            };
		}

        /// <summary>
        /// Resolved from the container on every access, unlike MaskService below, which keeps the
        /// first resolved instance.
        /// </summary>
        protected virtual IMessagingService MessagingService
        {
            get
            {
                return ObjectContainer.Resolve<IMessagingService>();
            }
        }

		private IMaskService maskService;
		/// <summary>
		/// Resolved lazily on first use and cached in maskService for the page's lifetime.
		/// </summary>
		private IMaskService MaskService
		{
			get
			{
				if (maskService == null)
				{
					maskService = ObjectContainer.Resolve<IMaskService>();
				}
				return maskService;
			}
		}
		private ContentView clearChatRecordsPopView;
        private View clearChatRecordsContentView;

        /// <summary>
        /// Builds a bottom-anchored stack with one white button per option, followed by a Cancel
        /// button. An option button runs its action and then hides the mask with no slide-out.
        /// Cancel animates the menu off-screen first and hides the mask afterwards. Cancel reads
        /// clearChatRecordsContentView, which the caller assigns as soon as this method returns.
        /// </summary>
        private View CreateMenuView(ActionSheetConfig config)
        {
            var menu = new StackLayout()
            {
                Padding = new Thickness(22.5, 15),
                Spacing = 15,
                BackgroundColor = Color.FromHex("EBEBEB"),
                VerticalOptions = LayoutOptions.End
            };
            foreach (var item in config.Options)
            {
                var button = new Button()
                {
                    Text = item.Text,
                    TextColor = AppColors.TextColor,
                    BackgroundColor = Color.White,
                    FontSize = 20,
                    HeightRequest = 46.5,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Command = new Command((obj) =>
                    {
                        item.Action();
                        MaskService.Hide();
                    }),
                };
                menu.Children.Add(button);
            }
            var cancelButton = new Button()
            {
                Text = "取消",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("4B4E50"),
                FontSize = 20,
                HeightRequest = 46.5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Command = new Command(async (obj) => {
                    // Moves the menu's top edge to the page height, so it ends just below the
                    // visible area. For example, on a 600-high page the menu moves to y 600 over
                    // 200 ms.
                    await clearChatRecordsContentView.LayoutTo(new Rectangle(0, this.Height, clearChatRecordsContentView.Width, clearChatRecordsContentView.Height), 200);
                    MaskService.Hide();
                })
            };
            menu.Children.Add(cancelButton);
            return menu;
        }

        IMMessageListViewModel viewModel;

        protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			viewModel = this.BindingContext as IMMessageListViewModel;
            viewModel.ClearData = () =>
            {
                chatListView.ClearData();
            };
            chatListView.SetBinding(ChatListView.IsGiftButtonVisibleProperty, "CanSendGift");
            // Removing the handler before adding it keeps one subscription when the same view
            // model is bound again.
            viewModel.PropertyChanged -= ViewModelPropertyChanged;
            viewModel.PropertyChanged += ViewModelPropertyChanged;
            viewModel.ClearChatRecordsDelegate = async (config) =>
            {
                // The menu is built only on the first call; later calls reuse it, and their config
                // argument is not read.
                if (clearChatRecordsContentView == null)
                {
                    clearChatRecordsContentView = CreateMenuView(config);
                    clearChatRecordsPopView.Content = clearChatRecordsContentView;
                    // A zero-duration layout parks the new menu below the page so that the first
                    // show also slides up.
                    await clearChatRecordsContentView.LayoutTo(new Rectangle(0, this.Height, clearChatRecordsContentView.Width, clearChatRecordsContentView.Height), 0);
                }
                MaskService.Show(clearChatRecordsPopView, ParentView);
                // Aligns the menu's bottom with the page's bottom. For example, a 600-high page
                // with a 200-high menu puts it at y 400, animated over 200 ms.
                await clearChatRecordsContentView.LayoutTo(new Rectangle(0, this.Height - clearChatRecordsContentView.Height, clearChatRecordsContentView.Width, clearChatRecordsContentView.Height), 200);
            };
        }

        void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            // Reads the current BindingContext rather than the viewModel field, and skips
            // everything when it is not an IMMessageListViewModel.
            var viewModel = this.BindingContext as IMMessageListViewModel;
            if (viewModel != null)
            {
                if (e.PropertyName == "UserList")
                {
                    if (viewModel.UserList != null && viewModel.UserList.Count > 0)
                    {
                        var imService = ObjectContainer.Resolve<IIMService>();
                        var contextService = ObjectContainer.Resolve<PostOp.Shared.Services.IContextService>();
                        // Loads stored messages for the current user's id (cast to int) and the
                        // list's SessionId, passing 0 and 20. It then broadcasts "RefreshSession"
                        // and re-renders the list.
                        chatListView.Messages = imService.GetMessages((int)contextService.CurrentUser.Id, chatListView.SessionId, 0, 20);
                        MessagingService.Send(IMMessage.Instance, "RefreshSession");
                        chatListView.LoadData();
                    }
                }
                else if (e.PropertyName == "NotifyMessage")
                {
                    chatListView.NotifyMessage = viewModel.NotifyMessage;
                }
                else if (e.PropertyName == "IsGiftSendedSuccess")
                {
                    // Acts only when a temporary message exists and the success flag is true.
                    if (viewModel.TmpMessageStorage != null && viewModel.IsGiftSendedSuccess)
                    {//后台成功接受成功信息
						if (string.IsNullOrEmpty( viewModel.TmpMessageStorage.PhotoUrl)) {
                            return;//成功了，没图片
						} else {
							var message = viewModel.TmpMessageStorage;
							// The popup receives the message's points negated. The field keeps
							// only the most recent popup.
							popupView = new IMGiftConfirmView (message.PhotoUrl, -message.Points);
							popupView.RightButton.Clicked += (sender1, e1) => {
								MaskService.Hide ();
							};
							// The left button also sets NeedNotShowGiftImage on the view model
							// before the popup closes.
							popupView.LeftButton.Clicked += (sender2, e2) => {
								MaskService.Hide ();

								viewModel.NeedNotShowGiftImage = true;
							};
							MaskService.Show (popupView, this.ParentView);
						}    
                    }
                }
            }
		}

        private void IMMessagePage_Appearing(object sender, System.EventArgs e)
        {
            // Replaces the list with a new one holding two fixed messages, then renders it.
            chatListView.Messages = new List<MessageStorage>();
            // 自己发的消息
            var message = new MessageStorage(new Message(MessageType.IMApplication) { Direction = MessageDirection.Out, Body = new MessageBody() { Message = "测试" } });
            // 客户发的消息
            var message2 = new MessageStorage(new Message(MessageType.IMApplication) { Direction = MessageDirection.In, Body = new MessageBody() { Message = "好的" } });
            chatListView.Messages.Add(message);
            chatListView.Messages.Add(message2);
            chatListView.LoadData();
        }

		private  void testIM_Clicked(object sender, System.EventArgs e)
		{
		}

        IMGiftConfirmView popupView;
    }
}
