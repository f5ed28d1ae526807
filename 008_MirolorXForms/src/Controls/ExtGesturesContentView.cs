/*
 * Content view with a pinch event: Pinching passes the sender and arguments it is given to any
 * OnPinching subscribers. PinchEventArgs holds the pinch center and scale.
 */
using System;

using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class ExtGesturesContentView : ContentView
    {
        public ExtGesturesContentView()
        {

        }

        public event EventHandler<PinchEventArgs> OnPinching;

        public void Pinching(object sender, PinchEventArgs e)
        {
            // Without subscribers, the call does nothing.
            if (OnPinching != null)
            {
                OnPinching(sender, e);
            }
        }
    }

    public class PinchEventArgs
    {
        public PinchEventArgs()
        {
        }

        public Point Center { get; set; }

        public double Scale { get; set; }
    }
}
