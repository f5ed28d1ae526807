// Part of the PostOpServer stand-in: /services/dr/base/ (doctor register, login, profile, e-card,
// hospitals, departments, titles, uploads, clinic time).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    /// <summary>
    /// Maps the doctor account endpoints under one path prefix onto a shared Store. Code sending,
    /// login, registration and password changes are delegated to Accounts, and query values are
    /// read through Http. Most handlers first resolve the caller with Doctor, which throws a
    /// failure for any non-doctor account, and set account fields while holding store.Sync.
    /// Hospital search narrows by the region and its subregions, then by a trimmed name substring.
    /// CreateHospital returns an existing hospital with the same region and trimmed name instead of
    /// adding a second one. Clinic days are accepted as a JSON array or as numbers split on commas,
    /// semicolons or spaces, and any parse error becomes one failure message.
    /// </summary>
    public static class DoctorBaseEndpoints
    {
        const string P = "/services/dr/base/";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(P + "regCode", (HttpContext ctx) =>
                Http.Text(Accounts.SendCode(store, Accounts.RegisterPurpose, UserType.Doctor, Http.Q(ctx, "mobile"))));

            app.MapGet(P + "resetCode", (HttpContext ctx) =>
                Http.Text(Accounts.SendCode(store, Accounts.ResetPurpose, UserType.Doctor, Http.Q(ctx, "mobile"))));

            app.MapPost(P + "login", (HttpContext ctx) =>
                Http.Json(Accounts.Login(store, Http.Session(ctx), UserType.Doctor, Http.Q(ctx, "mobile"), Http.Q(ctx, "password")).Doctor));

            app.MapPost(P + "logout", (HttpContext ctx) =>
            {
                Accounts.Logout(store, Http.Session(ctx));
                return Http.Text("已退出");
            });

            // The patient app changes its password here too (its ChangePasswordViewModel calls the
            // doctor's base service), so any signed-in account may.
            app.MapPost(P + "changePwd", (HttpContext ctx) =>
            {
                Accounts.ChangePassword(store, Http.User(ctx, store), Http.Q(ctx, "oldPassword"), Http.Q(ctx, "newPassword"));
                return Http.Text("密码已修改");
            });

            app.MapPost(P + "resetPwd", (HttpContext ctx) =>
            {
                Accounts.ResetPassword(store, UserType.Doctor, Http.Q(ctx, "mobile"), Http.Q(ctx, "newPassword"), Http.Q(ctx, "randCode"));
                return Http.Text("密码已重置");
            });

            app.MapGet(P + "current", (HttpContext ctx) => Http.Json(Doctor(ctx, store).Doctor));

            app.MapPost(P + "register", (HttpContext ctx) =>
                Http.Json(Accounts.Register(store, Http.Session(ctx), UserType.Doctor, Http.Q(ctx, "mobile"),
                    Http.Q(ctx, "password"), Http.Q(ctx, "userName"), Http.Q(ctx, "randCode")).Doctor));

            app.MapGet(P + "departments", () => Http.Json(store.Reference.Departments));

            app.MapGet(P + "titles", () => Http.Json(store.Reference.Titles));

            app.MapGet(P + "hospitals", (HttpContext ctx) => Http.Json(SearchHospitals(store, Http.Q(ctx, "regionCode"), Http.Q(ctx, "key"))));

            app.MapPost(P + "hospital", (HttpContext ctx) => Http.Json(CreateHospital(store, Http.Q(ctx, "regionCode"), Http.Q(ctx, "hospitalName"))));

            app.MapPost(P + "head/upload", async (HttpContext ctx) =>
            {
                var account = Doctor(ctx, store);
                var files = await Http.SaveUploads(ctx, store);
                lock (store.Sync)
                    account.Profile.Photo = files[0].Url;
                return Http.Text(files[0].Url);
            });

            app.MapPost(P + "upload", async (HttpContext ctx) =>
            {
                Doctor(ctx, store);
                return Http.Json(await Http.SaveUploads(ctx, store));
            });

            app.MapGet(P + "doctor/card", (HttpContext ctx) => Http.Json(Card(store, Doctor(ctx, store))));

            app.MapPut(P + "doctor/card", async (HttpContext ctx) =>
            {
                var account = Doctor(ctx, store);
                var sent = await Http.Body<Doctor>(ctx);
                Accounts.UpdateProfile(store, account, sent);
                lock (store.Sync)
                    account.MakePhysicalCard = Http.QBool(ctx, "isMakePhysicalCard");
                return Http.Json(Card(store, account));
            });

            app.MapGet(P + "card/byDoctor", (HttpContext ctx) =>
            {
                var account = store.FindAccount(Http.QId(ctx, "doctorId"));
                if (account == null || account.Kind != UserType.Doctor)
                    throw Http.Fail("医生不存在");
                return Http.Json(Card(store, account));
            });

            app.MapGet(P + "getAllPatient", (HttpContext ctx) =>
            {
                var account = Doctor(ctx, store);
                lock (store.Sync)
                {
                    var ids = store.CasesOf(account.Id).Where(c => c.Case.PatientId.HasValue).Select(c => c.Case.PatientId.Value).Distinct().ToList();
                    return Http.Json(store.Patients.Where(p => ids.Contains(p.Id)).Select(p => p.Patient).ToList());
                }
            });

            app.MapGet(P + "clinicTime", (HttpContext ctx) => Http.Json(ClinicTime(store, Http.QId(ctx, "doctorId"))));

            app.MapPut(P + "clinicTime", async (HttpContext ctx) =>
            {
                var account = Doctor(ctx, store);
                var days = ParseDays(await Http.BodyText(ctx));
                lock (store.Sync)
                    account.ClinicTime = days;
                return Http.Text("出诊时间已保存");
            });
        }

        /// <summary>The logged-in doctor (a patient's token is refused).</summary>
        public static Account Doctor(HttpContext ctx, Store store)
        {
            var account = Http.User(ctx, store);
            if (account.Kind != UserType.Doctor)
                throw Http.Fail("仅医生可以使用此功能");
            return account;
        }

        /// <summary>Hospitals in the region (or below it) whose name holds the key.</summary>
        public static List<Hospital> SearchHospitals(Store store, string regionCode, string key)
        {
            lock (store.Sync)
            {
                IEnumerable<Hospital> list = store.Hospitals;
                if (!string.IsNullOrEmpty(regionCode))
                {
                    var regions = store.Reference.RegionAndBelow(regionCode);
                    list = list.Where(h => regions.Contains(h.Region));
                }
                if (!string.IsNullOrWhiteSpace(key))
                    list = list.Where(h => h.Name != null && h.Name.Contains(key.Trim()));
                return list.ToList();
            }
        }

        /// <summary>Adds a hospital a user typed in (or returns the one of that name there).</summary>
        public static Hospital CreateHospital(Store store, string regionCode, string hospitalName)
        {
            if (string.IsNullOrWhiteSpace(hospitalName))
                throw Http.Fail("请输入医院名称");
            if (store.Reference.FindRegion(regionCode) == null)
                throw Http.Fail("地区不存在");
            lock (store.Sync)
            {
                var existing = store.Hospitals.FirstOrDefault(h => h.Region == regionCode && h.Name == hospitalName.Trim());
                if (existing != null)
                    return existing;
                var hospital = new Hospital { Id = store.NextIntId(), Name = hospitalName.Trim(), Region = regionCode };
                store.Hospitals.Add(hospital);
                return hospital;
            }
        }

        public static DoctorCard Card(Store store, Account account)
        {
            var d = account.Doctor;
            lock (store.Sync)
                return new DoctorCard
                {
                    UserName = d.Name,
                    UserPhoto = d.Photo,
                    TitleName = d.TitleName,
                    HospitalName = d.HospitalName,
                    DepartmentName = d.DepartmentName,
                    CardUrl = "card/" + account.Id,
                    StartDate = d.StartDate
                };
        }

        public static List<int> ClinicTime(Store store, long doctorId)
        {
            var account = store.FindAccount(doctorId);
            if (account == null || account.Kind != UserType.Doctor)
                throw Http.Fail("医生不存在");
            lock (store.Sync)
                return account.ClinicTime.ToList();
        }

        /// <summary>Clinic days sent as a JSON list ("[1,3]") or as "1,3".</summary>
        static List<int> ParseDays(string text)
        {
            text = (text ?? string.Empty).Trim();
            try
            {
                if (text.StartsWith("["))
                    return JsonConvert.DeserializeObject<List<int>>(text);
                return text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            }
            catch (Exception)
            {
                throw Http.Fail("出诊时间格式错误");
            }
        }
    }
}
