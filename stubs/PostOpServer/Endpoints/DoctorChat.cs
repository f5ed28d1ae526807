// Part of the PostOpServer stand-in: /services/dr/chat (DoctorChatService): the doctor's chat
// groups, kept with the patients' ones in TeamEndpoints (per team the doctors' work group and each
// patient's group with the doctors), with the doctor's message reminders, group names and messages.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class ChatGroupRecord
    {
        /// <summary>The name a doctor gave the group; unset, the group is named after its team.</summary>
        public string Name;
        /// <summary>The patient whose group with the team's doctors this is; 0: the doctors' work group.</summary>
        public long PatientId;
    }
}

namespace PostOpServer.Endpoints
{
    /// <summary>
    /// Maps the doctor's chat endpoints. Each handler resolves the caller through
    /// DoctorBaseEndpoints.Doctor, finds groups through TeamEndpoints (MyChats, ChatById, ChatOf)
    /// and changes group state while holding store.Sync. Muting is kept per doctor: Mute adds or
    /// removes the doctor's id in the group's Disturb collection, and the disturb list returns the
    /// ids of the groups that contain it. A rename sets both the shown GroupName and the record's
    /// Name. Sending appends a ChatLine already marked as read by its sender and returns the line's
    /// id. The userInfo answer derives the voip and sub-account names from the doctor's id and
    /// fills the password and token with two store.NextId values in hex.
    /// </summary>
    public static class DoctorChatEndpoints
    {
        const string C = "/services/dr/chat";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(C + "/check", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                var team = store.FindTeam(Http.QLong(ctx, "teamId"));
                var user = store.FindAccount(Http.QLong(ctx, "userId"));
                lock (store.Sync)
                    return Http.Json(team != null && user != null && TeamEndpoints.InTeam(store, user, team));
            });
            app.MapGet(C + "/checkWork", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var team = store.FindTeam(Http.QLong(ctx, "teamId"));
                lock (store.Sync)
                    return Http.Json(team != null && TeamEndpoints.InTeam(store, doctor, team));
            });
            Func<HttpContext, IResult> byTeam = ctx =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                return Http.Json(TeamEndpoints.Detail(store, TeamEndpoints.ChatOf(store, doctor, Http.QId(ctx, "teamId"), Http.QLong(ctx, "userId")), doctor));
            };
            app.MapGet(C + "/groupByTeamId", byTeam);
            app.MapGet(C + "/groupMemberByTeamId", byTeam);
            app.MapGet(C + "/groupMemberById", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                return Http.Json(TeamEndpoints.Detail(store, TeamEndpoints.ChatById(store, doctor, Http.Q(ctx, "chatGroupId")), doctor));
            });
            app.MapGet(C + "/group", (HttpContext ctx) =>
                Http.Json(TeamEndpoints.MyChats(store, DoctorBaseEndpoints.Doctor(ctx, store)).Select(g => g.Group).ToList()));
            app.MapGet(C + "/chatGroups", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var ids = (Http.Q(ctx, "groupIds") ?? string.Empty).Split(',').Select(s => s.Trim()).ToList();
                return Http.Json(TeamEndpoints.MyChats(store, doctor).Where(g => ids.Contains(g.Group.GroupId) || ids.Contains(g.Group.Id.ToString()))
                    .Select(g => TeamEndpoints.Info(store, g)).ToList());
            });
            app.MapGet(C + "/userInfo", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                return Http.Json(new JObject { { "userId", doctor.Id }, { "userName", doctor.Name }, { "userPhoto", doctor.Profile.Photo }, { "voipAccount", "voip" + doctor.Id }, { "subAccountSid", "sub" + doctor.Id },
                    { "voipPwd", store.NextId().ToString("x") }, { "subToken", store.NextId().ToString("x") } });
            });

            // Reminders: the doctor's own mute flag on each group; the list is the muted groups.
            app.MapGet(C + "/disturb/list", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                lock (store.Sync)
                    return Http.Json(TeamEndpoints.MyChats(store, doctor).Where(g => g.Disturb.Contains(doctor.Id)).Select(g => g.Group.GroupId).ToList());
            });
            app.MapPut(C + "/disturb/all", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var mute = Http.QInt(ctx, "disturb") != 0;
                lock (store.Sync)
                    foreach (var g in TeamEndpoints.MyChats(store, doctor))
                        Mute(g, doctor.Id, mute);
                return Http.Text("设置成功");
            });
            app.MapPut(C + "/disturb", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var g = TeamEndpoints.ChatById(store, doctor, Http.Q(ctx, "chatGroupId"));
                lock (store.Sync)
                    Mute(g, doctor.Id, Http.QInt(ctx, "disturb") != 0);
                return Http.Text("设置成功");
            });

            app.MapPut(C + "/groupName", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var g = TeamEndpoints.ChatById(store, doctor, Http.Q(ctx, "chatGroupId"));
                var name = Fup.Clean(Http.Q(ctx, "groupName"));
                if (name == null)
                    throw Http.Fail("请输入群名称");
                lock (store.Sync)
                    g.Group.GroupName = g.Name = name;
                return Http.Text("修改成功");
            });
            app.MapPut(C + "/send", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var g = TeamEndpoints.ChatById(store, doctor, Http.Q(ctx, "groupId"));
                var content = Http.Q(ctx, "content");
                if (string.IsNullOrWhiteSpace(content))
                    throw Http.Fail("消息内容为空");
                lock (store.Sync)
                {
                    var line = new ChatLine { Id = store.NextId(), UserId = doctor.Id, UserName = doctor.Name, Content = content, MessageType = Http.QInt(ctx, "messageType") };
                    line.ReadBy.Add(doctor.Id);
                    g.Messages.Add(line);
                    return Http.Text(line.Id.ToString());
                }
            });
            // The chat applications a doctor may use: those not routed to the patients' services
            // (the gifts are the patients').
            app.MapGet(C + "/imApplications", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                return Http.Json(store.Reference.IMApplications.Where(a => !(a.RouteName ?? string.Empty).StartsWith("/services/pt/")).ToList());
            });
            app.MapGet(C + "/team", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var g = TeamEndpoints.ChatById(store, doctor, Http.Q(ctx, "chatGroupId"));
                var team = store.FindTeam(g.Group.TeamId);
                return Http.Json(store.TeamFor(team, doctor.Id));
            });
        }

        static void Mute(ChatGroupRecord g, long doctorId, bool mute)
        {
            if (mute)
                g.Disturb.Add(doctorId);
            else
                g.Disturb.Remove(doctorId);
        }
    }
}
