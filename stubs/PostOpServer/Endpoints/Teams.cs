// Part of the PostOpServer stand-in: /services/dr/team (DoctorTeamService: teams, their doctors
// and groups, patient invitations and applications, pennants), /services/pt/team
// (PatientTeamService: finding doctors, applying, invitations, pennants) and /services/pt/chat
// (PatientChatService: the patient's chat group with the team's doctors).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class TeamEndpoints
    {
        const string D = "/services/dr/team";
        const string P = "/services/pt/team/";
        const string C = "/services/pt/chat";

        public static void Map(WebApplication app, Store store)
        {
            Func<HttpContext, Account> doctorOf = ctx => DoctorBaseEndpoints.Doctor(ctx, store);
            Func<HttpContext, Account> patientOf = ctx => PatientBaseEndpoints.Patient(ctx, store);

            // ---- teams -------------------------------------------------------------------------

            app.MapPost(D + "/add", (HttpContext ctx) =>
            {
                var record = UserManagementEndpoints.CreateTeam(store, doctorOf(ctx), new Team { Name = Http.Q(ctx, "teamName") });
                return Http.Text(record.Team.Id.ToString());
            });
            app.MapGet(D + "/teams", (HttpContext ctx) => Http.Json(MyTeams(store, doctorOf(ctx))));
            app.MapGet(D + "/group/list", (HttpContext ctx) => Http.Json(MyTeams(store, doctorOf(ctx))));
            app.MapGet(D + "/list/joined", (HttpContext ctx) => Http.Json(MyTeams(store, doctorOf(ctx))));
            app.MapGet(D + "/list", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(store.Teams.Where(t => t.Members.Any(m => m.AccountId == doctor.Id && m.Status != TeamDoctorStatus.Removed && m.Status != TeamDoctorStatus.Quit))
                        .Select(t => store.TeamFor(t, doctor.Id)).ToList());
            });
            // The teams the doctor joined (GetJoinTeamsAsync), which a new case may be put in.
            app.MapGet(D + "/list/join", (HttpContext ctx) => Http.Json(MyTeams(store, doctorOf(ctx))));
            app.MapGet(D + "/list/notMine", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(store.Teams.Where(t => !t.Members.Any(m => m.AccountId == doctor.Id && m.Status == TeamDoctorStatus.Joined))
                        .Select(t => store.TeamFor(t, doctor.Id)).ToList());
            });
            app.MapPut(D + "/update", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var name = Fup.Clean(Http.Q(ctx, "teamName"));
                if (name == null)
                    throw Http.Fail("请输入团队名称");
                lock (store.Sync)
                    record.Team.Name = name;
                return Http.Json(store.TeamFor(record, doctor.Id));
            });
            app.MapGet(D + "/statistics", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var teamId = Http.QLong(ctx, "teamId");
                // The patients' applications to the team (all of the doctor's teams for team 0).
                List<CaseRecord> applying;
                lock (store.Sync)
                    applying = store.CasesOf(doctor.Id).Where(c => c.Case.Status == TeamPatientStatus.Applying && (teamId <= 0 || c.Case.TeamId == teamId)).ToList();
                return Http.Json(new Dictionary<string, long>
                {
                    { "all", applying.Count },
                    { "toDay", applying.Count(c => c.Created.Date == DateTime.Today) }
                });
            });

            // ---- doctors of a team -------------------------------------------------------------

            app.MapGet(D + "/doctors", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                lock (store.Sync)
                    return Http.Json(record.Members.Where(m => m.Status != TeamDoctorStatus.Removed && m.Status != TeamDoctorStatus.Quit).Select(m => new TeamDoctor
                    {
                        Doctor = store.FindAccount(m.AccountId).Doctor,
                        Status = m.Status,
                        Role = m.Status == TeamDoctorStatus.Joined ? m.Role : "未加入",
                        IsAdmin = m.IsAdmin
                    }).ToList());
            });
            app.MapGet(D + "/doctor/all", (HttpContext ctx) =>
            {
                doctorOf(ctx);
                return Http.Json(Fup.Page(ctx, Doctors(store, Http.QLong(ctx, "teamId"), Http.Q(ctx, "key"))));
            });
            app.MapGet(D + "/doctor/search", (HttpContext ctx) =>
            {
                doctorOf(ctx);
                return Http.Json(Doctors(store, Http.QLong(ctx, "teamId"), Http.Q(ctx, "key")));
            });
            app.MapPost(D + "/inviteDoctor", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var invited = store.FindAccount(UserType.Doctor, (Http.Q(ctx, "mobile") ?? string.Empty).Trim());
                if (invited == null)
                {
                    Http.Log("SMS to " + Http.Q(ctx, "mobile") + ": " + doctor.Name + " invites " + Http.Q(ctx, "userName") + " to register and join team " + record.Team.Name);
                    throw Http.Fail("该医生尚未注册，已发送邀请短信");
                }
                InviteDoctor(store, doctor, record, invited.Id);
                return Http.Json(store.TeamFor(record, doctor.Id));
            });
            app.MapPost(D + "/inviteDoctor/byId", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                InviteDoctor(store, doctor, record, Http.QId(ctx, "userId"));
                return Http.Json(store.TeamFor(record, doctor.Id));
            });
            app.MapPost(D + "/reInviteDoctor", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                InviteDoctor(store, doctor, Managed(store, doctor, Http.QId(ctx, "teamId")), Http.QId(ctx, "userId"));
                return Http.Text("邀请已发送");
            });
            app.MapDelete(D + "/removeDoctor", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    if (userId == record.LeaderId)
                        throw Http.Fail("不能移除团队负责人");
                    var m = record.Members.FirstOrDefault(x => x.AccountId == userId && x.Status != TeamDoctorStatus.Removed);
                    if (m == null)
                        throw Http.Fail("该医生不在团队中");
                    m.Status = TeamDoctorStatus.Removed;
                }
                return Http.Text("已移除");
            });
            app.MapPost(D + "/leader", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    if (record.LeaderId != doctor.Id)
                        throw Http.Fail("只有团队负责人可以转让");
                    var m = record.Members.FirstOrDefault(x => x.AccountId == userId && x.Status == TeamDoctorStatus.Joined);
                    if (m == null)
                        throw Http.Fail("该医生不在团队中");
                    record.Members.First(x => x.AccountId == doctor.Id).Role = "组员";
                    m.Role = "组长";
                    m.IsAdmin = true;
                    record.LeaderId = userId;
                }
                return Http.Text("已设为负责人");
            });
            // A doctor asks to join a team; its leader confirms or refuses.
            app.MapPost(D + "/apply", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = store.FindTeam(Http.QId(ctx, "teamId"));
                if (record == null)
                    throw Http.Fail("团队不存在");
                lock (store.Sync)
                {
                    var m = record.Members.FirstOrDefault(x => x.AccountId == doctor.Id);
                    if (m != null && m.Status == TeamDoctorStatus.Joined)
                        throw Http.Fail("您已在该团队中");
                    if (m == null)
                        record.Members.Add(m = new TeamMember { AccountId = doctor.Id, Role = "组员" });
                    m.Status = TeamDoctorStatus.JoinApplication;
                    store.AddNotice(record.LeaderId, "入队申请", doctor.Name + "申请加入" + record.Team.Name, doctor.Name);
                }
                return Http.Text("申请已发送");
            });
            Action<string, bool> answerApplication = (path, accept) => app.MapPost(D + path, (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    var m = record.Members.FirstOrDefault(x => x.AccountId == userId && x.Status == TeamDoctorStatus.JoinApplication);
                    if (m == null)
                        throw Http.Fail("没有该医生的申请");
                    m.Status = accept ? TeamDoctorStatus.Joined : TeamDoctorStatus.Rejected;
                    var applicant = store.FindAccount(userId);
                    if (accept)
                        applicant.Profile.NotJoinTeam = false;
                    store.AddNotice(userId, "入队申请", record.Team.Name + (accept ? "已同意" : "已拒绝") + "您的申请", doctor.Name);
                }
                return Http.Text(accept ? "已同意" : "已拒绝");
            });
            answerApplication("/doctor/confirm", true);
            answerApplication("/doctor/refuse", false);
            app.MapPost(D + "/invite/confirm", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = store.FindTeam(Http.QId(ctx, "teamId"));
                if (record == null)
                    throw Http.Fail("团队不存在");
                var join = Http.QBool(ctx, "join");
                lock (store.Sync)
                {
                    var m = record.Members.FirstOrDefault(x => x.AccountId == doctor.Id && x.Status == TeamDoctorStatus.Invited);
                    if (m == null)
                        throw Http.Fail("没有该团队的邀请");
                    m.Status = join ? TeamDoctorStatus.Joined : TeamDoctorStatus.Rejected;
                    if (join)
                        doctor.Profile.NotJoinTeam = false;
                    store.AddNotice(record.LeaderId, "团队邀请", doctor.Name + (join ? "已加入" : "拒绝加入") + record.Team.Name, doctor.Name);
                }
                return Http.Text(join ? "已加入团队" : "已拒绝");
            });
            app.MapPost(D + "/giveup", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                lock (store.Sync)
                {
                    if (record.LeaderId == doctor.Id && record.Members.Count(m => m.Status == TeamDoctorStatus.Joined) > 1)
                        throw Http.Fail("请先转让团队负责人");
                    record.Members.First(m => m.AccountId == doctor.Id).Status = TeamDoctorStatus.Quit;
                    doctor.Profile.NotJoinTeam = !store.Teams.Any(t => t.Members.Any(m => m.AccountId == doctor.Id && m.Status == TeamDoctorStatus.Joined));
                }
                return Http.Text("已退出团队");
            });

            // ---- groups ------------------------------------------------------------------------

            app.MapPost(D + "/group", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                var name = Fup.Clean(Http.Q(ctx, "groupName"));
                if (name == null)
                    throw Http.Fail("请输入分组名称");
                lock (store.Sync)
                {
                    var groups = record.Team.Groups ?? (record.Team.Groups = new List<TeamGroup>());
                    if (groups.Any(g => g.Name == name))
                        throw Http.Fail("分组已存在");
                    var group = new TeamGroup { Id = store.NextId(), TeamId = record.Team.Id, Name = name };
                    groups.Add(group);
                    return Http.Json(group);
                }
            });
            app.MapPut(D + "/group", (HttpContext ctx) =>
            {
                var name = Fup.Clean(Http.Q(ctx, "groupName"));
                if (name == null)
                    throw Http.Fail("请输入分组名称");
                var found = Group(store, doctorOf(ctx), Http.QId(ctx, "teamGroupId"));
                lock (store.Sync)
                    found.Item2.Name = name;
                return Http.Text("修改成功");
            });
            app.MapDelete(D + "/group", (HttpContext ctx) =>
            {
                var found = Group(store, doctorOf(ctx), Http.QId(ctx, "teamGroupId"));
                lock (store.Sync)
                {
                    found.Item1.Team.Groups.Remove(found.Item2);
                    foreach (var c in store.Cases.Where(c => c.Case.TeamGroups != null))
                        c.Case.TeamGroups.RemoveAll(g => g.Id == found.Item2.Id);
                }
                return Http.Text("删除成功");
            });
            app.MapDelete(D + "/groups", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                {
                    var teams = store.Teams.Where(t => t.LeaderId == doctor.Id).ToList();
                    var ids = teams.SelectMany(t => t.Team.Groups ?? new List<TeamGroup>()).Select(g => g.Id).ToList();
                    foreach (var t in teams)
                        t.Team.Groups = new List<TeamGroup>();
                    foreach (var c in store.Cases.Where(c => c.Case.TeamGroups != null))
                        c.Case.TeamGroups.RemoveAll(g => ids.Contains(g.Id));
                    return Http.Text("已删除" + ids.Count + "个分组");
                }
            });
            app.MapPost(D + "/group/sort", (HttpContext ctx) =>
            {
                var found = Group(store, doctorOf(ctx), Http.QId(ctx, "teamGroupId"));
                var before = Http.QLong(ctx, "beforeId");
                lock (store.Sync)
                {
                    var groups = found.Item1.Team.Groups;
                    groups.Remove(found.Item2);
                    var at = groups.FindIndex(g => g.Id == before);
                    groups.Insert(at < 0 ? groups.Count : at, found.Item2);
                }
                return Http.Text("排序成功");
            });
            app.MapPost(D + "/group/sync", (HttpContext ctx) =>
            {
                var record = Fup.MemberTeam(store, doctorOf(ctx), Http.QId(ctx, "teamId"));
                var order = Fup.Ids(Http.Q(ctx, "teamGroupId"));
                lock (store.Sync)
                    record.Team.Groups = (record.Team.Groups ?? new List<TeamGroup>()).OrderBy(g => order.Contains(g.Id) ? order.IndexOf(g.Id) : int.MaxValue).ToList();
                return Http.Text("排序成功");
            });
            // The team's groups are given again the counts of their cases.
            app.MapPut(D + "/group/sync", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                CountGroups(store, doctor, record);
                return Http.Text("同步成功");
            });
            app.MapGet(D + "/group/statistic", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                return Http.Json(CountGroups(store, doctor, record));
            });

            // ---- patients of the teams -----------------------------------------------------------

            app.MapPost(D + "/patient/invite", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var mobile = Fup.Clean(Http.Q(ctx, "mobile"));
                if (mobile == null || mobile.Length != 11 || !mobile.All(char.IsDigit))
                    throw Http.Fail("请输入正确的手机号");
                lock (store.Sync)
                {
                    if (record.Case.Status == TeamPatientStatus.Joined)
                        throw Http.Fail("该患者已在团队中");
                    record.Case.PatientMobile = mobile;
                    AddAttachments(store, record, Http.Q(ctx, "attachmentIds"));
                }
                DoctorFollowupEndpoints.Invite(store, doctor, record, Http.Q(ctx, "comment"));
                return Http.Json(Fup.TeamPatientOf(store, record));
            });
            app.MapPost(D + "/patient/reInvite", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var mobile = Fup.Clean(Http.Q(ctx, "mobile")) ?? record.Case.PatientMobile;
                if (string.IsNullOrEmpty(mobile))
                    throw Http.Fail("请输入正确的手机号");
                lock (store.Sync)
                {
                    if (record.Case.Status != TeamPatientStatus.Invited && record.Case.Status != TeamPatientStatus.Rejected)
                        throw Http.Fail("该患者未被邀请");
                    record.Case.PatientMobile = mobile;
                    AddAttachments(store, record, Http.Q(ctx, "attachmentIds"));
                }
                DoctorFollowupEndpoints.Invite(store, doctor, record, Http.Q(ctx, "comment"));
                return Http.Json(Fup.TeamPatientOf(store, record));
            });
            app.MapGet(D + "/patient/list/new", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.CasesOf(doctor.Id).Where(c => c.Case.Status == TeamPatientStatus.Applying)
                        .OrderByDescending(c => c.Created).Select(c => Fup.TeamPatientOf(store, c)).ToList()));
            });
            app.MapGet(D + "/patient/list/apply", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var teamId = Http.QLong(ctx, "teamId");
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.CasesOf(doctor.Id).Where(c => c.Case.Status == TeamPatientStatus.Applying && (teamId <= 0 || c.Case.TeamId == teamId))
                        .OrderByDescending(c => c.Created).Select(c => Fup.View(store, c, doctor.Id)).ToList()));
            });
            app.MapGet(D + "/patient/apply", (HttpContext ctx) => Http.Json(Fup.TeamPatientOf(store, Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "teamPatientId")))));
            app.MapGet(D + "/team/patient", (HttpContext ctx) => Http.Json(Fup.TeamPatientOf(store, Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "teamPatientId")))));
            app.MapPost(D + "/patient/confirm", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var accept = Http.QBool(ctx, "accept");
                Answer(store, doctor, Fup.DoctorCase(store, doctor, Http.QId(ctx, "teamPatientId")), accept, Http.Q(ctx, "comment"));
                return Http.Text(accept ? "已接收" : "已拒绝");
            });
            app.MapPost(D + "/patient/reject", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                Answer(store, doctor, Fup.DoctorCase(store, doctor, Http.QId(ctx, "teamPatientId")), false, Http.Q(ctx, "comment"));
                return Http.Text("已拒绝");
            });
            app.MapDelete(D + "/patient/remove", (HttpContext ctx) =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "teamPatientId"));
                lock (store.Sync)
                {
                    record.Case.Status = TeamPatientStatus.Removed;
                    store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                }
                return Http.Json(true);
            });
            app.MapPut(D + "/case/attendance", (HttpContext ctx) =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                var status = Http.QInt(ctx, "attendanceStatus", -1);
                if (!Enum.IsDefined(typeof(AttendanceStatus), status))
                    throw Http.Fail("就诊状态错误");
                lock (store.Sync)
                    record.Case.AttendanceStatus = (AttendanceStatus)status;
                return Http.Text("修改成功");
            });
            app.MapGet(D + "/pennants", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Pennants.Where(p => p.doctorId == doctor.Id).OrderByDescending(p => p.Created).ToList()));
            });

            // ---- the patient's side -------------------------------------------------------------

            app.MapGet(P + "doctors/interest", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Doctors.OrderByDescending(d => Related(store, patient, d.Id)).ThenByDescending(d => store.Pennants.Count(p => p.doctorId == d.Id))
                        .Select(d => Good(store, patient, d)).ToList()));
            });
            app.MapGet(P + "doctors/search", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var key = Fup.Clean(Http.Q(ctx, "key")) ?? string.Empty;
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Doctors.Where(d => (d.Name ?? "").Contains(key) || (d.Doctor.HospitalName ?? "").Contains(key) || (d.Doctor.DepartmentName ?? "").Contains(key) || (d.Doctor.Genius ?? "").Contains(key))
                        .Select(d => Good(store, patient, d)).ToList()));
            });
            app.MapGet(P + "doctor/info", (HttpContext ctx) => Http.Json(Good(store, patientOf(ctx), DoctorAccount(store, Http.QId(ctx, "doctorId")))));
            app.MapGet(P + "doctor/card", (HttpContext ctx) =>
            {
                patientOf(ctx);
                var d = DoctorAccount(store, Http.QId(ctx, "doctorId")).Doctor;
                return Http.Json(new DoctorCard { UserName = d.Name, UserPhoto = d.Photo, TitleName = d.TitleName, HospitalName = d.HospitalName, DepartmentName = d.DepartmentName, StartDate = d.StartDate, CardUrl = "/services/dr/base/card/byDoctor?doctorId=" + d.Id });
            });
            app.MapGet(P + "doctor/score", (HttpContext ctx) =>
            {
                patientOf(ctx);
                return Http.Json(DoctorFollowupEndpoints.Score(store, DoctorAccount(store, Http.QId(ctx, "doctorId")).Id));
            });
            app.MapGet(P + "doctor/pennants", (HttpContext ctx) =>
            {
                patientOf(ctx);
                var doctorId = DoctorAccount(store, Http.QId(ctx, "doctorId")).Id;
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Pennants.Where(p => p.doctorId == doctorId).OrderByDescending(p => p.Created).ToList()));
            });
            app.MapPost(P + "pennants", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var doctor = DoctorAccount(store, Http.QId(ctx, "doctorId"));
                var message = Fup.Clean(Http.Q(ctx, "message"));
                if (message == null)
                    throw Http.Fail("请输入锦旗内容");
                lock (store.Sync)
                {
                    store.Pennants.Add(new DoctorFlag
                    {
                        Id = store.NextId(),
                        PatientId = patient.Id,
                        doctorId = doctor.Id,
                        PatientName = patient.Name,
                        PatientPhoto = patient.Profile.Photo,
                        Message = message,
                        Created = DateTime.Now,
                        FlagNumber = store.Pennants.Count(p => p.doctorId == doctor.Id) + 1
                    });
                    store.AddNotice(doctor.Id, "锦旗", patient.Name + "送给您一面锦旗: " + message, patient.Name);
                }
                return Http.Text("锦旗已送出");
            });
            app.MapGet(P + "invites", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(store.Cases.Where(c => c.Case.Status == TeamPatientStatus.Invited && (c.Case.PatientId == patient.Id || c.Case.PatientMobile == patient.Mobile))
                        .Select(c => ApplyTeamOf(store, store.FindTeam(c.Case.TeamId))).Where(t => t != null).ToList());
            });
            // status: 2 (TeamPatientStatus.Joined) or 1 accepts, anything else refuses.
            app.MapPost(P + "confirm", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var code = Http.QLong(ctx, "teamCode");
                var status = Http.QInt(ctx, "status");
                lock (store.Sync)
                {
                    var team = store.Teams.FirstOrDefault(t => t.Team.Code == code);
                    var record = team == null ? null : store.Cases.FirstOrDefault(c => c.Case.TeamId == team.Team.Id && c.Case.Status == TeamPatientStatus.Invited && (c.Case.PatientId == patient.Id || c.Case.PatientMobile == patient.Mobile));
                    if (record == null)
                        throw Http.Fail("没有该团队的邀请");
                    var accept = status == (int)TeamPatientStatus.Joined || status == 1;
                    record.Case.PatientId = patient.Id;
                    record.Case.Status = accept ? TeamPatientStatus.Joined : TeamPatientStatus.Rejected;
                    var e = store.ExtraOf(record.Case.Id);
                    e.PatientComment = Http.Q(ctx, "comment");
                    e.StatusTime = DateTime.Now;
                    store.AddNotice(record.CreatorId, "团队邀请", patient.Name + (accept ? "接受了" : "拒绝了") + "您的邀请", patient.Name);
                    return Http.Text(accept ? "已加入团队" : "已拒绝");
                }
            });
            app.MapGet(P + "doctors", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                {
                    var teamIds = store.Cases.Where(c => c.Case.PatientId == patient.Id && (c.Case.Status == null || c.Case.Status == TeamPatientStatus.Joined)).Select(c => c.Case.TeamId).Distinct().ToList();
                    return Http.Json(store.Teams.Where(t => teamIds.Contains(t.Team.Id)).Select(t => new MedicalGroup
                    {
                        Team = store.TeamFor(t, patient.Id),
                        Doctors = t.Members.Where(m => m.Status == TeamDoctorStatus.Joined).Select(m => store.FindAccount(m.AccountId).Doctor).ToList()
                    }).ToList());
                }
            });
            app.MapPost(P + "doctor/apply", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var doctor = DoctorAccount(store, Http.QId(ctx, "doctorId"));
                var team = store.TeamsOf(doctor.Id).OrderByDescending(t => t.LeaderId == doctor.Id).FirstOrDefault();
                if (team == null)
                    throw Http.Fail("该医生尚未加入团队");
                lock (store.Sync)
                {
                    if (store.Cases.Any(c => c.Case.TeamId == team.Team.Id && c.Case.PatientId == patient.Id && (c.Case.Status == TeamPatientStatus.Applying || c.Case.Status == TeamPatientStatus.Joined)))
                        throw Http.Fail("您已申请或已在该医生的团队中");
                    var c = new Case
                    {
                        Id = store.NextId(),
                        TeamId = team.Team.Id,
                        PatientId = patient.Id,
                        PatientMobile = patient.Mobile,
                        PatientName = Fup.Clean(Http.Q(ctx, "patientName")) ?? patient.Name,
                        PatientSex = (SexType)Http.QInt(ctx, "sex", (int)patient.Profile.Sex),
                        PatientBirthday = Fup.QDate(ctx, "birthday") ?? patient.Profile.Birthday,
                        AttendanceStatus = (AttendanceStatus)Http.QInt(ctx, "attendanceStatus"),
                        ClinicDate = Fup.QDate(ctx, "clinicDate"),
                        OperationDate = Fup.QDate(ctx, "operationDate"),
                        DischargeDate = Fup.QDate(ctx, "dischargeDate"),
                        AdmissionDate = Fup.QDate(ctx, "admissionDate"),
                        BedNumber = Fup.Clean(Http.Q(ctx, "bedNumber")),
                        IsOperation = Http.QBool(ctx, "isOperation"),
                        Status = TeamPatientStatus.Applying
                    };
                    c.TeamPatientId = c.Id;
                    if (c.PatientBirthday.HasValue)
                        c.PatientAge = Fup.Age(c.PatientBirthday.Value);
                    var record = new CaseRecord { Case = c, CreatorId = doctor.Id };
                    store.Cases.Add(record);
                    store.ExtraOf(c.Id).PatientComment = Http.Q(ctx, "comment");
                    AddAttachments(store, record, Http.Q(ctx, "attachmentIds"));
                    foreach (var m in team.Members.Where(m => m.Status == TeamDoctorStatus.Joined))
                        store.AddDynamic(m.AccountId, new PatientDynamic { PatientName = c.PatientName, PatientSex = c.PatientSex, PatientAge = c.PatientAge ?? 0, PatientPhoto = patient.Profile.Photo, Message = c.PatientName + "申请加入" + team.Team.Name, BusinessId = c.Id, NoticeType = NoticeType.PatientApply, RouteName = "PatientApply/" + c.TeamPatientId, RouteType = Mirolor.XCore.IM.IMApplicationType.View });
                    return Http.Text("申请已发送，请等待医生确认");
                }
            });
            app.MapPost(P + "doctor/reApply", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var record = Fup.PatientCase(store, patient, Http.QId(ctx, "teamPatientId"));
                lock (store.Sync)
                {
                    if (record.Case.Status != TeamPatientStatus.Rejected && record.Case.Status != TeamPatientStatus.Removed && record.Case.Status != TeamPatientStatus.Quited)
                        throw Http.Fail("该申请无需重新提交");
                    record.Case.Status = TeamPatientStatus.Applying;
                    store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                    store.AddNotice(record.CreatorId, "患者申请", patient.Name + "重新提交了申请", patient.Name);
                    store.Push(record.CreatorId, NoticeType.PatientApply);
                }
                return Http.Text("申请已提交");
            });

            // ---- chat ------------------------------------------------------------------------------

            app.MapGet(C + "/check", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                var teamId = Http.QLong(ctx, "teamId");
                var userId = Http.QLong(ctx, "userId");
                lock (store.Sync)
                    return Http.Json(store.Cases.Any(c => c.Case.TeamId == teamId && c.Case.PatientId == userId && (c.Case.Status == null || c.Case.Status == TeamPatientStatus.Joined))
                        || store.Teams.Any(t => t.Team.Id == teamId && t.Members.Any(m => m.AccountId == userId && m.Status == TeamDoctorStatus.Joined)));
            });
            app.MapGet(C + "/groupByTeamId", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                return Http.Json(Detail(store, ChatOf(store, user, Http.QId(ctx, "teamId")), user));
            });
            app.MapGet(C + "/groupMemberById", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                return Http.Json(Detail(store, ChatById(store, user, Http.QId(ctx, "chatGroupId").ToString()), user));
            });
            app.MapGet(C + "/group", (HttpContext ctx) => Http.Json(MyChats(store, Http.User(ctx, store)).Select(g => g.Group).ToList()));
            app.MapGet(C + "/session/all", (HttpContext ctx) => Http.Json(MyChats(store, Http.User(ctx, store)).Select(g => g.Group).ToList()));
            app.MapGet(C + "/chatGroups", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var ids = (Http.Q(ctx, "groupIds") ?? string.Empty).Split(',').Select(s => s.Trim()).ToList();
                return Http.Json(MyChats(store, user).Where(g => ids.Contains(g.Group.GroupId) || ids.Contains(g.Group.Id.ToString())).Select(g => Info(store, g)).ToList());
            });
            app.MapPut(C + "/nickName", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var g = ChatById(store, user, Http.Q(ctx, "chatGroupId"));
                var name = Fup.Clean(Http.Q(ctx, "nickName"));
                if (name == null)
                    throw Http.Fail("请输入昵称");
                lock (store.Sync)
                    g.NickNames[user.Id] = name;
                return Http.Text("修改成功");
            });
            Func<HttpContext, IResult> trueName = ctx =>
            {
                var user = Http.User(ctx, store);
                var g = ChatById(store, user, Http.Q(ctx, "chatGroupId"));
                var v = Http.Q(ctx, "trueName");
                lock (store.Sync)
                {
                    if (v == "1" || v == "True" || v == "true")
                        g.TrueName.Add(user.Id);
                    else
                        g.TrueName.Remove(user.Id);
                }
                return Http.Text("修改成功");
            };
            app.MapPost(C + "/trueName", trueName);
            app.MapPut(C + "/trueName", trueName);
            app.MapPut(C + "/disturb", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var g = ChatById(store, user, Http.Q(ctx, "chatGroupId"));
                lock (store.Sync)
                {
                    if (Http.QInt(ctx, "disturb") != 0)
                        g.Disturb.Add(user.Id);
                    else
                        g.Disturb.Remove(user.Id);
                }
                return Http.Text("设置成功");
            });
            app.MapGet(C + "/disturb/list", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                lock (store.Sync)
                    return Http.Json(MyChats(store, user).Where(g => g.Disturb.Contains(user.Id)).Select(g => g.Group.GroupId).ToList());
            });
            app.MapGet(C + "/userInfo", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                return Http.Json(new JObject { { "userId", user.Id }, { "userName", user.Name }, { "userPhoto", user.Profile.Photo }, { "voipAccount", "voip" + user.Id }, { "subAccountSid", "sub" + user.Id },
                    { "voipPwd", store.NextId().ToString("x") }, { "subToken", store.NextId().ToString("x") } });
            });
            app.MapPost(C + "/supportInfo", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var g = ChatOf(store, user, Http.QId(ctx, "teamId"));
                return Http.Json(new SupportInfo
                {
                    Message = g.Group.GroupName,
                    Account = new PostOp.Shared.Models.Account { Status = "0", SubAccountSid = "sub" + user.Id, SubToken = store.NextId().ToString("x"), VoipAccount = "voip" + user.Id, DisturbFlag = g.Disturb.Contains(user.Id) ? "1" : "0" }
                });
            });
            // Opens the patient's support conversation (or finds the one already open) and answers
            // its connection id, which the app then chats on.
            app.MapPost(C + "/support/start", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var patientId = Http.QId(ctx, "patientId");
                if (user.Kind != UserType.Patient || user.Id != patientId)
                    throw Http.Fail("患者不存在");
                lock (store.Sync)
                {
                    long connectionId;
                    var opened = store.SupportConversations.TryGetValue(patientId, out connectionId);
                    if (!opened)
                        store.SupportConversations[patientId] = connectionId = store.NextId();
                    return Http.Json(new SupportConversationResult
                    {
                        Data = new MessageData { ConnectionId = connectionId },
                        Message = opened ? "已连接客服" : "客服会话已建立"
                    });
                }
            });
            app.MapPut(C + "/send", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var g = ChatById(store, user, Http.Q(ctx, "groupId"));
                var content = Http.Q(ctx, "content");
                if (string.IsNullOrWhiteSpace(content))
                    throw Http.Fail("消息内容为空");
                lock (store.Sync)
                {
                    var line = new ChatLine { Id = store.NextId(), UserId = user.Id, UserName = user.Name, Content = content, MessageType = Http.QInt(ctx, "messageType") };
                    line.ReadBy.Add(user.Id);
                    g.Messages.Add(line);
                    return Http.Text(line.Id.ToString());
                }
            });
            // The group's messages the user has not read yet, which count as read from then on.
            app.MapGet(C + "/msg", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                var g = ChatById(store, user, Http.Q(ctx, "groupId"));
                lock (store.Sync)
                {
                    var unread = g.Messages.Where(m => !m.ReadBy.Contains(user.Id)).ToList();
                    foreach (var m in unread)
                        m.ReadBy.Add(user.Id);
                    return Http.Text(string.Join("\n", unread.Select(m => m.UserName + ": " + m.Content)));
                }
            });
            app.MapGet(C + "/session/list", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                lock (store.Sync)
                    return Http.Json(new JObject { { "connectionId", user.Id }, { "unread", MyChats(store, user).Sum(g => g.Messages.Count(m => !m.ReadBy.Contains(user.Id))) } });
            });
            app.MapGet(C + "/imApplications", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                // The gifts, with the points the patient has left to give.
                var left = user.Kind == UserType.Patient ? store.PointsLeft(user.Id) : 0;
                return Http.Json(store.Reference.IMApplications.Select(a => { var j = JObject.FromObject(a); j["totalPoints"] = left; return j; }).ToList());
            });
            app.MapGet(C + "/reassureCount", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                return Http.Json(user.Patient == null ? 0 : store.Points(user.Id));
            });
        }

        static List<Team> MyTeams(Store store, Account doctor)
        {
            lock (store.Sync)
                return store.TeamsOf(doctor.Id).Select(t => store.TeamFor(t, doctor.Id)).ToList();
        }

        static TeamRecord Managed(Store store, Account doctor, long teamId)
        {
            var record = Fup.MemberTeam(store, doctor, teamId);
            lock (store.Sync)
                if (record.LeaderId != doctor.Id && !record.Members.Any(m => m.AccountId == doctor.Id && m.IsAdmin && m.Status == TeamDoctorStatus.Joined))
                    throw Http.Fail("只有团队负责人可以操作");
            return record;
        }

        static void InviteDoctor(Store store, Account doctor, TeamRecord record, long userId)
        {
            var invited = store.FindAccount(userId);
            if (invited == null || invited.Kind != UserType.Doctor)
                throw Http.Fail("医生不存在");
            lock (store.Sync)
            {
                var m = record.Members.FirstOrDefault(x => x.AccountId == invited.Id);
                if (m != null && m.Status == TeamDoctorStatus.Joined)
                    throw Http.Fail("该医生已在团队中");
                if (m == null)
                    record.Members.Add(m = new TeamMember { AccountId = invited.Id, Role = "组员" });
                m.Status = TeamDoctorStatus.Invited;
                store.AddNotice(invited.Id, "团队邀请", doctor.Name + "邀请您加入" + record.Team.Name, doctor.Name);
            }
        }

        /// <summary>Registered doctors (not yet in the team when one is given) matching the key.</summary>
        static List<Doctor> Doctors(Store store, long teamId, string key)
        {
            key = Fup.Clean(key) ?? string.Empty;
            lock (store.Sync)
            {
                var team = teamId > 0 ? store.FindTeam(teamId) : null;
                return store.Doctors.Where(d => team == null || !team.Members.Any(m => m.AccountId == d.Id && m.Status == TeamDoctorStatus.Joined))
                    .Where(d => (d.Name ?? "").Contains(key) || (d.Mobile ?? "").Contains(key) || (d.Doctor.HospitalName ?? "").Contains(key))
                    .Select(d => d.Doctor).ToList();
            }
        }

        static Tuple<TeamRecord, TeamGroup> Group(Store store, Account doctor, long groupId)
        {
            lock (store.Sync)
                foreach (var t in store.TeamsOf(doctor.Id))
                {
                    var g = (t.Team.Groups ?? new List<TeamGroup>()).FirstOrDefault(x => x.Id == groupId);
                    if (g != null)
                        return Tuple.Create(t, g);
                }
            throw Http.Fail("分组不存在");
        }

        static List<TeamGroup> CountGroups(Store store, Account doctor, TeamRecord record)
        {
            var cases = Fup.WorkCases(store, doctor, record.Team.Id);
            lock (store.Sync)
            {
                foreach (var g in record.Team.Groups ?? new List<TeamGroup>())
                    g.CaseCount = cases.Count(c => c.Case.TeamGroups != null && c.Case.TeamGroups.Any(x => x.Id == g.Id));
                return (record.Team.Groups ?? new List<TeamGroup>()).ToList();
            }
        }

        static void AddAttachments(Store store, CaseRecord record, string ids)
        {
            var list = Fup.Ids(ids);
            var extra = store.ExtraOf(record.Case.Id);
            foreach (var f in store.Files.Values.Where(f => list.Any(id => f.Name.StartsWith(id + "."))))
                extra.Attachments.Add(new Attachment { Id = long.Parse(f.Name.Split('.')[0]), Url = "files/" + f.Name });
        }

        /// <summary>The doctor accepts (the patient joins) or refuses a patient's application.</summary>
        static void Answer(Store store, Account doctor, CaseRecord record, bool accept, string comment)
        {
            lock (store.Sync)
            {
                if (record.Case.Status != TeamPatientStatus.Applying)
                    throw Http.Fail("该申请已处理");
                record.Case.Status = accept ? TeamPatientStatus.Joined : TeamPatientStatus.Rejected;
                var e = store.ExtraOf(record.Case.Id);
                e.DoctorComment = comment;
                e.StatusTime = DateTime.Now;
                if (record.Case.PatientId.HasValue)
                    store.AddNotice(record.Case.PatientId.Value, "申请结果", doctor.Name + "医生" + (accept ? "接收了" : "拒绝了") + "您的申请" + (string.IsNullOrWhiteSpace(comment) ? "" : ": " + comment), doctor.Name, "DoctorCard", doctor.Id);
            }
        }

        static Account DoctorAccount(Store store, long id)
        {
            var a = store.FindAccount(id);
            if (a == null || a.Kind != UserType.Doctor)
                throw Http.Fail("医生不存在");
            return a;
        }

        static bool Related(Store store, Account patient, long doctorId)
        {
            var teams = store.TeamsOf(doctorId).Select(t => (long)t.Team.Id).ToList();
            return store.Cases.Any(c => c.Case.PatientId == patient.Id && teams.Contains(c.Case.TeamId) && (c.Case.Status == null || c.Case.Status == TeamPatientStatus.Joined));
        }

        static GoodDoctor Good(Store store, Account patient, Account doctor)
        {
            lock (store.Sync)
            {
                var team = store.TeamsOf(doctor.Id).OrderByDescending(t => t.LeaderId == doctor.Id).FirstOrDefault();
                return new GoodDoctor { Doctor = doctor.Doctor, IsRelative = Related(store, patient, doctor.Id), TeamCode = team == null ? 0 : team.Team.Code };
            }
        }

        static ApplyTeam ApplyTeamOf(Store store, TeamRecord t)
        {
            if (t == null)
                return null;
            var leader = store.FindAccount(t.LeaderId);
            return new ApplyTeam { TeamId = t.Team.Id, TeamCode = t.Team.Code, TeamName = t.Team.Name, HospitalName = t.Team.HospitalNameDisplay, DepartmentName = t.Team.SectionNameDisplay, LeaderName = leader == null ? null : leader.Name, LeaderPhoto = leader == null ? null : leader.Profile.Photo };
        }

        // ---- chat groups: per team, the doctors' work group (its joined doctors) and, per joined
        // patient, that patient's group with the team's doctors ----

        internal static bool InTeam(Store store, Account user, TeamRecord t)
        {
            return user.Kind == UserType.Doctor
                ? t.Members.Any(m => m.AccountId == user.Id && m.Status == TeamDoctorStatus.Joined)
                : store.Cases.Any(c => c.Case.TeamId == t.Team.Id && c.Case.PatientId == user.Id && (c.Case.Status == null || c.Case.Status == TeamPatientStatus.Joined));
        }

        /// <summary>
        /// The joined patients of the team.
        /// </summary>
        internal static IEnumerable<long> PatientsOf(Store store, TeamRecord team)
        {
            return store.Cases.Where(c => c.Case.TeamId == team.Team.Id && (c.Case.Status == null || c.Case.Status == TeamPatientStatus.Joined) && c.Case.PatientId.HasValue)
                .Select(c => c.Case.PatientId.Value).Distinct();
        }

        /// <summary>
        /// The user's group of the team: a patient's own group with the team's doctors; for a
        /// doctor, that of the patient of the team named, or the doctors' work group (patient 0).
        /// </summary>
        internal static ChatGroupRecord ChatOf(Store store, Account user, long teamId, long patientId = 0)
        {
            var team = store.FindTeam(teamId);
            if (team == null)
                throw Http.Fail("团队不存在");
            lock (store.Sync)
            {
                if (!InTeam(store, user, team))
                    throw Http.Fail("您不在该团队中");
                if (user.Kind != UserType.Doctor)
                    patientId = user.Id;
                else if (patientId != 0 && !PatientsOf(store, team).Contains(patientId))
                    throw Http.Fail("该患者不在团队中");
                return Chat(store, team, patientId);
            }
        }

        static ChatGroupRecord Chat(Store store, TeamRecord team, long patientId)
        {
            var g = store.ChatGroups.FirstOrDefault(x => x.Group.TeamId == team.Team.Id && x.PatientId == patientId);
            if (g == null)
            {
                var id = store.NextId();
                store.ChatGroups.Add(g = new ChatGroupRecord { PatientId = patientId, Group = new ChatGroup { Id = id, TeamId = team.Team.Id, GroupId = "g" + id, GroupType = (int)(patientId == 0 ? IMGroupType.MoreToMore : IMGroupType.OneToMore) } });
            }
            var leader = store.FindAccount(team.LeaderId);
            var doctors = team.Members.Where(m => m.Status == TeamDoctorStatus.Joined).Select(m => store.FindAccount(m.AccountId)).ToList();
            var patient = patientId == 0 ? null : store.FindAccount(patientId);
            g.Group.GroupName = g.Name ?? (patient == null ? team.Team.Name : team.Team.Name + "-" + patient.Name);
            g.Group.LeaderName = leader == null ? null : leader.Name;
            g.Group.LeaderPhoto = leader == null ? null : leader.Profile.Photo;
            g.Group.DoctorCount = doctors.Count;
            g.Group.DoctorPhotos = doctors.Select(d => d.Profile.Photo).ToList();
            g.Group.PatientCount = PatientsOf(store, team).Count(id => id == patientId);
            return g;
        }

        internal static ChatGroupRecord ChatById(Store store, Account user, string id)
        {
            lock (store.Sync)
            {
                var g = MyChats(store, user).FirstOrDefault(x => x.Group.GroupId == id || x.Group.Id.ToString() == id);
                if (g == null)
                    throw Http.Fail("群组不存在");
                return g;
            }
        }

        internal static List<ChatGroupRecord> MyChats(Store store, Account user)
        {
            lock (store.Sync)
                return store.Teams.Where(t => InTeam(store, user, t)).SelectMany(t => user.Kind == UserType.Doctor
                    ? new[] { Chat(store, t, 0) }.Concat(PatientsOf(store, t).ToList().Select(id => Chat(store, t, id))) : new[] { Chat(store, t, user.Id) }).ToList();
        }

        static ChatGroupMember Member(Store store, ChatGroupRecord g, Account a, TeamRecord team)
        {
            string nick;
            g.NickNames.TryGetValue(a.Id, out nick);
            var d = a.Doctor;
            return new ChatGroupMember
            {
                Id = a.Id,
                TeamId = g.Group.TeamId,
                UserId = a.Id,
                UserName = a.Name,
                UserPhoto = a.Profile.Photo,
                UserMobile = a.Mobile,
                UserType = (int)a.Kind,
                NickName = nick,
                TrueName = g.TrueName.Contains(a.Id),
                DisturbFlag = g.Disturb.Contains(a.Id),
                VoipAccount = "voip" + a.Id,
                SubAccountSid = "sub" + a.Id,
                IsLeader = team.LeaderId == a.Id,
                DepartmentCode = d == null ? null : d.DepartmentCode,
                DepartmentName = d == null ? null : d.DepartmentName,
                HospitalId = d == null ? 0 : d.HospitalId,
                HospitalName = d == null ? null : d.HospitalName,
                Title = d == null ? null : d.Title,
                TitleName = d == null ? null : d.TitleName,
                TeamUserStatus = TeamDoctorStatus.Joined
            };
        }

        internal static ChatGroupDetail Detail(Store store, ChatGroupRecord g, Account user)
        {
            lock (store.Sync)
            {
                var team = store.FindTeam(g.Group.TeamId);
                var doctors = team.Members.Where(m => m.Status == TeamDoctorStatus.Joined).Select(m => Member(store, g, store.FindAccount(m.AccountId), team)).ToList();
                var patients = PatientsOf(store, team).Where(id => id == g.PatientId).Select(id => store.FindAccount(id)).Where(a => a != null).Select(a => Member(store, g, a, team)).ToList();
                return new ChatGroupDetail { ChatGroup = g.Group, Doctors = doctors, Patients = patients, CurrentMember = doctors.Concat(patients).FirstOrDefault(m => m.UserId == user.Id) };
            }
        }

        internal static ChatGroupInfo Info(Store store, ChatGroupRecord g)
        {
            var j = JObject.FromObject(g.Group);
            var info = j.ToObject<ChatGroupInfo>();
            var team = store.FindTeam(g.Group.TeamId);
            info.AdminId = team == null ? 0 : team.LeaderId;
            return info;
        }
    }
}
