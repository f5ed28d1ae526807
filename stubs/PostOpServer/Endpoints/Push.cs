// Stands for the JPush push service the product's server pushes through (the vendor's service, not
// to be had), run with the server replacement: an event whose notice type the apps listen for is
// pushed as {c, mt, u} to the alias of the account concerned (its id, which the apps set at
// sign-in), held until the JPush stand-in (stubs/JPush) pulls its alias's pushes.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class Store
    {
        /// <summary>
        /// The pushes held for each alias until it pulls them.
        /// </summary>
        public readonly Dictionary<string, List<Dictionary<string, string>>> PushInbox = new Dictionary<string, List<Dictionary<string, string>>>();

        /// <summary>
        /// Pushes a notice of the type to the account: c its category, mt its type's number, u the
        /// time.
        /// </summary>
        public void Push(long accountId, NoticeType type)
        {
            lock (Sync)
            {
                List<Dictionary<string, string>> held;
                if (!PushInbox.TryGetValue(accountId.ToString(), out held))
                    PushInbox[accountId.ToString()] = held = new List<Dictionary<string, string>>();
                held.Add(new Dictionary<string, string> { { "c", type.ToString() }, { "mt", ((int)type).ToString() }, { "u", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
            }
        }
    }
}

namespace PostOpServer.Endpoints
{
    public static class PushEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/push/pull", (HttpContext ctx) =>
            {
                List<Dictionary<string, string>> held;
                lock (store.Sync)
                {
                    if (store.PushInbox.TryGetValue(Http.Q(ctx, "alias") ?? string.Empty, out held))
                        store.PushInbox.Remove(Http.Q(ctx, "alias"));
                }
                return Http.Json(held ?? new List<Dictionary<string, string>>());
            });
        }
    }
}
