// Part of the PostOpServer stand-in: /services/pt/base/ (patient register, login, profile,
// uploads, check-in, doctors of a hospital, clinic time).
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class PatientBaseEndpoints
    {
        const string P = "/services/pt/base/";

        public static void Map(WebApplication app, Store store)
        {
            app.MapPost(P + "upload", async (HttpContext ctx) =>
            {
                Patient(ctx, store);
                return Http.Json(await Http.SaveUploads(ctx, store));
            });

            // regCode and resetCode are called with GET and with POST.
            app.MapMethods(P + "regCode", new[] { "GET", "POST" }, (HttpContext ctx) =>
                Http.Text(Accounts.SendCode(store, Accounts.RegisterPurpose, UserType.Patient, Http.Q(ctx, "mobile"))));

            app.MapMethods(P + "resetCode", new[] { "GET", "POST" }, (HttpContext ctx) =>
                Http.Text(Accounts.SendCode(store, Accounts.ResetPurpose, UserType.Patient, Http.Q(ctx, "mobile"))));

            app.MapPost(P + "login", (HttpContext ctx) =>
                Http.Json(Accounts.Login(store, Http.Session(ctx), UserType.Patient, Http.Q(ctx, "mobile"), Http.Q(ctx, "password")).Patient));

            app.MapPost(P + "logout", (HttpContext ctx) =>
            {
                Accounts.Logout(store, Http.Session(ctx));
                return Http.Text("已退出");
            });

            app.MapPost(P + "changePwd", (HttpContext ctx) =>
            {
                Accounts.ChangePassword(store, Patient(ctx, store), Http.Q(ctx, "oldPassword"), Http.Q(ctx, "newPassword"));
                return Http.Text("密码已修改");
            });

            app.MapPost(P + "resetPwd", (HttpContext ctx) =>
            {
                Accounts.ResetPassword(store, UserType.Patient, Http.Q(ctx, "mobile"), Http.Q(ctx, "newPassword"), Http.Q(ctx, "randCode"));
                return Http.Text("密码已重置");
            });

            app.MapGet(P + "current", (HttpContext ctx) => Http.Json(Patient(ctx, store).Patient));

            app.MapPut(P + "current", async (HttpContext ctx) =>
            {
                var account = Patient(ctx, store);
                Accounts.UpdateProfile(store, account, await Http.Body<Patient>(ctx));
                return Http.Json(account.Patient);
            });

            app.MapPost(P + "register", (HttpContext ctx) =>
                Http.Json(Accounts.Register(store, Http.Session(ctx), UserType.Patient, Http.Q(ctx, "mobile"),
                    Http.Q(ctx, "password"), Http.Q(ctx, "userName"), Http.Q(ctx, "randCode")).Patient));

            app.MapPost(P + "head/upload", async (HttpContext ctx) =>
            {
                var account = Patient(ctx, store);
                var files = await Http.SaveUploads(ctx, store);
                lock (store.Sync)
                    account.Profile.Photo = files[0].Url;
                return Http.Text(files[0].Url);
            });

            app.MapGet(P + "info", (HttpContext ctx) =>
            {
                var account = Patient(ctx, store);
                lock (store.Sync)
                {
                    var cases = store.Cases.Where(c => c.Case.PatientId == account.Id).ToList();
                    var teamIds = cases.Select(c => c.Case.TeamId).Distinct().ToList();
                    var doctors = store.Teams.Where(t => teamIds.Contains(t.Team.Id))
                        .SelectMany(t => t.Members.Where(m => m.Status == TeamDoctorStatus.Joined).Select(m => m.AccountId))
                        .Distinct().Count();
                    account.Patient.ReassureCount = store.Points(account.Id);
                    return Http.Json(new PatientInfo
                    {
                        Patient = account.Patient,
                        DoctorCount = doctors,
                        ReassureCount = account.Patient.ReassureCount,
                        FollowupCount = cases.Count
                    });
                }
            });

            // Reporting "all is well" (报平安) once a day.
            app.MapPost(P + "checkIn", (HttpContext ctx) =>
            {
                var account = Patient(ctx, store);
                var today = DateTime.Today;
                lock (store.Sync)
                {
                    var first = !store.CheckIns.Any(c => c.PatientId == account.Id && c.Date == today);
                    if (first)
                        store.CheckIns.Add(new CheckInRecord { PatientId = account.Id, Date = today });
                    var todays = store.CheckIns.Where(c => c.Date == today).ToList();
                    account.Patient.ReassureCount = store.Points(account.Id);
                    // The points today's check-in earned and tomorrow's will earn: one each.
                    return Http.Json(new CheckIn
                    {
                        IsFirstCheckIn = first,
                        ReassureCount = 1,
                        TomorrowReassureCount = 1,
                        ReassureTotalCount = todays.Count,
                        ReassureRanking = todays.FindIndex(c => c.PatientId == account.Id) + 1
                    });
                }
            });

            app.MapGet(P + "doctors/byHospital", (HttpContext ctx) =>
            {
                var account = Patient(ctx, store);
                var hospitalId = Http.QLong(ctx, "hospitalId");
                lock (store.Sync)
                {
                    var myTeams = store.Cases.Where(c => c.Case.PatientId == account.Id).Select(c => c.Case.TeamId).ToList();
                    var list = store.Doctors.Where(d => d.Doctor.HospitalId == hospitalId).Select(d =>
                    {
                        var teams = store.Teams.Where(t => t.Members.Any(m => m.AccountId == d.Id && m.Status == TeamDoctorStatus.Joined)).ToList();
                        return new GoodDoctor
                        {
                            Doctor = d.Doctor,
                            IsRelative = teams.Any(t => myTeams.Contains(t.Team.Id)),
                            TeamCode = teams.Count > 0 ? teams[0].Team.Code : 0
                        };
                    });
                    return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
                }
            });

            app.MapGet(P + "clinicTime", (HttpContext ctx) => Http.Json(DoctorBaseEndpoints.ClinicTime(store, Http.QId(ctx, "doctorId"))));
        }

        /// <summary>The logged-in patient (a doctor's token is refused).</summary>
        public static Account Patient(HttpContext ctx, Store store)
        {
            var account = Http.User(ctx, store);
            if (account.Kind != UserType.Patient)
                throw Http.Fail("仅患者可以使用此功能");
            return account;
        }
    }
}
