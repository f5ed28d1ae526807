// Stands for the IM SDK's com.garteria.ecsdk.ECFileMessageBody (the vendor's SDK, not to be had):
// the body of a message that carries a file: its local path, its address on the IM service, name,
// extension, length and whether it has been downloaded here.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECFileMessageBody : ECMessageBody
    {
        public ECFileMessageBody()
        {
        }

        public bool Downloaded { get; set; }

        public string FileExt { get; set; }

        public string FileName { get; set; }

        public long Length { get; set; }

        public string LocalUrl { get; set; }

        public string RemoteUrl { get; set; }
    }
}
