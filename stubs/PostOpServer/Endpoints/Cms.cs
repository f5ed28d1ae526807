// Part of the PostOpServer stand-in: /services/v2/dr/cms/ and /services/pt/cms/ (ads, the
// patients' reading articles), the ads' pages and the agreement and privacy pages (/m/...), each a
// plain page with its title.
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
            app.MapGet("/services/v2/dr/cms/adv", (HttpContext ctx) => Http.Json(Ads(ctx, store, "doctor")));
            app.MapGet("/services/pt/cms/adv", (HttpContext ctx) => Http.Json(Ads(ctx, store, "patient")));
            app.MapGet("/ads/{page}", (string page) =>
            {
                var ad = store.Reference.Ads.Values.SelectMany(a => a).FirstOrDefault(a => a.LinkUrl == "ads/" + page);
                return ad == null ? Results.NotFound() : GuideEndpoints.Page(ad.Name, ad.Content, null);
            });
            foreach (var page in Pages)
                app.MapGet(page.Key, () => GuideEndpoints.Page(page.Value, null, null));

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

        static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
        {
            { "/m/doctorRegister.html", "医生注册协议" },
            { "/m/patientRegister.html", "患者注册协议" },
            { "/m/doctor/privacy.html", "医生隐私政策" },
            { "/m/patient/privacy.html", "患者隐私政策" }
        };

        /// <summary>The app's ads, their links at this server's address.</summary>
        static List<Advertisement> Ads(HttpContext ctx, Store store, string app)
        {
            List<Advertisement> ads;
            if (!store.Reference.Ads.TryGetValue(app, out ads))
                return new List<Advertisement>();
            return ads.Select(a => new Advertisement
            {
                Name = a.Name, Content = a.Content, PicUrl = a.PicUrl, Duration = a.Duration, CreatedTime = a.CreatedTime,
                LinkUrl = string.IsNullOrEmpty(a.LinkUrl) ? a.LinkUrl : Http.BaseAddress(ctx) + "/" + a.LinkUrl
            }).ToList();
        }
    }
}
