/*
 * Edits an e-card: limits the start date picker, keeps the avatar filled when the doctor's photo
 * changes, and builds a 2-by-7 grid of tappable cells from MenZData. Binding a
 * MyEcardEditViewModel subscribes vm_PropertyChanged, which builds the grid when MenZData is
 * raised and hooks the photo listener when Doctor is raised. Tapping a cell adds its number to or
 * removes it from MenZData and redraws that cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Mirolor.XForms.Views;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;

using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.Models;



namespace PostOp.Doctor.Views
{
	public partial class MyEcardEditPage : BaseView
	{
		public MyEcardEditPage()
		{
			EnableFirstLoadingAnimation = false;
			InitializeComponent();

			this.BindingContextChanged += PersonalStatisticPage_BindingContextChanged;
			
			this.StartDateXaml.MaximumDate = DateTime.Today;
            // Adding (1950 - current year) years keeps today's month and day but moves it to 1950,
            // so the picker spans from that day in 1950 to today.
            this.StartDateXaml.MinimumDate = DateTime.Today.AddYears(1950 - DateTime.Today.Year);


		}
		
		/// <summary>
		/// Ignores any binding context that is null or not a MyEcardEditViewModel.
		/// </summary>
		void PersonalStatisticPage_BindingContextChanged(object sender, EventArgs e)
		{
			if(this.BindingContext != null && this.BindingContext is MyEcardEditViewModel)
			{
				var vm = (MyEcardEditViewModel)this.BindingContext;
				
				vm.PropertyChanged += vm_PropertyChanged;
			}
		}
		
		/// <summary>
		/// Only a Photo change matters here; other doctor properties are ignored.
		/// </summary>
		void PersonalPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Photo")
            {
                this.avatar.Aspect = Aspect.AspectFill;
            }
        }

		void vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var vm = (MyEcardEditViewModel)this.BindingContext;

            // MenZData holds slot numbers 1 to 14, two rows by seven columns.
            if(e.PropertyName == "MenZData")
            {
                for(int i = 1; i<=2; i++)
                {
                    for(int j = 1; j <= 7; j++)
                    {
                        Label label = new Label(){ XAlign = TextAlignment.Center, YAlign = TextAlignment.Center, FontSize = 15, TextColor = Color.White, BackgroundColor = Color.FromHex("#f2f2f2") };

                        int result = 0;
                        // Row 1 gets odd numbers and row 2 even, so column 3 maps to 5 on row 1
                        // and 6 on row 2.
                        if (i == 1)
                        {
                            result = 2 * j - 1;
                        }
                        else
                        {
                            result = 2 * j;
                        }

                        if (vm.MenZData.Contains(result))
                        {
                            label.Text = "门诊";
                            label.BackgroundColor = Color.FromHex("#14b79a");
                        }
                        else
                        {
                            label.Text = string.Empty;
                            label.BackgroundColor = Color.FromHex("#f2f2f2");
                        }

                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        // A for loop has one i and one j shared by every iteration, so without
                        // these per-iteration copies every handler would see the final values
                        // after the loop.
                        int row = i;
                        int column = j;
                        tap.Tapped += (s, e1) =>
                        {
                            var _vm = this.BindingContext as MyEcardEditViewModel;

                            int _result = 0;
                            if (row == 1)
                            {
                                _result = 2 * column - 1;
                            }
                            else
                            {
                                _result = 2 * column;
                            }

                            // The toggle follows the label's current text rather than a MenZData
                            // lookup, so the text and the set change together on each tap.
                            if ((s as Label).Text.Contains("门诊"))
                            {
                                _vm.MenZData.Remove(_result);
                                (s as Label).Text = string.Empty;
                                (s as Label).BackgroundColor = Color.FromHex("#f2f2f2");
                            }
                            else
                            {
                                _vm.MenZData.Add(_result);
                                (s as Label).Text = "门诊";
                                (s as Label).BackgroundColor = Color.FromHex("#14b79a");
                            }
                        };

                        label.GestureRecognizers.Add(tap);
                        // The grid places the view at column j, row i.
                        this.MenZTime.Children.Add(label , j , i);
                    }
                }
            }
            else if(e.PropertyName == "Doctor")
            {
                //只提供对头像的监听
                vm.Doctor.PropertyChanged -= PersonalPage_PropertyChanged;
                // Because the handler is removed first, raising Doctor again for the same object
                // still leaves one subscription on it.
                vm.Doctor.PropertyChanged += PersonalPage_PropertyChanged;
            }
        }


	}
}
