// Part of the PostOpServer stand-in: /services/v2/dr/cms/ and /services/pt/cms/ (ads, the
// patients' reading articles).
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class CmsEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/services/v2/dr/cms/adv", () => Http.Json(Ads(store, "doctor")));
            app.MapGet("/services/pt/cms/adv", () => Http.Json(Ads(store, "patient")));

            // Articles of a category (all when empty), optionally only recommended ones or those
            // whose title or text holds the key.
            app.MapGet("/services/pt/cms/guides", (HttpContext ctx) =>
            {
                var category = Http.Q(ctx, "categoryCode");
                var key = (Http.Q(ctx, "key") ?? string.Empty).Trim();
                var recommendedOnly = Http.QBool(ctx, "isRecommend");
                var list = store.Reference.Articles
                    .Where(a => string.IsNullOrEmpty(category) || a.CategoryCode == category)
                    .Where(a => !recommendedOnly || a.IsRecommend)
                    .Where(a => key.Length == 0 || (a.Title ?? string.Empty).Contains(key) || (a.Content ?? string.Empty).Contains(key))
                    .Select(a => new Guide { Id = a.Id, Title = a.Title, SubTitle = a.SubTitle, PictureUrl = a.PictureUrl, Url = Http.BaseAddress(ctx) + "/" + a.Url });
                return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });
        }

        static List<Advertisement> Ads(Store store, string app)
        {
            List<Advertisement> ads;
            return store.Reference.Ads.TryGetValue(app, out ads) ? ads : new List<Advertisement>();
        }
    }
}
