// Part of the PostOpServer stand-in: /services/pt/chat/gift, a patient's gift to a team's chat
// (the route of the gift IM applications); answers the points left.
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Mirolor.XCore.IM.Models;

namespace PostOpServer.Endpoints
{
    public static class ChatGiftEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/services/pt/chat/gift", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                var teamId = Http.QId(ctx, "teamId");
                var gift = store.Reference.IMApplications.FirstOrDefault(a => a.Id == Http.QInt(ctx, "imApplicationId"));
                if (gift == null)
                    throw Http.Fail("礼物不存在");
                var chat = TeamEndpoints.ChatOf(store, patient, teamId);
                lock (store.Sync)
                {
                    var left = store.PointsLeft(patient.Id);
                    if (left < gift.Points)
                        throw Http.Fail("定心丸不足");
                    store.Gifts.Add(new GiftRecord { PatientId = patient.Id, TeamId = teamId, ApplicationId = gift.Id, Points = gift.Points });
                    var line = new ChatLine { Id = store.NextId(), UserId = patient.Id, UserName = patient.Name, Content = "[礼物]" + gift.Name, MessageType = (int)MessageType.Gift };
                    line.ReadBy.Add(patient.Id);
                    chat.Messages.Add(line);
                    return Http.Json(left - gift.Points);
                }
            });
        }
    }
}
