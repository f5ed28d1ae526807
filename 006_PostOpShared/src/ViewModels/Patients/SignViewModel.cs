/*
 * Backs a sign-in page that shows three counts passed in at navigation and offers two actions. The
 * first calls the share service's screen share. The second opens an HTML page whose address
 * carries the user's token. ScoreCommand reads the token through DBService, which falls back to
 * resolving from the container. It then passes the address through UrlEncode so the token stays a
 * single query value.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.ViewModels.Patients
{
	public class SignViewModel : BaseViewModel
	{
		private IDBService dbService;
		int row;
		int numOfDxw;
		int reassuredTotal;

		protected virtual IDBService DBService
		{
			get
			{
				if (dbService != null)
				{
					return dbService;
				}
				return ObjectContainer.Resolve<IDBService>();
			}
			set
			{
				if (dbService == value)
				{
					return;
				}
				dbService = value;
				OnPropertyChanged("ScoreCommand");
				OnPropertyChanged("DBService");
			}
		}
		public int Row
		{
			get { return row; }
			set
			{
				if (row == value)
				{
					return;
				}
				row = value;
				OnPropertyChanged("Row");
			}
		}

		public int NumOfDxw
		{
			get { return numOfDxw; }
			set
			{
				if (numOfDxw == value)
				{
					return;
				}
				numOfDxw = value;
				OnPropertyChanged("NumOfDxw");
			}
		}

		public int ReassuredTotal
		{
			get { return reassuredTotal; }
			set
			{
				if (reassuredTotal == value)
				{
					return;
				}
				reassuredTotal = value;
				OnPropertyChanged("ReassuredTotal");
			}
		}

		public SignViewModel()
		{
			Title = "签到";
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
		}

		/// <summary>
		/// Each argument is applied only when it is a boxed int, and any other type leaves that
		/// property at its previous value. arg1 sets ReassuredTotal, arg2 sets Row and arg3 sets
		/// NumOfDxw.
		/// </summary>
		public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
		{
			base.Init(arg1, arg2, arg3);
			if (arg1 is int)
			{
				ReassuredTotal = Convert.ToInt32(arg1);
			}
			if (arg2 is int)
			{
				Row = Convert.ToInt32(arg2);
			}
			if (arg3 is int)
			{
				NumOfDxw = Convert.ToInt32(arg3);
			}

		}
		/// <summary>
		/// Escapes +, #, &amp; and = only after the first =, keeping the part up to and including
		/// it intact. A string with no = is returned unchanged. Example: "...?token=a+b=" becomes
		/// "...?token=a%2Bb%3D". No replacement introduces a character that a later one would
		/// change, so their order does not affect the result.
		/// </summary>
		private string UrlEncode(string url)
		{
			var idx = url.IndexOf("=");
			if (idx <= -1)
			{
				return url;
			}
			var front = url.Substring(0, idx + 1);
			var back = url.Substring(idx + 1);
			back = back.Replace("+", "%2B");
			back = back.Replace("#", "%23");
			back = back.Replace("&", "%26");
			back = back.Replace("=", "%3D");
			return front + back;
		}

		ICommand shareCommand;
		public ICommand ShareCommand
		{
			get
			{
				if (shareCommand == null)
				{
					shareCommand = new Command(async id =>
					{
						try
						{
							var share = ObjectContainer.Resolve<IShareService>();
							// Called with empty arguments and a callback that ignores the outcome.
							// Only exceptions thrown while resolving the service or starting the
							// share reach the catch.
							share.ShareSrceen(string.Empty, string.Empty, success =>
							{

							});
						}
						catch (Exception ex)
						{
							DialogService.ShowError(ex.Message);
						}
					});
				}
				return shareCommand;
			}
		}

		ICommand scoreCommand;
		public ICommand ScoreCommand
		{
			get
			{
				if (scoreCommand == null)
				{
					scoreCommand = new Command(() =>
					{
						string token = string.Empty;
						// Without a DBService the token stays empty, and the page is still opened
						// with an empty token value.
						if (DBService != null)
						{
							token = DBService.GetUserToken().Token.ToString();
						}
						NavigationService.PushAsync<HtmlViewModel, string, string>("定心丸", UrlEncode("m/patient/reassure.do?token=" + token), true);
					});
				}
				return scoreCommand;
			}
		}
	}
}
