// Part of the PostOpServer stand-in: the image host. Uploaded files are served back at
// "/files/{name}" (the client puts its image host, POSTOP_SERVER, before the stored url).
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
        }
    }
}
