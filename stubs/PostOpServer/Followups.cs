// Part of the PostOpServer stand-in: what the follow-up, team, chat and work-log endpoint groups
// keep beside the shared store (follow-up plans and their tasks, tags, handling records, patient
// applications, pennants, chat groups, check-ins and treating counts), and the rules they share:
// turning a follow-up template into the tasks a patient sees, case lists, statistics.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;
using PostOpServer.Endpoints;

namespace PostOpServer
{
    public partial class Store
    {
        /// <summary>The follow-up plan of each case (one per case), by case id.</summary>
        public readonly Dictionary<long, PlanRecord> Plans = new Dictionary<long, PlanRecord>();
        public readonly List<TaskRecord> Tasks = new List<TaskRecord>();
        public readonly List<TagRecord> Tags = new List<TagRecord>();
        public readonly List<HandlingEntry> Handlings = new List<HandlingEntry>();
        /// <summary>What a case carries beside its model (applications, focus, draft), by case id.</summary>
        public readonly Dictionary<long, CaseExtra> CaseExtras = new Dictionary<long, CaseExtra>();
        public readonly List<DoctorFlag> Pennants = new List<DoctorFlag>();
        public readonly List<ChatGroupRecord> ChatGroups = new List<ChatGroupRecord>();
        public readonly List<DoctorCheckIn> DoctorCheckIns = new List<DoctorCheckIn>();
        public readonly List<TreatingEntry> Treatings = new List<TreatingEntry>();
        public readonly Dictionary<long, DoctorTreatingTotalData> TreatingHistory = new Dictionary<long, DoctorTreatingTotalData>();
        /// <summary>Case counts a doctor entered by hand (by department category code), by doctor id.</summary>
        public readonly Dictionary<long, Dictionary<string, long>> CaseCountHistory = new Dictionary<long, Dictionary<string, long>>();

        public CaseExtra ExtraOf(long caseId)
        {
            lock (Sync)
            {
                CaseExtra e;
                if (!CaseExtras.TryGetValue(caseId, out e))
                    CaseExtras[caseId] = e = new CaseExtra { CaseId = caseId };
                return e;
            }
        }

        public CaseRecord FindCase(long caseId)
        {
            lock (Sync)
                return Cases.FirstOrDefault(c => c.Case.Id == caseId);
        }

        public TaskRecord FindTask(long taskId)
        {
            lock (Sync)
                return Tasks.FirstOrDefault(t => t.Id == taskId);
        }
    }

    /// <summary>A follow-up plan: the template it was made from and its state.</summary>
    public partial class PlanRecord
    {
        public long CaseId;
        public long DoctorId;
        public DateTime StartDate;
        public string Template;
        public long TemplateId;
        public FollowupStatus Status;
        public long TerminateType;
        public string TerminateComment;
        public DateTime Created = DateTime.Now;
    }

    /// <summary>One task of a plan (a follow-up item), and the patient's answer to it.</summary>
    public partial class TaskRecord
    {
        public long Id;
        public long CaseId;
        public int Type;
        public string Title;
        public string Content;
        public DateTime Due;
        public List<PatientFeedbackQuestion> Questions;
        public FollowupItemStatus Status = FollowupItemStatus.Created;
        public bool Custom;
        public DateTime? FeedbackTime;
        public DateTime? ExactDate;
        public FeedbackLevel? Level;
        public string Comment;
        public string FeedbackContent;
        public bool Viewed;
        public bool Replied;
        public readonly List<Picture> Pictures = new List<Picture>();
        public readonly List<long> TagIds = new List<long>();
        public string ReplayComment;
    }

    public partial class TagRecord
    {
        public Tag Tag;
        public long TeamId;
        public TagType Type;
        public long OwnerId;
    }

    /// <summary>A doctor's handling record of a case.</summary>
    public partial class HandlingEntry
    {
        public long Id;
        public long CaseId;
        public long DoctorId;
        public string TagIds;
        public string AttachmentIds;
        public string Comment;
        public string ReportDate;
        public bool PatientVisible;
        public DateTime Time = DateTime.Now;
    }

    public partial class CaseExtra
    {
        public long CaseId;
        public string PatientComment;
        public string DoctorComment;
        public List<Attachment> Attachments = new List<Attachment>();
        public DateTime StatusTime = DateTime.Now;
        public readonly HashSet<long> FocusedBy = new HashSet<long>();
        public string Draft;
        public readonly List<long> GuidedBy = new List<long>();
    }

    public partial class ChatGroupRecord
    {
        public ChatGroup Group;
        public readonly Dictionary<long, string> NickNames = new Dictionary<long, string>();
        public readonly HashSet<long> TrueName = new HashSet<long>();
        public readonly HashSet<long> Disturb = new HashSet<long>();
        public readonly List<ChatLine> Messages = new List<ChatLine>();
    }

    public partial class ChatLine
    {
        public long Id;
        public long UserId;
        public string UserName;
        public string Content;
        public int MessageType;
        public DateTime Time = DateTime.Now;
        public readonly HashSet<long> ReadBy = new HashSet<long>();
    }

