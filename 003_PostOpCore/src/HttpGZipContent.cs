/*
 * Wraps a gzip-compressed stream as HttpContent that decompresses while it is being written out.
 * The constructor wraps the source in a GZipStream, SerializeToStreamAsync copies the decompressed
 * bytes to the target, and TryComputeLength leaves the length unknown.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;
using Xamarin.Forms;

namespace PostOp.Core
{
    internal sealed class HttpGZipContent : HttpContent
    {
        private readonly GZipStream m_stream;

        public HttpGZipContent(Stream deflatedStream)
        {
            m_stream = new GZipStream(deflatedStream, CompressionMode.Decompress);

            // The decompressed length is not known in advance, so no content length is declared.
            Device.OnPlatform(WinPhone: () => { 
                
                    
                },

                Default: () => {
                    this.Headers.ContentLength = null;
                }
            );
        }

        protected override Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            // Decompression happens here as the copy reads. The GZipStream only reads forward, so
            // a second serialization would find nothing left to copy.
            return m_stream.CopyToAsync(stream);
        }

        protected override bool TryComputeLength(out long length)
        {
            // The decompressed length is not known in advance.
            length = 0;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // The GZipStream was created without leaveOpen, so disposing it also disposes the
            // stream passed to the constructor.
            m_stream.Dispose();
            base.Dispose(disposing);
        }
    }
}
