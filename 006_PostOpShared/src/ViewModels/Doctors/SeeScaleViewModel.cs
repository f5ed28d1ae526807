/*
 * Shows one Scale. Init takes the Scale that was passed in and uses its name as the title. On the
 * view's first appearance, the full scale is fetched by id from the template service and replaces
 * it.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;

using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class SeeScaleViewModel : BaseViewModel
	{
		public SeeScaleViewModel ()
		{
		}

		ITemplateService templateServiceV2;
		public ITemplateService TemplateServiceV2 {
			get {
				// The resolved service is not stored in the field, so each read resolves it again.
				return templateServiceV2 ?? ObjectContainer.Resolve<ITemplateService> ();
			}
		}

		public override void Init<TArg> (TArg arg)
		{
			base.Init<TArg> (arg);
			if (arg is Scale) {
				Scale = arg as Scale;
				Title = Scale.Name;
			}
		}

		public override void OnViewAppearing ()
		{
			base.OnViewAppearing ();
			if (IsFirstAppear && Scale != null) {
				InitScale ();
				IsFirstAppear = false;
			}
		}

		async void InitScale ()
		{
			try {
				// Id is a string; a non-numeric value makes int.Parse throw, and the catch below
				// shows it as a toast.
				var scale = await this.TemplateServiceV2.GetScale (int.Parse (this.Scale.Id));
				// A null result keeps the scale that was passed to Init.
				if (scale == null) return;
				this.Scale = scale;
			} catch (System.Exception ex) {
				DialogService.Toast (ex.Message);
			}
		}

		Scale currentScale;
		public Scale Scale {
			get { return currentScale; }
			set {
				if (currentScale == value) {
					return;
				}
				currentScale = value;
				OnPropertyChanged (nameof (Scale));
			}
		}
	}
}