    /// <summary>A doctor's treating counts of one day.</summary>
    public partial class TreatingEntry
    {
        public long Id;
        public long DoctorId;
        public DateTime RecordDate;
        public long ClinicNumber;
        public long AdmissionNumber;
        public long OperationNumber;
        public long DischargedNumber;
    }

    /// <summary>Rules shared by the follow-up, team, chat and work-log endpoint groups.</summary>
    public static class Fup
    {
        public static readonly string[] TaskTypeNames = { "", "医嘱", "紧急情况", "用药", "门诊复查", "检查", "问卷", "自评量表" };

        public static string TypeName(int type)
        {
            return type > 0 && type < TaskTypeNames.Length ? TaskTypeNames[type] : "随访";
        }

        // ---- request values ----------------------------------------------------------------

        public static DateTime? QDate(HttpContext ctx, string name)
        {
            DateTime d;
            var s = Http.Q(ctx, name);
            if (string.IsNullOrWhiteSpace(s))
                return null;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            throw Http.Fail("日期格式错误: " + s);
        }

        public static List<long> Ids(string text)
        {
            var result = new List<long>();
            foreach (var part in (text ?? string.Empty).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                long v;
                if (long.TryParse(part, out v))
                    result.Add(v);
            }
            return result;
        }

        public static string Clean(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? null : s.Trim();
        }

        // ---- cases ---------------------------------------------------------------------------

        /// <summary>A case in one of the doctor's teams (or made by the doctor).</summary>
        public static CaseRecord DoctorCase(Store store, Account doctor, long caseId)
        {
            lock (store.Sync)
            {
                var c = store.CasesOf(doctor.Id).FirstOrDefault(x => x.Case.Id == caseId);
                if (c == null)
                    throw Http.Fail("病历不存在");
                return c;
            }
        }

        /// <summary>A case of the patient.</summary>
        public static CaseRecord PatientCase(Store store, Account patient, long caseId)
        {
            lock (store.Sync)
            {
                var c = store.Cases.FirstOrDefault(x => x.Case.Id == caseId && x.Case.PatientId == patient.Id);
                if (c == null)
                    throw Http.Fail("病历不存在");
                return c;
            }
        }

        /// <summary>The cases the doctor works on (not the applications still waiting).</summary>
        public static List<CaseRecord> WorkCases(Store store, Account doctor, long teamId = 0)
        {
            lock (store.Sync)
                return store.CasesOf(doctor.Id)
                    .Where(c => c.Case.Status != TeamPatientStatus.Applying && c.Case.Status != TeamPatientStatus.Rejected && c.Case.Status != TeamPatientStatus.Removed && c.Case.Status != TeamPatientStatus.Quited)
                    .Where(c => teamId <= 0 || c.Case.TeamId == teamId)
                    .OrderByDescending(c => c.Created).ToList();
        }

        /// <summary>Copies the case fields of an add/modify request onto a case.</summary>
        public static void FillCase(Store store, Case c, HttpContext ctx)
        {
            Func<string, bool> has = name => ctx.Request.Query.ContainsKey(name);
            if (has("patientName")) c.PatientName = Clean(Http.Q(ctx, "patientName"));
            if (has("phone")) c.PatientMobile = Clean(Http.Q(ctx, "phone"));
            if (has("sex")) c.PatientSex = (SexType)Http.QInt(ctx, "sex", (int)SexType.Unkonwn);
            if (has("birthday")) c.PatientBirthday = QDate(ctx, "birthday");
            if (c.PatientBirthday.HasValue)
                c.PatientAge = Age(c.PatientBirthday.Value);
            foreach (var f in new[] { "nation", "marriage", "vocation", "work", "address", "emergencyContact", "emergencyMobile", "hisRemark", "admissionNumber", "bedNumber", "firstDiagnosis", "firstDiagnosisCode", "otherDiagnosis", "otherDiagnosisCodes", "operationNames", "operationCodes", "otherParas", "templateCode", "fictitiousName", "patientNum", "idNum", "comment" })
            {
                if (!has(f))
                    continue;
                var v = Clean(Http.Q(ctx, f));
                switch (f)
                {
                    case "nation": c.Nation = v; break;
                    case "marriage": c.Marriage = v; break;
                    case "vocation": c.Vocation = v; break;
                    case "work": c.WorkUnit = v; break;
                    case "address": c.Address = v; break;
                    case "emergencyContact": c.EmergencyContact = v; break;
                    case "emergencyMobile": c.EmergencyMobile = v; break;
                    case "hisRemark": c.HisRemark = v; break;
                    case "admissionNumber": c.AdmissionNumber = v; break;
                    case "bedNumber": c.BedNumber = v; break;
                    case "firstDiagnosis": c.FirstDiagnosis = v; break;
                    case "firstDiagnosisCode": c.FirstDiagnosisCode = v; break;
                    case "otherDiagnosis": c.OtherDiagnosis = v; break;
                    case "otherDiagnosisCodes": c.OtherDiagnosisCodes = v; c.OtherDiseaseCodes = v; break;
                    case "operationNames": c.OperationNames = v; break;
                    case "operationCodes": c.OperationCode = v; break;
                    case "otherParas": c.OtherParas = v; break;
                    case "templateCode": c.TemplateCode = v; break;
                    case "fictitiousName": c.FictitiousName = v; break;
                    case "patientNum": c.PatientNum = v; break;
                    case "idNum": c.IdNum = v; break;
                    case "comment": c.CaseComment = v; break;
                }
            }
            if (has("admissionDate")) c.AdmissionDate = QDate(ctx, "admissionDate");
            if (has("dischargeDate")) c.DischargeDate = QDate(ctx, "dischargeDate");
            if (has("operationDate")) c.OperationDate = QDate(ctx, "operationDate");
            if (has("clinicDate")) c.ClinicDate = QDate(ctx, "clinicDate");
            if (has("attendanceStatus")) c.AttendanceStatus = (AttendanceStatus)Http.QInt(ctx, "attendanceStatus");
            if (has("isOperation")) c.IsOperation = Http.QBool(ctx, "isOperation");
            if (has("tagIds"))
            {
                var ids = Ids(Http.Q(ctx, "tagIds"));
                lock (store.Sync)
                    c.Tags = store.Tags.Where(t => ids.Contains(t.Tag.Id)).Select(t => t.Tag).ToList();
            }
        }

