// Stands for the IM SDK's com.garteria.ecsdk.ECImageMessageBody (the vendor's SDK, not to be had):
// a file body that holds a picture, with its thumbnail and size.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECImageMessageBody : ECFileMessageBody
    {
        public ECImageMessageBody()
        {
        }

        public string ThumbnailFileUrl { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }
    }
}
