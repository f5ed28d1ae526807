// Stands for the IM cloud service the apps' IM SDK reaches (the vendor's service, not to be had),
// run with the server replacement so that apps in other processes reach each other: the SDK
// stand-in (stubs/Ecsdk, ECRelay, when ECSDK_RELAY names this server) sends each message here and
// pulls what is held for its account. The product's server tells the IM service each chat group's
// members; here the group's members are read from the store (the team's joined doctors, and the
// patient whose group it is, by their IM accounts), so a message to a group id goes to each member
// but the sender.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class Store
    {
        /// <summary>
        /// The messages held for each IM account until it pulls them.
        /// </summary>
        public readonly Dictionary<string, List<JObject>> IMInbox = new Dictionary<string, List<JObject>>();
    }
}

namespace PostOpServer.Endpoints
{
    public static class IMRelayEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/im/send", async (HttpContext ctx) =>
            {
                var message = JObject.Parse(await Http.BodyText(ctx));
                var from = (string)message["Form"];
                var to = (string)message["To"];
                lock (store.Sync)
                {
                    var group = store.ChatGroups.FirstOrDefault(g => g.Group.GroupId == to);
                    var receivers = group == null ? new List<string> { to } : Members(store, group).Where(m => m != from).ToList();
                    foreach (var receiver in receivers)
                    {
                        var copy = (JObject)message.DeepClone();
                        copy["SessionId"] = group == null ? from : to;
                        List<JObject> held;
                        if (!store.IMInbox.TryGetValue(receiver, out held))
                            store.IMInbox[receiver] = held = new List<JObject>();
                        held.Add(copy);
                    }
                }
                return Http.Json(true);
            });

            app.MapGet("/im/pull", (HttpContext ctx) =>
            {
                List<JObject> held;
                lock (store.Sync)
                {
                    if (store.IMInbox.TryGetValue(Http.Q(ctx, "account") ?? string.Empty, out held))
                        store.IMInbox.Remove(Http.Q(ctx, "account"));
                }
                return Http.Json(held ?? new List<JObject>());
            });
        }

        /// <summary>
        /// The IM accounts of a chat group: its team's joined doctors, and the patient whose group
        /// it is while they are in the team (none in the doctors' work group).
        /// </summary>
        static IEnumerable<string> Members(Store store, ChatGroupRecord group)
        {
            var team = store.FindTeam(group.Group.TeamId);
            if (team == null)
                return Enumerable.Empty<string>();
            var doctors = team.Members.Where(m => m.Status == TeamDoctorStatus.Joined).Select(m => m.AccountId);
            var patients = TeamEndpoints.PatientsOf(store, team).Where(id => id == group.PatientId);
            return doctors.Concat(patients).Distinct().Select(id => "voip" + id);
        }
    }
}
