// Part of the PostOpServer stand-in: /services/um/ (profiles, family members, teams: create,
// edit, invite doctors and patients, leader, confirm invitations; the doctor's patients).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class UserManagementEndpoints
    {
        const string P = "/services/um/";
        static readonly Random random = new Random();

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(P + "doctor/detail", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                var doctor = store.FindAccount(UserType.Doctor, (Http.Q(ctx, "mobile") ?? string.Empty).Trim());
                if (doctor == null)
                    throw Http.Fail("医生不存在");
                return Http.Json(doctor.Doctor);
            });

            // ---- family members -------------------------------------------------------------

            app.MapPost(P + "family/add", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                var member = new FamilyMember { Id = store.NextId(), PatientId = patient.Id };
                Fill(member, ctx);
                lock (store.Sync)
                    store.FamilyMembers.Add(member);
                return Http.Text(member.Id.ToString());
            });

            app.MapPut(P + "family/update", (HttpContext ctx) =>
            {
                var member = Relative(store, PatientBaseEndpoints.Patient(ctx, store), Http.QId(ctx, "id"));
                lock (store.Sync)
                    Fill(member, ctx);
                return Http.Text("保存成功");
            });

            // The id comes as "?=123" (no name).
            app.MapDelete(P + "family/delete", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                long id;
                if (!long.TryParse(Http.Q(ctx, string.Empty) ?? Http.Q(ctx, "id"), out id))
                    throw Http.Fail("缺少参数 id");
                var member = Relative(store, patient, id);
                lock (store.Sync)
                    store.FamilyMembers.Remove(member);
                return Http.Text("删除成功");
            });

            // ---- profiles -------------------------------------------------------------------

            app.MapPut(P + "current/doctor", async (HttpContext ctx) =>
            {
                var account = DoctorBaseEndpoints.Doctor(ctx, store);
                Accounts.UpdateProfile(store, account, await Http.Body<Doctor>(ctx));
                return Http.Text("保存成功");
            });

            app.MapPut(P + "current/patient", async (HttpContext ctx) =>
            {
                var account = PatientBaseEndpoints.Patient(ctx, store);
                Accounts.UpdateProfile(store, account, await Http.Body<Patient>(ctx));
                return Http.Json(account.Patient);
            });

            app.MapPost(P + "head/upload", async (HttpContext ctx) =>
            {
                var account = Http.User(ctx, store);
                var files = await Http.SaveUploads(ctx, store);
                lock (store.Sync)
                    account.Profile.Photo = files[0].Url;
                return Http.Text(files[0].Url);
            });

            // ---- teams ----------------------------------------------------------------------

            app.MapPost(P + "team", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var sent = await Http.Body<Team>(ctx);
                return Http.Json(store.TeamFor(CreateTeam(store, doctor, sent), doctor.Id));
            });

            app.MapPut(P + "team", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var sent = await Http.Body<Team>(ctx);
                var record = Managed(store, doctor, sent.Id);
                lock (store.Sync)
                {
                    if (!string.IsNullOrWhiteSpace(sent.Name))
                        record.Team.Name = sent.Name.Trim();
                    if (sent.HospitalNameDisplay != null)
                        record.Team.HospitalNameDisplay = sent.HospitalNameDisplay;
                    if (sent.SectionNameDisplay != null)
                        record.Team.SectionNameDisplay = sent.SectionNameDisplay;
                    record.Team.IsPublic = sent.IsPublic;
                    record.Team.Public = sent.IsPublic;
                }
                return Http.Json(store.TeamFor(record, doctor.Id));
            });

            app.MapGet(P + "teams", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                lock (store.Sync)
                    return Http.Json(store.Teams.Where(t => t.Members.Any(m => m.AccountId == doctor.Id && m.Status != TeamDoctorStatus.Removed))
                        .Select(t => store.TeamFor(t, doctor.Id)).ToList());
            });

            app.MapGet(P + "joined/teams", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                return Http.Json(store.TeamsOf(doctor.Id).Select(t => store.TeamFor(t, doctor.Id)).ToList());
            });

            app.MapGet(P + "team/doctors", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Team(store, Http.QId(ctx, "teamId"));
                lock (store.Sync)
                {
                    if (!record.Members.Any(m => m.AccountId == doctor.Id))
                        throw Http.Fail("您不是该团队成员");
                    return Http.Json(record.Members.Where(m => m.Status != TeamDoctorStatus.Removed).Select(m => new TeamDoctor
                    {
                        Doctor = store.FindAccount(m.AccountId).Doctor,
                        Status = m.Status,
                        Role = m.Role,
                        IsAdmin = m.IsAdmin
                    }).ToList());
                }
            });

            app.MapPost(P + "doctor/invite", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var invited = store.FindAccount(UserType.Doctor, (Http.Q(ctx, "mobile") ?? string.Empty).Trim());
                if (invited == null)
                    throw Http.Fail("该医生尚未注册");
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
                return Http.Json(store.TeamFor(record, doctor.Id));
            });

            app.MapPost(P + "doctor/reinvite", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    var m = record.Members.FirstOrDefault(x => x.AccountId == userId);
                    if (m == null)
                        throw Http.Fail("该医生未被邀请");
                    if (m.Status == TeamDoctorStatus.Joined)
                        throw Http.Fail("该医生已在团队中");
                    m.Status = TeamDoctorStatus.Invited;
                    store.AddNotice(userId, "团队邀请", doctor.Name + "邀请您加入" + record.Team.Name, doctor.Name);
                }
                return Http.Text("邀请已发送");
            });

            app.MapDelete(P + "doctor/remove", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Managed(store, doctor, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    if (userId == record.LeaderId)
                        throw Http.Fail("不能移除团队负责人");
                    var m = record.Members.FirstOrDefault(x => x.AccountId == userId);
                    if (m == null)
                        throw Http.Fail("该医生不在团队中");
                    m.Status = TeamDoctorStatus.Removed;
                }
                return Http.Text("已移除");
            });

            app.MapPost(P + "team/leader", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Team(store, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    if (record.LeaderId != doctor.Id)
                        throw Http.Fail("只有团队负责人可以转让");
                    var m = record.Members.FirstOrDefault(x => x.AccountId == userId && x.Status == TeamDoctorStatus.Joined);
                    if (m == null)
                        throw Http.Fail("该医生不在团队中");
                    var me = record.Members.First(x => x.AccountId == doctor.Id);
                    me.Role = "组员";
                    m.Role = "组长";
                    m.IsAdmin = true;
                    record.LeaderId = userId;
                }
                return Http.Text("已设为负责人");
            });

            app.MapGet(P + "doctor/confirm/count", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                lock (store.Sync)
                    return Http.Json(store.Teams.Count(t => t.Members.Any(m => m.AccountId == doctor.Id && m.Status == TeamDoctorStatus.Invited)));
            });

            app.MapPut(P + "doctor/confirm/invited", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Team(store, Http.QId(ctx, "teamId"));
                var join = Http.QBool(ctx, "join");
                lock (store.Sync)
                {
                    var m = record.Members.FirstOrDefault(x => x.AccountId == doctor.Id && x.Status == TeamDoctorStatus.Invited);
                    if (m == null)
                        throw Http.Fail("没有该团队的邀请");
                    m.Status = join ? TeamDoctorStatus.Joined : TeamDoctorStatus.Rejected;
                    doctor.Profile.NotJoinTeam = !store.Teams.Any(t => t.Members.Any(x => x.AccountId == doctor.Id && x.Status == TeamDoctorStatus.Joined));
                    store.AddNotice(record.LeaderId, "团队邀请", doctor.Name + (join ? "已加入" : "拒绝加入") + record.Team.Name, doctor.Name);
                }
                return Http.Text(join ? "已加入团队" : "已拒绝");
            });

            // A patient invited into a team gets a case there (and a notice when registered).
            app.MapPost(P + "patient/invite", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Member(store, doctor, Http.QId(ctx, "teamId"));
                var mobile = (Http.Q(ctx, "mobile") ?? string.Empty).Trim();
                var userName = (Http.Q(ctx, "userName") ?? string.Empty).Trim();
                if (mobile.Length != 11 || !mobile.All(char.IsDigit))
                    throw Http.Fail("请输入正确的手机号");
                if (userName.Length == 0)
                    throw Http.Fail("请输入患者姓名");
                var patient = store.FindAccount(UserType.Patient, mobile);
                lock (store.Sync)
                {
                    if (store.Cases.Any(c => c.Case.TeamId == record.Team.Id && c.Case.PatientMobile == mobile))
                        throw Http.Fail("该患者已在团队中");
                    var id = store.NextId();
                    store.Cases.Add(new CaseRecord
                    {
                        CreatorId = doctor.Id,
                        Case = new Case
                        {
                            Id = id,
                            TeamPatientId = id,
                            TeamId = record.Team.Id,
                            PatientId = patient == null ? (long?)null : patient.Id,
                            PatientName = userName,
                            PatientMobile = mobile,
                            Status = TeamPatientStatus.Invited
                        }
                    });
                    if (patient != null)
                        store.AddNotice(patient.Id, "团队邀请", doctor.Name + "医生邀请您加入" + record.Team.Name, doctor.Name);
                }
                Http.Log("SMS to " + mobile + ": " + doctor.Name + " invites you to team " + record.Team.Name + " (code " + record.Team.Code + ")");
                return Http.Text("邀请已发送");
            });

            app.MapPost(P + "patient/reinvite", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Member(store, doctor, Http.QId(ctx, "teamId"));
                var userId = Http.QId(ctx, "userId");
                lock (store.Sync)
                {
                    var c = store.Cases.FirstOrDefault(x => x.Case.TeamId == record.Team.Id && x.Case.PatientId == userId);
                    if (c == null)
                        throw Http.Fail("该患者未被邀请");
                    c.Case.Status = TeamPatientStatus.Invited;
                    store.AddNotice(userId, "团队邀请", doctor.Name + "医生邀请您加入" + record.Team.Name, doctor.Name);
                }
                return Http.Text("邀请已发送");
            });

            // ---- the doctor's patients ------------------------------------------------------

            app.MapGet(P + "doctor/patients", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var key = (Http.Q(ctx, "key") ?? string.Empty).Trim();
                lock (store.Sync)
                {
                    var list = store.CasesOf(doctor.Id)
                        .Where(c => key.Length == 0 || (c.Case.PatientName ?? string.Empty).Contains(key) || (c.Case.PatientMobile ?? string.Empty).Contains(key))
                        .OrderByDescending(c => c.Created).Select(c => c.Case);
                    return Http.Json(Http.Slice(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
                }
            });
        }

        /// <summary>
        /// A new team led by the doctor, with a unique six-digit code; hospital and department
        /// default to the doctor's.
        /// </summary>
        public static TeamRecord CreateTeam(Store store, Account doctor, Team sent)
        {
            if (sent == null || string.IsNullOrWhiteSpace(sent.Name))
                throw Http.Fail("请输入团队名称");
            lock (store.Sync)
            {
                int code;
                do
                {
                    lock (random)
                        code = random.Next(100000, 1000000);
                }
                while (store.Teams.Any(t => t.Team.Code == code));
                var team = new Team
                {
                    Id = store.NextIntId(),
                    Name = sent.Name.Trim(),
                    Code = code,
                    HospitalNameDisplay = string.IsNullOrEmpty(sent.HospitalNameDisplay) ? doctor.Doctor.HospitalName : sent.HospitalNameDisplay,
                    SectionNameDisplay = string.IsNullOrEmpty(sent.SectionNameDisplay) ? doctor.Doctor.DepartmentName : sent.SectionNameDisplay,
                    IsPublic = sent.IsPublic,
                    Public = sent.IsPublic,
                    Groups = new List<TeamGroup>(),
                    UserStatus = TeamDoctorStatus.Joined
                };
                var record = new TeamRecord { Team = team, LeaderId = doctor.Id, CreatorId = doctor.Id };
                record.Members.Add(new TeamMember { AccountId = doctor.Id, Status = TeamDoctorStatus.Joined, Role = "组长", IsAdmin = true });
                store.Teams.Add(record);
                doctor.Profile.NotJoinTeam = false;
                return record;
            }
        }

        static TeamRecord Team(Store store, long teamId)
        {
            var record = store.FindTeam(teamId);
            if (record == null)
                throw Http.Fail("团队不存在");
            return record;
        }

        /// <summary>A team the doctor has joined.</summary>
        static TeamRecord Member(Store store, Account doctor, long teamId)
        {
            var record = Team(store, teamId);
            lock (store.Sync)
                if (!record.Members.Any(m => m.AccountId == doctor.Id && m.Status == TeamDoctorStatus.Joined))
                    throw Http.Fail("您不是该团队成员");
            return record;
        }

        /// <summary>A team the doctor leads or manages.</summary>
        static TeamRecord Managed(Store store, Account doctor, long teamId)
        {
            var record = Team(store, teamId);
            lock (store.Sync)
                if (record.LeaderId != doctor.Id && !record.Members.Any(m => m.AccountId == doctor.Id && m.IsAdmin && m.Status == TeamDoctorStatus.Joined))
                    throw Http.Fail("只有团队负责人可以操作");
            return record;
        }

        static FamilyMember Relative(Store store, Account patient, long id)
        {
            lock (store.Sync)
            {
                var member = store.FamilyMembers.FirstOrDefault(f => f.Id == id && f.PatientId == patient.Id);
                if (member == null)
                    throw Http.Fail("亲属不存在");
                return member;
            }
        }

        static void Fill(FamilyMember member, HttpContext ctx)
        {
            var fullName = Http.Q(ctx, "fullName");
            var mobile = Http.Q(ctx, "mobile");
            if (string.IsNullOrWhiteSpace(fullName))
                throw Http.Fail("请输入亲属姓名");
            if (string.IsNullOrWhiteSpace(mobile))
                throw Http.Fail("请输入亲属手机号");
            member.FullName = fullName.Trim();
            member.Mobile = mobile.Trim();
            member.Relation = Http.Q(ctx, "relation");
        }
    }
}