        public static int Age(DateTime birthday)
        {
            var today = DateTime.Today;
            var age = today.Year - birthday.Year;
            if (birthday.Date > today.AddYears(-age))
                age--;
            return Math.Max(age, 0);
        }

        /// <summary>
        /// A new case of a team the doctor belongs to; a patient registered with the mobile is
        /// linked to it at once.
        /// </summary>
        public static CaseRecord AddCase(Store store, Account doctor, HttpContext ctx, TeamPatientStatus? status)
        {
            var teamId = Http.QLong(ctx, "teamId");
            if (teamId <= 0)
            {
                // A private patient (team 0) goes to the doctor's own team, the first that is not
                // public (the team the app takes as the doctor's); without one it is the doctor's
                // own case.
                var own = store.TeamsOf(doctor.Id).FirstOrDefault(t => !t.Team.IsPublic);
                teamId = own == null ? 0 : own.Team.Id;
            }
            var team = teamId == 0 ? null : MemberTeam(store, doctor, teamId);
            var c = new Case { Id = store.NextId(), TeamId = teamId, PatientSex = SexType.Unkonwn, Status = status, InstanceStatus = FollowupStatus.Impossible };
            c.TeamPatientId = c.Id;
            FillCase(store, c, ctx);
            if (string.IsNullOrWhiteSpace(c.PatientName))
                throw Http.Fail("请输入患者姓名");
            var patientId = Http.QLong(ctx, "patientId");
            lock (store.Sync)
            {
                Account patient = patientId > 0 ? store.FindAccount(patientId) : null;
                if (patient == null && !string.IsNullOrEmpty(c.PatientMobile))
                    patient = store.Accounts.FirstOrDefault(a => a.Kind == UserType.Patient && a.Mobile == c.PatientMobile);
                if (patient != null && patient.Kind == UserType.Patient)
                    c.PatientId = patient.Id;
                c.TeamGroups = GroupsOf(team, Http.Q(ctx, "groupIds"));
                var record = new CaseRecord { Case = c, CreatorId = doctor.Id };
                store.Cases.Add(record);
                return record;
            }
        }

        public static List<TeamGroup> GroupsOf(TeamRecord team, string groupIds)
        {
            var ids = Ids(groupIds);
            return (team == null || team.Team.Groups == null ? new List<TeamGroup>() : team.Team.Groups).Where(g => ids.Contains(g.Id)).ToList();
        }

        public static TeamRecord MemberTeam(Store store, Account doctor, long teamId)
        {
            var record = store.FindTeam(teamId);
            if (record == null)
                throw Http.Fail("团队不存在");
            lock (store.Sync)
                if (!record.Members.Any(m => m.AccountId == doctor.Id && m.Status == TeamDoctorStatus.Joined))
                    throw Http.Fail("您不是该团队成员");
            return record;
        }

        /// <summary>The case as the doctor reads it: its plan state, focus and follow-up items.</summary>
        public static Case View(Store store, CaseRecord record, long viewerId, bool withItems = false)
        {
            lock (store.Sync)
            {
                var c = record.Case;
                PlanRecord plan;
                c.InstanceStatus = store.Plans.TryGetValue(c.Id, out plan) ? PlanStatus(plan) : (store.ExtraOf(c.Id).Draft != null ? FollowupStatus.Drafted : FollowupStatus.Impossible);
                c.IsFavorite = store.ExtraOf(c.Id).FocusedBy.Contains(viewerId);
                if (c.PatientBirthday.HasValue)
                    c.PatientAge = Age(c.PatientBirthday.Value);
                var team = store.Teams.FirstOrDefault(t => t.Team.Id == c.TeamId);
                if (team != null && c.TeamGroups != null)
                    c.TeamGroups = (team.Team.Groups ?? new List<TeamGroup>()).Where(g => c.TeamGroups.Any(x => x.Id == g.Id)).ToList();
                c.TeamList = store.Teams.Where(t => t.Members.Any(m => m.AccountId == viewerId && m.Status == TeamDoctorStatus.Joined)).Select(t => t.Team).ToList();
                c.FollowupItems = withItems ? store.Tasks.Where(t => t.CaseId == c.Id).OrderBy(t => t.Due).Select(t => Item(store, t)).ToList() : null;
                return c;
            }
        }

