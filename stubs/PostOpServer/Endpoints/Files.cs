// Part of the PostOpServer stand-in: the image host. Uploaded files are served back at
// "/files/{name}" (the client puts its image host, POSTOP_SERVER, before the stored url), and a
// QR code of "code" as a PNG at "/qrcode?code=...&width=..&height=.." (made with ZXing.Net).
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;

namespace PostOpServer.Endpoints
{
    public static class FilesEndpoints
    {
        static readonly FileExtensionContentTypeProvider types = new FileExtensionContentTypeProvider();

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/files/{name}", (string name) =>
            {
                StoredFile file;
                lock (store.Sync)
                    store.Files.TryGetValue(name, out file);
                if (file == null)
                    return Results.NotFound();
                string type;
                if (!types.TryGetContentType(name, out type))
                    type = "application/octet-stream";
                return Results.Bytes(file.Bytes, type);
            });
            app.MapGet("/qrcode", (string code, int width, int height) =>
            {
                var matrix = new ZXing.QrCode.QRCodeWriter().encode(code, ZXing.BarcodeFormat.QR_CODE, width, height);
                var png = BigGustave.PngBuilder.Create(matrix.Width, matrix.Height, false);
                for (var x = 0; x < matrix.Width; x++)
                    for (var y = 0; y < matrix.Height; y++)
                        if (!matrix[x, y])
                            png.SetPixel(255, 255, 255, x, y);
                return Results.Bytes(png.Save(), "image/png");
            });
        }
    }
}
