/*
 * Wraps the doctor-team endpoints of a remote service as task-returning methods for managing
 * teams, team groups, member doctors and patient applications. Each method builds a request with
 * the inherited CreateRequest from a relative path, an HTTP method and "key=value" parameter
 * strings. It then runs that request with ExecuteWithToken, passing the expected result type as
 * the type argument. Most methods do this inside Task.Run, so the request is built off the
 * caller's thread; GetDoctorFlagAsync and UpdateCaseAttendanceAsync instead return
 * ExecuteWithToken's task directly. The class holds no state of its own beyond the MethodPath it
 * reports to its base.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public partial class DoctorTeamService : DoctorBaseWebService, IDoctorTeamService
    {
        public DoctorTeamService()
		{

		}

        /// <summary>
        /// Service-wide path handed to the base class through this override; every method below
        /// passes only a short relative segment such as /group or /patient/invite to CreateRequest.
        /// </summary>
        protected override string MethodPath
        {
            get
            {
                return "/services/dr/team";
            }
        }

        /// <summary>
        /// Fetches group statistics for one team with GET /group/statistic. teamId is a string and
        /// is concatenated as given, so a null teamId still produces the parameter "teamId=" with
        /// an empty value.
        /// </summary>
        public Task<List<TeamGroup>> GroupStatisticAsync(string teamId)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/group/statistic", 
                                            Method.Get, 
                                            "teamId="+teamId);
                return ExecuteWithToken<List<TeamGroup>>(request);
            });
        }

        /// <summary>
        /// Deletes a group by id with DELETE /group; it builds exactly the same request as
        /// DeleteGroupAsync further down.
        /// </summary>
        public Task<string> DeleteGroup(int teamGroupId)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/group",
                                            Method.Delete,
                                            "teamGroupId=" + teamGroupId);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Renames a group with PUT /group, sending teamGroupId and groupName; ModifyGroupAsync
        /// builds an identical request.
        /// </summary>
        public Task<string> UpdateGroupAsync(int teamGroupId, string groupName)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/group",
                                            Method.Put,
                                            "teamGroupId=" + teamGroupId, 
                                            "groupName="+ groupName);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Creates a group with POST /group and returns the TeamGroup the server replies with. The
        /// first argument is sent under the key teamId, not teamGroupId, so a call with 7 and "A"
        /// sends "teamId=7" and "groupName=A".
        /// </summary>
        public Task<TeamGroup> CreateGroupAsync(int teamGroupId, string groupName)
        {
            return Task.Run(() => {
                var request = CreateRequest("/group",
                                            Method.Post,
                                            "teamId=" + teamGroupId, 
                                            "groupName=" + groupName);
                return ExecuteWithToken<TeamGroup>(request);
            });
        }

        /// <summary>
        /// Creates a team from its name alone and returns the server's reply as a string rather
        /// than a Team.
        /// </summary>
        public Task<string> CreateTeamAsync(string teamName)
        {
            return Task.Run(() => {
                var request = CreateRequest("/add",
                                            Method.Post, 
                                            "teamName=" + teamName);
                return ExecuteWithToken<string>(request);
            });
        }
        /// <summary>
        /// Lists the current doctor's teams with a parameterless GET /teams.
        /// </summary>
        public Task<List<Team>> GetMyTeamsAsync()
        {
            return Task.Run(() => {
                var request = CreateRequest("/teams",
                                            Method.Get);
                return ExecuteWithToken<List<Team>>(request);
            });
        }

        /// <summary>
        /// Returns the doctors in the team whose id is given; the int is rendered in decimal, so 12
        /// becomes "teamId=12".
        /// </summary>
        public Task<List<TeamDoctor>> GetDoctorListByTeamAsync(int id)
        {
            return Task.Run(() => {
                var request = CreateRequest("/doctors",
                                            Method.Get,
                                            "teamId="+id);
                return ExecuteWithToken<List<TeamDoctor>>(request);
            });
        }

        /// <summary>
        /// Invites a doctor into a team by mobile number and user name, and returns the Team from
        /// the reply. The parameters go in the order mobile, userName, teamId.
        /// </summary>
        public Task<Team> InviteDoctorAsync(string mobile, string userName, int teamId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/inviteDoctor",
                                            Method.Post, 
                                            "mobile="+mobile, 
                                            "userName="+userName, 
                                            "teamId="+teamId.ToString());
                return ExecuteWithToken<Team>(request);
            });
        }

        /// <summary>
        /// Sends an invitation again to a user already known by id, so unlike InviteDoctorAsync no
        /// mobile number or name is passed.
        /// </summary>
        public Task<string> ReinviteDoctorAsync(int userId, int teamId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/reInviteDoctor",
                                            Method.Post, 
                                            "userId="+userId.ToString(), 
                                            "teamId="+teamId.ToString());
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Removes a doctor from a team with DELETE /removeDoctor; it needs both the user id and
        /// the team id.
        /// </summary>
        public Task<string> RemoveDoctorAsync(int userId, int teamId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/removeDoctor",
                                            Method.Delete, 
                                            "userId="+userId.ToString(), 
                                            "teamId="+teamId.ToString());
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Makes the given user the leader of the given team with POST /leader.
        /// </summary>
        public Task<string> SetTeamLeaderAsync(int userId, int teamId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/leader",
                                            Method.Post,
                                            "userId=" + userId.ToString(),
                                            "teamId=" + teamId.ToString());
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Gets the group list with a parameterless GET /group/list; the result is typed as a list
        /// of Team, not TeamGroup.
        /// </summary>
        public Task<List<Team>> GetGroupListAsync()
        {
            return Task.Run(() => {
                var request = CreateRequest("/group/list",
                                            Method.Get);
                return ExecuteWithToken<List<Team>>(request);
            });
        }

        /// <summary>
        /// Renames a team with PUT /update and returns the Team from the reply.
        /// </summary>
        public Task<Team> UpdateTeamAsync(int teamId, string teamName)
        {
            return Task.Run(() => {
                var request = CreateRequest("/update",
                                            Method.Put,
                                            "teamId="+teamId.ToString(),
                                            "teamName="+teamName);
                return ExecuteWithToken<Team>(request);
            });
        }

        /// <summary>
        /// Reorders one group with POST /group/sort. beforeId is a string and is sent as given,
        /// next to the numeric teamGroupId.
        /// </summary>
        public Task<string> PostGroupSortAsync(int teamGroupId, string beforeId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/group/sort",
                                            Method.Post,
                                            "teamGroupId=" + teamGroupId,
                                            "beforeId=" + beforeId);
                return ExecuteWithToken<string>(request);
            });
        }
 
        /// <summary>
        /// Builds the same PUT /group request as UpdateGroupAsync, with teamGroupId and groupName.
        /// </summary>
        public Task<string> ModifyGroupAsync(int teamGroupId, string groupName)
        {
            return Task.Run(() => {
                var request = CreateRequest("/group",
                                            Method.Put,
                                            "teamGroupId=" + teamGroupId,
                                            "groupName=" + groupName);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Builds the same DELETE /group request as DeleteGroup.
        /// </summary>
        public Task<string> DeleteGroupAsync(int teamGroupId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/group",
                                            Method.Delete,
                                            "teamGroupId=" + teamGroupId);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Sends a whole group order for a team to /group/sync. All ids travel in the one string
        /// teamGroupIds under the singular key teamGroupId, and this method neither splits nor
        /// checks that string.
        /// </summary>
        public Task<string> ReSortTeamGroup(int teamId, string teamGroupIds)
        {
            return Task.Run(() => {
                var request = CreateRequest("/group/sync",
                                            Method.Post,
                                            "teamId=" + teamId,
                                            "teamGroupId=" + teamGroupIds);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Invites a patient for a case and returns the resulting TeamPatient. attachmentIds
        /// defaults to null, and concatenating null yields an empty string, so the key is still
        /// sent as "attachmentIds=" with no value rather than being left out.
        /// </summary>
        public Task<TeamPatient> InvitePatientAsync(string mobile, 
                                                    string comment, long caseId, 
                                                    string attachmentIds = null)
        {
            return Task.Run(() => {
                var request = CreateRequest("/patient/invite",
                                            Method.Post,
                                            "mobile=" + mobile, 
                                            "comment=" + comment, 
                                            "caseId=" + caseId, 
                                            "attachmentIds=" + attachmentIds);
                return ExecuteWithToken<TeamPatient>(request);
            });
        }
        /// <summary>
        /// Re-invites a patient through /patient/reInvite, with the same four parameters and the
        /// same null handling for attachmentIds as InvitePatientAsync.
        /// </summary>
        public Task<TeamPatient> ReinvitePatientAsync(string mobile, string comment, long caseId, string attachmentIds = null)
        {
            return Task.Run(() => {
                var request = CreateRequest("/patient/reInvite",
                                            Method.Post,
                                            "mobile=" + mobile, 
                                            "comment=" + comment, 
                                            "caseId=" + caseId, 
                                            "attachmentIds=" + attachmentIds);
                return ExecuteWithToken<TeamPatient>(request);
            });
        }

        /// <summary>
        /// Rejects a patient application identified by a long teamPatientId, sending the comment
        /// along with it.
        /// </summary>
        public Task<string> RejectPatientAsync(string comment, long teamPatientId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/patient/reject",
                                            Method.Post,
                                            "comment=" + comment, 
                                            "teamPatientId=" + teamPatientId);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// Removes a team patient with DELETE /patient/remove. Here the id is a string, and the
        /// reply is read as a bool.
        /// </summary>
        public Task<bool> RemovePatientAsync(string teamPatientId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/patient/remove",
                                            Method.Delete,
                                            "teamPatientId=" + teamPatientId);
                return ExecuteWithToken<bool>(request);
            });
        }

        /// <summary>
        /// Fetches a single team patient by its string id with GET /team/patient.
        /// </summary>
        public Task<TeamPatient> GetTeamPatientAsync(string teamPatientId)
        {
            return Task.Run(() => {
                var request = CreateRequest("/team/patient",
                                            Method.Get,
                                            "teamPatientId=" + teamPatientId);
                return ExecuteWithToken<TeamPatient>(request);
            });
        }

        /// <summary>
        /// Pages through new patient applications; pageNumber and pageSize are sent unchanged, so
        /// whether the first page is 0 or 1 is not decided here.
        /// </summary>
        public Task<PageableDto<TeamPatient>> GetApplicantsAsync(int pageNumber, int pageSize)
        {
            return Task.Run(() => {
                var request = CreateRequest("/patient/list/new",
                                            Method.Get,
                                            "pageNumber=" + pageNumber, 
                                            "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<TeamPatient>>(request);
            });
        }

        /// <summary>
        /// Pages through the doctor's flags at /pennants. This method does not use Task.Run, so
        /// CreateRequest runs on the calling thread and the task returned is the one
        /// ExecuteWithToken produces.
        /// </summary>
        public Task<PageableDto<DoctorFlag>> GetDoctorFlagAsync(int pageNumber, int pageSize)
        {
            var request = CreateRequest("/pennants",
                                            Method.Get,
                                            "pageNumber=" + pageNumber, 
                                            "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<DoctorFlag>>(request);
        }

        /// <summary>
        /// Updates a case's attendance. The enum is cast to int before concatenation, so its
        /// numeric value is sent rather than its name. Like GetDoctorFlagAsync, it builds the
        /// request on the calling thread.
        /// </summary>
        public Task<string> UpdateCaseAttendanceAsync(int caseId, AttendanceStatus attendanceStatus)
        {
            var request = CreateRequest("/case/attendance",
                                            Method.Put,
                                            "caseId=" + caseId,
                                            "attendanceStatus=" + (int)attendanceStatus);
            return ExecuteWithToken<string>(request);
        }
    }
}