        public static FollowupStatus PlanStatus(PlanRecord plan)
        {
            if (plan.Status == FollowupStatus.Released && plan.StartDate.Date <= DateTime.Today)
                plan.Status = FollowupStatus.Started;
            return plan.Status;
        }

        public static CaseGroup Group(Store store, CaseRecord record, long viewerId)
        {
            var c = View(store, record, viewerId);
            Account patient = c.PatientId.HasValue ? store.FindAccount(c.PatientId.Value) : null;
            return new CaseGroup
            {
                Id = (int)c.Id,
                PatientId = c.PatientId.HasValue ? (int?)c.PatientId.Value : null,
                Tags = c.Tags,
                FirstDiagnosis = c.FirstDiagnosis,
                OperationDate = c.OperationDate,
                OperationDateDisplay = c.OperationDate.HasValue ? c.OperationDate.Value.ToString("yyyy-MM-dd") : null,
                OperationNames = c.OperationNames,
                CreatedTime = record.Created,
                CreatedTimeDisplay = record.Created.ToString("yyyy-MM-dd"),
                InstanceStatus = c.InstanceStatus,
                UserName = c.PatientName,
                UserPhoto = patient == null ? null : patient.Profile.Photo,
                PatientName = c.PatientName,
                PatientBirthday = c.PatientBirthday,
                PatientSex = c.PatientSex,
                PatientAge = c.PatientAge ?? 0,
                PostOperationDate = PostOpText(c.OperationDate),
                PatientMobile = c.PatientMobile,
                TeamId = c.TeamId,
                TeamGroups = c.TeamGroups,
                IsFavorite = c.IsFavorite,
                AttendanceStatus = c.AttendanceStatus
            };
        }

        public static string PostOpText(DateTime? operationDate)
        {
            if (!operationDate.HasValue)
                return null;
            var days = (DateTime.Today - operationDate.Value.Date).Days;
            return days < 0 ? "术前" + (-days) + "天" : "术后" + days + "天";
        }

        /// <summary>The post-operation period bucket of a case ("circle" in the searches).</summary>
        public static string Circle(DateTime? operationDate)
        {
            if (!operationDate.HasValue)
                return "未手术";
            var days = (DateTime.Today - operationDate.Value.Date).Days;
            if (days < 0) return "术前";
            if (days <= 7) return "术后1周内";
            if (days <= 30) return "术后1月内";
            if (days <= 90) return "术后3月内";
            if (days <= 365) return "术后1年内";
            return "术后1年以上";
        }

        public const long SpecialTagId = 1;

        /// <summary>The case search shared by the list calls: every filter given narrows it.</summary>
        public static List<CaseRecord> Search(Store store, Account doctor, HttpContext ctx)
        {
            var list = WorkCases(store, doctor, Http.QLong(ctx, "teamId"));
            var attendance = Http.Q(ctx, "attendanceStatus");
            var first = Clean(Http.Q(ctx, "firstDiagnosis")) ?? Clean(Http.Q(ctx, "diseaseName"));
            var operation = Clean(Http.Q(ctx, "operationNames")) ?? Clean(Http.Q(ctx, "operationName"));
            var circle = Clean(Http.Q(ctx, "circle")) ?? Clean(Http.Q(ctx, "postOpDate"));
            var tags = Ids(Http.Q(ctx, "tagIds") ?? Http.Q(ctx, "tags"));
            var key = Clean(Http.Q(ctx, "key"));
            var group = Http.QLong(ctx, "teamGroupId");
            var isFup = Http.Q(ctx, "isFup");
            lock (store.Sync)
                return list.Where(r =>
                {
                    var c = r.Case;
                    if (!string.IsNullOrEmpty(attendance) && (int)c.AttendanceStatus != Http.QInt(ctx, "attendanceStatus"))
                        return false;
                    if (first != null && !(c.FirstDiagnosis ?? string.Empty).Contains(first))
                        return false;
                    if (operation != null && !(c.OperationNames ?? string.Empty).Contains(operation))
                        return false;
                    if (circle != null && Circle(c.OperationDate) != circle)
                        return false;
                    // Tag 1 is the doctor's special attention (the cases it focuses on).
                    if (tags.Contains(SpecialTagId) && !store.ExtraOf(c.Id).FocusedBy.Contains(doctor.Id))
                        return false;
                    if (tags.Any(t => t != SpecialTagId) && (c.Tags == null || !tags.Where(t => t != SpecialTagId).All(t => c.Tags.Any(x => x.Id == t))))
                        return false;
                    if (group > 0 && (c.TeamGroups == null || !c.TeamGroups.Any(g => g.Id == group)))
                        return false;
                    if (key != null && !((c.PatientName ?? string.Empty).Contains(key) || (c.PatientMobile ?? string.Empty).Contains(key)
                        || (c.FirstDiagnosis ?? string.Empty).Contains(key) || (c.OperationNames ?? string.Empty).Contains(key)))
                        return false;
                    if (isFup == "True" || isFup == "true")
                        return store.Plans.ContainsKey(c.Id) && store.Plans[c.Id].Status != FollowupStatus.Terminated;
                    return true;
                }).ToList();
        }

