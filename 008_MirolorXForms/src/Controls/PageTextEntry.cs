/*
 * A TextEntry that adds a TapGestureRecognizer in its constructor, sending each tap on the entry
 * to tapGesture_Tapped.
 */
using System;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class PageTextEntry : TextEntry
    {
        public PageTextEntry()
        {
            var gesture = new TapGestureRecognizer();
            gesture.Tapped += tapGesture_Tapped;
            this.GestureRecognizers.Add(gesture);
            
        }

        void tapGesture_Tapped(object sender, EventArgs e)
        {
            
        }
    }
}
