// Stand-in for the product server's database: everything the PostOpServer endpoints keep, held in
// memory for the life of the process. Other endpoint groups add their entities in new files as
// further `partial class Store` parts; lock Sync around every read and write of these lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class Store
    {
        /// <summary>Lock this around every read or write of the lists below.</summary>
        public readonly object Sync = new object();

        long lastId = 1000;

        public Store(ReferenceData reference)
        {
            Reference = reference;
            Hospitals.AddRange(reference.Hospitals);
            foreach (var h in Hospitals)
                lastId = Math.Max(lastId, h.Id);
        }

        public ReferenceData Reference { get; private set; }

        /// <summary>A new id, unique over all entities of the store.</summary>
        public long NextId()
        {
            return Interlocked.Increment(ref lastId);
        }

        public int NextIntId()
        {
            return (int)NextId();
        }

        // ---- tokens and accounts -----------------------------------------------------------

        public readonly List<Session> Sessions = new List<Session>();
        public readonly List<Account> Accounts = new List<Account>();
        /// <summary>Verification codes by purpose ("register" / "reset") and mobile.</summary>
        public readonly Dictionary<string, string> SmsCodes = new Dictionary<string, string>();

        public Session FindSession(string token)
        {
            if (string.IsNullOrEmpty(token))
                return null;
            lock (Sync)
                return Sessions.FirstOrDefault(s => s.Token == token);
        }

        public Account FindAccount(long id)
        {
            lock (Sync)
                return Accounts.FirstOrDefault(a => a.Id == id);
        }

        public Account FindAccount(UserType kind, string mobile)
        {
            lock (Sync)
                return Accounts.FirstOrDefault(a => a.Kind == kind && a.Mobile == mobile);
        }

        public IEnumerable<Account> Doctors
        {
            get { return Accounts.Where(a => a.Kind == UserType.Doctor); }
        }

        public IEnumerable<Account> Patients
        {
            get { return Accounts.Where(a => a.Kind == UserType.Patient); }
        }

        // ---- common data -------------------------------------------------------------------

        /// <summary>The reference hospitals and those users created.</summary>
        public readonly List<Hospital> Hospitals = new List<Hospital>();
        /// <summary>Suggestions sent with "feedback" (the app's opinion page).</summary>
        public readonly List<UserFeedback> UserFeedbacks = new List<UserFeedback>();

        // ---- teams and cases ---------------------------------------------------------------

        public readonly List<TeamRecord> Teams = new List<TeamRecord>();
        public readonly List<CaseRecord> Cases = new List<CaseRecord>();
        public readonly List<FamilyMember> FamilyMembers = new List<FamilyMember>();

        public TeamRecord FindTeam(long teamId)
        {
            lock (Sync)
                return Teams.FirstOrDefault(t => t.Team.Id == teamId);
        }

        /// <summary>Teams the doctor has joined (or leads).</summary>
        public List<TeamRecord> TeamsOf(long doctorId)
        {
            lock (Sync)
                return Teams.Where(t => t.Members.Any(m => m.AccountId == doctorId && m.Status == TeamDoctorStatus.Joined)).ToList();
        }

        /// <summary>
        /// The team as one doctor sees it: a copy with the doctor count, the leader and the
        /// viewer's own status filled in.
        /// </summary>
        public Team TeamFor(TeamRecord record, long viewerId)
        {
            lock (Sync)
            {
                var t = Newtonsoft.Json.JsonConvert.DeserializeObject<Team>(Newtonsoft.Json.JsonConvert.SerializeObject(record.Team));
                if (t.Groups == null)
                    t.Groups = new List<TeamGroup>();
                t.DoctorNumber = record.Members.Count(m => m.Status == TeamDoctorStatus.Joined);
                var leader = FindAccount(record.LeaderId);
                t.Leader = leader == null ? null : leader.Name;
                t.LeaderPhoto = leader == null ? null : leader.Profile.Photo;
                var me = record.Members.FirstOrDefault(m => m.AccountId == viewerId);
                if (me != null)
                    t.UserStatus = me.Status;
                return t;
            }
        }

        /// <summary>Cases in the doctor's teams or created by the doctor.</summary>
        public List<CaseRecord> CasesOf(long doctorId)
        {
            lock (Sync)
            {
                var teamIds = TeamsOf(doctorId).Select(t => (long)t.Team.Id).ToList();
                return Cases.Where(c => c.CreatorId == doctorId || teamIds.Contains(c.Case.TeamId)).ToList();
            }
        }

        // ---- notices, dynamics, feedback ---------------------------------------------------

        public readonly List<NoticeRecord> Notices = new List<NoticeRecord>();
        public readonly List<DynamicRecord> Dynamics = new List<DynamicRecord>();
        public readonly List<FeedbackRecord> Feedbacks = new List<FeedbackRecord>();
        public readonly List<CheckInRecord> CheckIns = new List<CheckInRecord>();

        /// <summary>
        /// The open follow-up tasks of a case for the patient's home list (v2/pt/portal/list).
        /// The follow-up endpoint group sets it in its Map; unset, the list shows none.
        /// </summary>
        public Func<CaseRecord, List<FollowupTask>> PortalTasks;

        /// <summary>Adds a notice for an account (portal "notice" list); a route makes it open that page.</summary>
        public Notice AddNotice(long accountId, string title, string content, string builderName = null, string route = null, long businessId = 0)
        {
            var n = new Notice
            {
                Id = NextIntId(),
                Title = title,
                Content = content,
                BuilderName = builderName,
                RouteName = route == null ? null : route + "/" + businessId,
                RouteType = route == null ? Mirolor.XCore.IM.IMApplicationType.Direction : Mirolor.XCore.IM.IMApplicationType.View,
                BusinessId = businessId,
                EventTime = DateTime.Now,
                EventTimeDisplay = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
            };
            lock (Sync)
                Notices.Add(new NoticeRecord { AccountId = accountId, Notice = n });
            return n;
        }

        /// <summary>Adds a patient event to a doctor's dynamic list (doctor portal "dynamic").</summary>
        public PatientDynamic AddDynamic(long doctorId, PatientDynamic dynamic)
        {
            dynamic.NoticeId = NextId();
            dynamic.EventTime = DateTime.Now;
            dynamic.EventTimeDisplay = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            lock (Sync)
                Dynamics.Add(new DynamicRecord { DoctorId = doctorId, Dynamic = dynamic });
            Push(doctorId, dynamic.NoticeType);
            return dynamic;
        }

        /// <summary>The feedback record of a follow-up item, made when first asked for.</summary>
        public FeedbackRecord FeedbackFor(long fupItemId)
        {
            lock (Sync)
            {
                var record = Feedbacks.FirstOrDefault(f => f.FupItemId == fupItemId);
                if (record == null)
                {
                    record = new FeedbackRecord
                    {
                        FupItemId = fupItemId,
                        Feedback = new Feedback { Status = FollowupItemStatus.Created, FeedbackItems = new List<FeedbackItem>(), Comments = new List<FeedbackComment>(), Pictures = new List<Picture>() }
                    };
                    Feedbacks.Add(record);
                }
                return record;
            }
        }

        // ---- templates and guides ----------------------------------------------------------

        public readonly List<TemplateRecord> Templates = new List<TemplateRecord>();
        public readonly List<DraftRecord> Drafts = new List<DraftRecord>();
        /// <summary>Diagnoses and operations doctors added (beside the reference ones).</summary>
        public readonly List<DiagnosisItem> AddedDiagnoses = new List<DiagnosisItem>();
        public readonly List<OperationItemData> AddedOperations = new List<OperationItemData>();
        public readonly List<GuideSend> GuideSends = new List<GuideSend>();
        public readonly List<GuideFeedback> GuideFeedbacks = new List<GuideFeedback>();
        public readonly Dictionary<long, int> GuideViews = new Dictionary<long, int>();

        // ---- uploaded files ----------------------------------------------------------------

        public readonly Dictionary<string, StoredFile> Files = new Dictionary<string, StoredFile>();

        /// <summary>
        /// Keeps an uploaded file; it is served back at "/files/{id}{ext}" (the Attachment's Url,
        /// which the client puts after its image host).
        /// </summary>
        public Attachment AddFile(string fileName, byte[] bytes)
        {
            var id = NextId();
            var name = id + Path.GetExtension(fileName ?? string.Empty);
            lock (Sync)
                Files[name] = new StoredFile { Name = name, OriginalName = fileName, Bytes = bytes };
            return new Attachment { Id = id, Url = "files/" + name };
        }
    }

    /// <summary>A token issued to a device; login binds an account to it.</summary>
    public partial class Session
    {
        public string Token;
        public Device Device;
        public long? AccountId;
        /// <summary>Set when the bound account logged in with another token.</summary>
        public bool LoggedInElsewhere;
        public DateTime Created = DateTime.Now;

        /// <summary>Doctor for the doctor app (appType 0), Patient for the patient app.</summary>
        public UserType AppUserType
        {
            get { return Device != null && Device.AppType == 1 ? UserType.Patient : UserType.Doctor; }
        }
    }

    /// <summary>A registered user: its login, password and profile (a Doctor or a Patient).</summary>
    public partial class Account
    {
        public long Id;
        public UserType Kind;
        public string Mobile;
        public string Password;
        public User Profile;
        public DateTime Created = DateTime.Now;
        /// <summary>Weekdays of the doctor's clinic (dr/base/clinicTime).</summary>
        public List<int> ClinicTime = new List<int>();
        public bool MakePhysicalCard;
        /// <summary>The day the patient app last asked for the patient's context.</summary>
        public DateTime? LastContextDay;
        public int ShareCount;

        public Doctor Doctor
        {
            get { return Profile as Doctor; }
        }

        public Patient Patient
        {
            get { return Profile as Patient; }
        }

        public string Name
        {
            get { return Profile == null ? null : Profile.Name; }
        }
    }

    public partial class UserFeedback
    {
        public long Id;
        public long AccountId;
        public string Content;
        public DateTime Time = DateTime.Now;
    }

    /// <summary>A team (the model the client reads) and its doctors.</summary>
    public partial class TeamRecord
    {
        public Team Team;
        public long LeaderId;
        public long CreatorId;
        public readonly List<TeamMember> Members = new List<TeamMember>();
        public DateTime Created = DateTime.Now;
    }

    public partial class TeamMember
    {
        public long AccountId;
        public TeamDoctorStatus Status;
        public string Role;
        public bool IsAdmin;
    }

    /// <summary>A case (patient record of a team; the model the client reads).</summary>
    public partial class CaseRecord
    {
        public Case Case;
        public long CreatorId;
        public DateTime Created = DateTime.Now;
    }

    public partial class FamilyMember
    {
        public long Id;
        public long PatientId;
        public string FullName;
        public string Mobile;
        public string Relation;
    }

    public partial class NoticeRecord
    {
        public long AccountId;
        public Notice Notice;
    }

    public partial class DynamicRecord
    {
        public long DoctorId;
        public PatientDynamic Dynamic;
    }

    /// <summary>The feedback of one follow-up item and its comments.</summary>
    public partial class FeedbackRecord
    {
        public long FupItemId;
        public Feedback Feedback;
        public string Content;
        public bool Handled;
        public readonly List<FeedbackNote> Notes = new List<FeedbackNote>();
    }

    public partial class FeedbackNote
    {
        public long AccountId;
        public UserType Kind;
        public string Comment;
        public DateTime Time = DateTime.Now;
    }

    public partial class CheckInRecord
    {
        public long PatientId;
        public DateTime Date;
    }

    /// <summary>A follow-up template saved by a doctor (the template text is kept as sent).</summary>
    public partial class TemplateRecord
    {
        public long Id;
        public long OwnerId;
        public long TeamId;
        public string DepartmentCode;
        public string Name;
        public string Comment;
        public bool IsPublic;
        public string Content;
        public DateTime Updated = DateTime.Now;
    }

    public partial class DraftRecord
    {
        public long Id;
        public long OwnerId;
        public long PatientId;
        public string StartDate;
        public string Template;
        public bool Published;
    }

    public partial class GuideSend
    {
        public long GuideId;
        public long CaseId;
        public long DoctorId;
        public DateTime Time = DateTime.Now;
    }

    public partial class GuideFeedback
    {
        public long GuideId;
        public long AccountId;
        public string Feedback;
        public DateTime Time = DateTime.Now;
    }

    public partial class StoredFile
    {
        public string Name;
        public string OriginalName;
        public byte[] Bytes;
    }
}
