using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;
using Xamarin.Forms;

namespace PostOp.Core
{
    /// <summary>
    /// Wraps a gzip stream and writes the decompressed bytes when serialized. This object owns the
    /// GZipStream, and disposing it also disposes the stream passed in.
    /// </summary>
    internal sealed class HttpGZipContent : HttpContent
    {
        private readonly GZipStream m_stream;

        public HttpGZipContent(Stream deflatedStream)
        {
            m_stream = new GZipStream(deflatedStream, CompressionMode.Decompress);

            // Except on Windows Phone, the base stream must support Length, or this constructor
            // throws.
            Device.OnPlatform(WinPhone: () => { 
                
                    
                },

                Default: () => {
                    this.Headers.ContentLength = m_stream.BaseStream.Length;
                }
            );
        }

        protected override Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            // The decompressed data can be read only once.
            return m_stream.CopyToAsync(stream);
        }

        protected override bool TryComputeLength(out long length)
        {
            // Reports the length of the stream given to the constructor.
            length = m_stream.BaseStream.Length;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            m_stream.Dispose();
            base.Dispose(disposing);
        }
    }
}
