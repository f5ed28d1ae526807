/*
 * Shows a department name as vertical text on a randomly colored background; only a Department1
 * binding context resizes the cell and rotates its content 90 degrees.
 */
using Mirolor.XPlatforms.Devices;
using System;
using Xamarin.Forms;
using XLabs.Ioc;
using PostOp.Shared.Models;

namespace PostOp.Core.Views
{
    public class RotationLabelCell : ContentView
    {
        public RotationLabelCell()
        {
            var ran = new Random();
            this.BackgroundColor = new Color(ran.NextDouble(), ran.NextDouble(), ran.NextDouble());
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var dpt = (BindingContext as Department1);
            if (dpt != null)
            {
                var str = dpt.Name;
                var deviceExt = Resolver.Resolve<IDeviceExtend>();
                // The name's width, measured at size 15 with no width limit, plus 24 becomes the
                // cell height.
                this.HeightRequest = deviceExt.ComputerTextWidth(str, double.MaxValue, 15) + 24;
                // The content's width equals that height, so the rotated text runs along the
                // cell's full length.
                this.Content.WidthRequest = this.HeightRequest;
                this.Content.HeightRequest = 20;
                this.Content.Rotation = 90;
            }
        }
    }
}