        /// <summary>Counts of cases per value, each with the url that lists them.</summary>
        public static List<PatientsStatistics> CountBy(IEnumerable<CaseRecord> cases, Func<Case, IEnumerable<string>> values, string url, string param, string category)
        {
            return cases.SelectMany(c => values(c.Case).Where(v => !string.IsNullOrWhiteSpace(v)).Distinct())
                .GroupBy(v => v).OrderByDescending(g => g.Count()).ThenBy(g => g.Key)
                .Select(g => new PatientsStatistics
                {
                    Count = g.Count(),
                    Display = g.Key,
                    Code = g.Key,
                    Category = category,
                    Url = url + "?" + param + "=" + Uri.EscapeDataString(g.Key)
                }).ToList();
        }

        public static IEnumerable<string> Split(string names)
        {
            return (names ?? string.Empty).Split(new[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }

        // ---- plans and tasks ---------------------------------------------------------------

        /// <summary>
        /// The items of a follow-up template: a JSON object with "items" ({type, title, content,
        /// day}), or a list of such items, or a template with "categories" (tpl/custom). Text that
        /// is none of these gives no items.
        /// </summary>
        public static List<TemplateItem> TemplateItems(string template)
        {
            if (string.IsNullOrWhiteSpace(template))
                return new List<TemplateItem>();
            try
            {
                var token = JToken.Parse(template);
                if (token.Type == JTokenType.Object && token["categories"] is JArray)
                    return Endpoints.CustomTemplateEndpoints.Tasks((JArray)token["categories"]).Where(i => !string.IsNullOrWhiteSpace(i.Title)).ToList();
                var items = token.Type == JTokenType.Array ? token : token["items"];
                if (items == null || items.Type != JTokenType.Array)
                    return new List<TemplateItem>();
                return items.ToObject<List<TemplateItem>>().Where(i => !string.IsNullOrWhiteSpace(i.Title)).ToList();
            }
            catch (JsonException)
            {
                return new List<TemplateItem>();
            }
        }

        /// <summary>
        /// Sets the case's plan from a template, starting on a date: the tasks still unanswered
        /// are made again from the template's items, the answered ones stay.
        /// </summary>
        public static PlanRecord Assign(Store store, CaseRecord record, Account doctor, DateTime startDate, string template, long templateId = 0)
        {
            if (string.IsNullOrWhiteSpace(template))
                throw Http.Fail("随访计划内容为空");
            lock (store.Sync)
            {
                PlanRecord plan;
                if (!store.Plans.TryGetValue(record.Case.Id, out plan))
                    store.Plans[record.Case.Id] = plan = new PlanRecord { CaseId = record.Case.Id };
                plan.DoctorId = doctor.Id;
                plan.StartDate = startDate.Date;
                plan.Template = template;
                plan.TemplateId = templateId;
                plan.Status = FollowupStatus.Released;
                PlanStatus(plan);
                store.Tasks.RemoveAll(t => t.CaseId == record.Case.Id && !t.Custom && t.Status == FollowupItemStatus.Created);
                foreach (var item in TemplateItems(template))
                {
                    if (store.Tasks.Any(t => t.CaseId == record.Case.Id && t.Title == item.Title && t.Due == startDate.Date.AddDays(item.Day)))
                        continue;
                    store.Tasks.Add(new TaskRecord
                    {
                        Id = store.NextId(),
                        CaseId = record.Case.Id,
                        Type = item.Type,
                        Title = item.Title,
                        Content = item.Content,
                        Questions = item.Questions,
                        Due = startDate.Date.AddDays(item.Day)
                    });
                }
                store.ExtraOf(record.Case.Id).Draft = null;
                record.Case.InstanceStatus = plan.Status;
                if (record.Case.PatientId.HasValue && doctor.Kind == UserType.Doctor)
                    store.AddNotice(record.Case.PatientId.Value, "随访计划", doctor.Name + "医生为您制定了随访计划", doctor.Name, "RecoverPlan", record.Case.Id);
                return plan;
            }
        }

        public static PlanRecord Plan(Store store, long caseId)
        {
            lock (store.Sync)
            {
                PlanRecord plan;
                if (!store.Plans.TryGetValue(caseId, out plan) || plan.Status == FollowupStatus.Deleted)
                    throw Http.Fail("该病历尚未制定随访计划");
                return plan;
            }
        }

        public static void EndPlan(Store store, long caseId, FollowupStatus status, long type, string comment)
        {
            var plan = Plan(store, caseId);
            lock (store.Sync)
            {
                plan.Status = status;
                plan.TerminateType = type;
                plan.TerminateComment = comment;
                store.Tasks.RemoveAll(t => t.CaseId == caseId && t.Status == FollowupItemStatus.Created && t.Due > DateTime.Today);
                var c = store.FindCase(caseId);
                if (c != null)
                {
                    c.Case.InstanceStatus = status;
                    c.Case.TerminalStatus = comment;
                }
            }
        }

        public static bool Done(TaskRecord t)
        {
            return t.Status == FollowupItemStatus.Feedbacked || t.Status == FollowupItemStatus.Processed;
        }

        public static FollowupItem Item(Store store, TaskRecord t)
        {
            var c = store.FindCase(t.CaseId);
            var op = c == null ? null : c.Case.OperationDate;
            var status = t.Status;
            if (status == FollowupItemStatus.Created && t.Due < DateTime.Today)
                status = FollowupItemStatus.Expired;
            return new FollowupItem
            {
                Id = (int)t.Id,
                Status = status,
                FeedbackTime = t.FeedbackTime,
                FeedbackLevel = t.Level,
                MessageCount = Notes(store, t.Id).Count,
                ItemTitle = t.Title,
                ItemCategory = TypeName(t.Type),
                PostOperationDate = PostOpOf(store, t.CaseId, t.Due),
                PostOperationDateCategory = t.Due.ToString("yyyy-MM"),
                ItemEventDisplay = t.Due.ToString("yyyy-MM-dd")
            };
        }

        public static FollowupTask Task(TaskRecord t)
        {
            return new FollowupTask
            {
                TaskId = t.Id,
                Category = TypeName(t.Type),
                FollowupItemType = (FollowupItemType)Math.Max(1, Math.Min(7, t.Type)),
                Title = t.Title,
                Weight = 1,
                IsCreated = Done(t),
                DateDisplay = t.Due.ToString("yyyy-MM-dd"),
                IsPatientCustom = t.Custom,
                FollowupGuide = string.IsNullOrEmpty(t.Content) ? null : new FollowupGuide { Title = t.Content }
            };
        }

        public static List<FeedbackNote> Notes(Store store, long taskId)
        {
            lock (store.Sync)
            {
                var f = store.Feedbacks.FirstOrDefault(x => x.FupItemId == taskId);
                return f == null ? new List<FeedbackNote>() : f.Notes.ToList();
            }
        }

        public static FollowupTaskDetail Detail(Store store, TaskRecord t)
        {
            lock (store.Sync)
            {
                var record = store.FindCase(t.CaseId);
                var c = record == null ? new Case() : record.Case;
                var team = store.Teams.FirstOrDefault(x => x.Team.Id == c.TeamId);
                var patient = c.PatientId.HasValue ? store.FindAccount(c.PatientId.Value) : null;
                PlanRecord plan;
                store.Plans.TryGetValue(t.CaseId, out plan);
                return new FollowupTaskDetail
                {
                    CaseId = t.CaseId,
                    PatientPhoto = patient == null ? null : patient.Profile.Photo,
                    PatientName = c.PatientName,
                    PatientAge = c.PatientAge ?? 0,
                    PatientSex = c.PatientSex,
                    AttendanceStatus = c.AttendanceStatus,
                    TeamId = c.TeamId,
                    TeamName = team == null ? null : team.Team.Name,
                    FirstDiagnosis = c.FirstDiagnosis,
                    OperationName = c.OperationNames,
                    TaskId = t.Id,
                    Title = t.Title,
                    Category = TypeName(t.Type),
                    CategoryIndex = (FollowupItemType)Math.Max(1, Math.Min(7, t.Type)),
                    TaskStatus = !Done(t) ? (FeedbackStatus?)null : t.Replied ? FeedbackStatus.Replied : t.Viewed ? FeedbackStatus.Viewed : FeedbackStatus.Feedbacked,
                    TaskComment = t.Content,
                    FeedbackTime = t.FeedbackTime,
                    FeedbackLevel = t.Level,
                    FeedbackComment = t.Comment,
                    FeedbackItems = Surveys.Answers(t.FeedbackContent),
                    MessageCount = Notes(store, t.Id).Count,
                    ExactDate = t.ExactDate,
                    Pictures = t.Pictures.Select(p => p.Url).ToList(),
                    Tags = store.Tags.Where(x => t.TagIds.Contains(x.Tag.Id)).Select(x => x.Tag).ToList(),
                    Messages = Notes(store, t.Id).Select(n => new Message
                    {
                        UserType = n.Kind,
                        UserName = NameOf(store, n.AccountId),
                        Msg = n.Comment,
                        MessageTime = n.Time
                    }).ToList(),
                    FollowupGuide = string.IsNullOrEmpty(t.Content) ? null : new FollowupGuide { Title = t.Content },
                    InstanceStatus = plan == null ? (FollowupStatus?)null : PlanStatus(plan),
                    ReplayComment = t.ReplayComment
                };
            }
        }

        public static string NameOf(Store store, long accountId)
        {
            var a = store.FindAccount(accountId);
            return a == null ? null : a.Name;
        }

        /// <summary>
        /// The patient answers a task: its content, comment and photos are kept, the feedback
        /// record the doctor reads is filled, and the team's doctors see a dynamic.
        /// </summary>
        public static SaveFeedbackResult Answer(Store store, Account patient, TaskRecord t, string comment, DateTime? exactDate, string content, List<Attachment> files)
        {
            lock (store.Sync)
            {
                t.Status = FollowupItemStatus.Feedbacked;
                t.FeedbackTime = DateTime.Now;
                t.ExactDate = exactDate;
                t.Comment = Clean(comment) ?? t.Comment;
                if (!string.IsNullOrWhiteSpace(content))
                    t.FeedbackContent = content;
                t.Level = LevelOf(content);
                t.Viewed = false;
                t.Replied = false;
                foreach (var f in files ?? new List<Attachment>())
                    t.Pictures.Add(new Picture { PictureId = f.Id, Url = f.Url, Created = DateTime.Now, UserId = patient.Id, Category = TypeName(t.Type) });
                var record = store.FeedbackFor(t.Id);
                var fb = record.Feedback;
                fb.FollowupInstanceId = t.CaseId;
                fb.FollowupItem = t.Title;
                fb.FollowupItemCategory = TypeName(t.Type);
                fb.Status = FollowupItemStatus.Feedbacked;
                fb.FeedBackUserId = patient.Id;
                fb.FeedBackUserName = patient.Name;
                fb.FeedbackDateTime = Http.Now();
                fb.FeedbackLevel = t.Level.HasValue ? (long?)(long)t.Level.Value : null;
                fb.Pictures = t.Pictures.ToList();
                record.Content = t.FeedbackContent;
                record.Handled = false;
                if (!string.IsNullOrWhiteSpace(comment))
                    record.Notes.Add(new FeedbackNote { AccountId = patient.Id, Kind = UserType.Patient, Comment = comment.Trim() });
                var c = store.FindCase(t.CaseId);
                if (c != null)
                {
                    var team = store.Teams.FirstOrDefault(x => x.Team.Id == c.Case.TeamId);
                    var doctors = team == null ? new List<long> { c.CreatorId } : team.Members.Where(m => m.Status == TeamDoctorStatus.Joined).Select(m => m.AccountId).ToList();
                    foreach (var d in doctors)
                        store.AddDynamic(d, new PatientDynamic
                        {
                            PatientName = c.Case.PatientName,
                            PatientAge = c.Case.PatientAge ?? 0,
                            PatientSex = c.Case.PatientSex,
                            PatientPhoto = patient.Profile.Photo,
                            FollowupItemId = t.Id,
                            FollowupItemType = (FollowupItemType)Math.Max(1, Math.Min(7, t.Type)),
                            AttendanceStatus = c.Case.AttendanceStatus,
                            Disease = c.Case.FirstDiagnosis,
                            Message = patient.Name + "完成了" + t.Title,
                            BusinessId = t.Id,
                            NoticeType = NoticeType.PatientDoTask,
                            RouteName = "FupTask/" + t.Id,
                            RouteType = Mirolor.XCore.IM.IMApplicationType.View
                        });
                }
                var done = store.Tasks.Where(x => x.CaseId == t.CaseId).ToList();
                return new SaveFeedbackResult
                {
                    ItemId = (int)t.Id,
                    RecoveryWeight = done.Count == 0 ? 0 : done.Count(Done) * 100 / done.Count,
                    Reassure = 0,
                    Message = "反馈已提交"
                };
            }
        }

        /// <summary>The worst level chosen in a feedback content ("level" of the chosen answers).</summary>
        public static FeedbackLevel? LevelOf(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return FeedbackLevel.Green;
            try
            {
                var levels = JToken.Parse(content).SelectTokens("$..level").Select(v => v.ToString()).ToList();
                var worst = FeedbackLevel.Green;
                foreach (var l in levels)
                {
                    FeedbackLevel parsed;
                    int n;
                    if (int.TryParse(l, out n) && n >= 0 && n <= 4)
                        parsed = (FeedbackLevel)n;
                    else if (!Enum.TryParse(l, true, out parsed))
                        continue;
                    if (parsed > worst && parsed != FeedbackLevel.Exception)
                        worst = parsed;
                }
                return worst;
            }
            catch (JsonException)
            {
                return FeedbackLevel.Green;
            }
        }

        /// <summary>The doctor's reply on a task: the patient reads it and gets a notice.</summary>
        public static void Reply(Store store, Account doctor, TaskRecord t, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
                throw Http.Fail("请输入回复内容");
            lock (store.Sync)
            {
                var record = store.FeedbackFor(t.Id);
                record.Notes.Add(new FeedbackNote { AccountId = doctor.Id, Kind = UserType.Doctor, Comment = message.Trim() });
                record.Feedback.JudgeDoctorId = doctor.Id;
                record.Feedback.JudgeDoctorName = doctor.Name;
                record.Feedback.JudgeComment = message.Trim();
                record.Feedback.JudgeTime = DateTime.Now;
                t.Viewed = true;
                t.Replied = true;
                var c = store.FindCase(t.CaseId);
                if (c != null && c.Case.PatientId.HasValue)
                    store.AddNotice(c.Case.PatientId.Value, "医生回复", doctor.Name + "医生回复了您的" + t.Title + ": " + message.Trim(), doctor.Name, "FupTask", t.Id);
                if (c != null && c.Case.PatientId.HasValue)
                    store.Push(c.Case.PatientId.Value, NoticeType.DoctorReplyFollowupItem);
            }
        }

        public static TaskRecord DoctorTask(Store store, Account doctor, long taskId)
        {
            var t = store.FindTask(taskId);
            if (t == null)
                throw Http.Fail("随访任务不存在");
            DoctorCase(store, doctor, t.CaseId);
            return t;
        }

        public static TaskRecord PatientTask(Store store, Account patient, long taskId)
        {
            var t = store.FindTask(taskId);
            if (t == null)
                throw Http.Fail("随访任务不存在");
            PatientCase(store, patient, t.CaseId);
            return t;
        }

        /// <summary>The plan's tasks as the follow-up plan list (grouped per due date).</summary>
        public static List<JObject> PlanList(Store store, long caseId)
        {
            lock (store.Sync)
                return store.Tasks.Where(t => t.CaseId == caseId).OrderBy(t => t.Due).GroupBy(t => t.Due).Select(g => JObject.FromObject(new
                {
                    date = g.Key.ToString("yyyy-MM-dd"),
                    postOperationDate = PostOpOf(store, caseId, g.Key),
                    items = g.Select(t => Item(store, t)).ToList()
                })).ToList();
        }

        public static List<JObject> PlanFromItems(IEnumerable<TemplateItem> items, DateTime start)
        {
            return items.OrderBy(i => i.Day).GroupBy(i => i.Day).Select(g => JObject.FromObject(new
            {
                date = start.AddDays(g.Key).ToString("yyyy-MM-dd"),
                postOperationDate = "术后" + g.Key + "天",
                items = g.Select(i => new { itemTitle = i.Title, itemCategory = TypeName(i.Type), content = i.Content }).ToList()
            })).ToList();
        }

        static string PostOpOf(Store store, long caseId, DateTime due)
        {
            var c = store.FindCase(caseId);
            if (c == null || !c.Case.OperationDate.HasValue)
                return due.ToString("yyyy-MM-dd");
            return "术后" + (due - c.Case.OperationDate.Value.Date).Days + "天";
        }

        /// <summary>A page of a list; pageNumber counts from 0 like the other groups' lists.</summary>
        public static PageableDto<T> Page<T>(HttpContext ctx, IEnumerable<T> items)
        {
            return Http.Page(items, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20));
        }

        public static TeamPatient TeamPatientOf(Store store, CaseRecord record)
        {
            lock (store.Sync)
            {
                var c = record.Case;
                var extra = store.ExtraOf(c.Id);
                var team = store.Teams.FirstOrDefault(t => t.Team.Id == c.TeamId);
                var patient = c.PatientId.HasValue ? store.FindAccount(c.PatientId.Value) : null;
                return new TeamPatient
                {
                    Id = c.Id,
                    CaseId = (int)c.Id,
                    PatientId = (int)(c.PatientId ?? 0),
                    UserName = c.PatientName,
                    Sex = c.PatientSex,
                    Mobile = c.PatientMobile,
                    IdNumber = c.IdNum,
                    Region = patient == null ? null : patient.Profile.Region,
                    RegionFullName = patient == null ? null : patient.Profile.RegionFullName,
                    Address = c.Address,
                    Age = c.PatientAge,
                    Birthday = c.PatientBirthday,
                    UserPhoto = patient == null ? null : patient.Profile.Photo,
                    TeamName = team == null ? null : team.Team.Name,
                    TeamCode = team == null ? 0 : team.Team.Code,
                    TeamId = c.TeamId,
                    Status = c.Status,
                    AttendanceStatus = c.AttendanceStatus,
                    ClinicDate = c.ClinicDate,
                    AdmissionDate = c.AdmissionDate,
                    OperationDate = c.OperationDate,
                    DischargeDate = c.DischargeDate,
                    BedNumber = c.BedNumber,
                    IsOperation = c.IsOperation,
                    LastModifiedTime = extra.StatusTime,
                    PatientComment = extra.PatientComment,
                    DoctorComment = extra.DoctorComment,
                    CreatedTime = record.Created,
                    Attachments = extra.Attachments.ToList()
                };
            }
        }
    }
}
