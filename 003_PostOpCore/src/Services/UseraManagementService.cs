/*
 * Forwards doctor profile, family member, team, invitation and patient-list operations to the
 * shared WebService.Instance, returning each task unchanged. Several team methods share names with
 * DoctorTeamService but take different arguments here. CreateTeamAsync and UpdateTeamAsync take a
 * whole Team object, while InvitePatientAsync and RemovePatientAsync take user and team ids and
 * return a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
    public partial class UseraManagementService : IUseraManagementService
    {
        public UseraManagementService()
        {
        }

        /// <summary>
        /// Looks up a doctor by a phone number passed as a string.
        /// </summary>
        public Task<Doctor> GetDoctorDetailAsync(string phoneNum)
        {
            return WebService.Instance.GetDoctorDetail(phoneNum);
        }
        public Task<string> DeleteFamilyMemberByIdAsync(int familyMemberId)
        {
            return WebService.Instance.DeleteFamilyMemberById(familyMemberId);
        }

        /// <summary>
        /// Id is a string here, while DeleteFamilyMemberByIdAsync takes an int; the other values
        /// are passed in the order relation, fullName, mobile.
        /// </summary>
        public Task<string> UpdateFamilyMemberAsync(string Id, string relation, string fullName, string mobile)
        {
            return WebService.Instance.UpdateFamilyMember(Id, relation, fullName, mobile);
        }

        /// <summary>
        /// The argument order here is fullName, mobile, relation, unlike the relation-first order
        /// used by UpdateFamilyMemberAsync.
        /// </summary>
        public Task<string> AddFamilyMemberAsync(string fullName, string mobile, string relation)
        {
            return WebService.Instance.AddFamilyMember(fullName, mobile, relation);
        }

        #region IUseraManagementService implementation

        public Task<string> UpdateCurrentDoctorAsync(Doctor doctor)
        {
            return WebService.Instance.UpdateCurrentDoctor(doctor);
        }

        public Task<Patient> UpdateCurrentPatientAsync(Patient patient)
        {
            return WebService.Instance.UpdateCurrentPatient(patient);
        }

        public Task<Team> CreateTeamAsync(Team team)
        {
            return WebService.Instance.CreateTeam(team);
        }

        public Task<Team> UpdateTeamAsync(Team team)
        {
            return WebService.Instance.UpdateTeam(team);
        }

        public Task<Team> InviteDoctorAsync(string mobile, string userName, int teamId)
        {
            return WebService.Instance.InviteDoctor(mobile, userName, teamId);
        }

        public Task<string> ReinviteDoctorAsync(int userId, int teamId)
        {
            return WebService.Instance.ReinviteDoctor(userId, teamId);
        }

        public Task<string> RemoveDoctorAsync(int userId, int teamId)
        {
            return WebService.Instance.RemoveDoctor(userId, teamId);
        }

        public Task<string> SetTeamLeaderAsync(int userId, int teamId)
        {
            return WebService.Instance.SetTeamLeader(userId, teamId);
        }

        public Task<string> InvitePatientAsync(string mobile, string userName, int teamId)
        {
            return WebService.Instance.InvitePatient(mobile, userName, teamId);
        }

        public Task<string> RemovePatientAsync(int userId, int teamId)
        {
            return WebService.Instance.RemovePatient(userId, teamId);
        }

        public Task<Patient> UpdatePatientAsync(Patient patient)
        {
            return WebService.Instance.UpdatePatient(patient);
        }

        public Task<List<Team>> GetMyTeamsAsync()
        {
            return WebService.Instance.GetMyTeams();
        }

        /// <summary>
        /// Kept separate from GetMyTeamsAsync and forwarded to GetMyValidTeams rather than
        /// GetMyTeams.
        /// </summary>
        public Task<List<Team>> GetMyValidTeamsAsync()
        {
            return WebService.Instance.GetMyValidTeams();
        }

        public Task<int> GetUnConfirmDoctorInviteCountAsync()
        {
            return WebService.Instance.GetUnConfirmDoctorInviteCount();
        }

        /// <summary>
        /// The join flag is forwarded together with teamId exactly as given.
        /// </summary>
        public Task<string> ConfirmInviteAsync(int teamId, bool join)
        {
            return WebService.Instance.ConfirmInvite(teamId, join);
        }

        public Task<List<TeamDoctor>> GetDoctorListByTeamAsync(int id)
        {
            return WebService.Instance.GetDoctorListByTeam(id);
        }

        /// <summary>
        /// Passes a file path string to UploadAvatar, not the file's contents.
        /// </summary>
        public Task<string> UploadAvatarAsync(string path)
        {
            return WebService.Instance.UploadAvatar(path);
        }
        /// <summary>
        /// Pages through the caller's patient list filtered by key; the result is a plain List of
        /// Case, not a PageableDto as in the guide methods.
        /// </summary>
        public Task<List<Case>> GetMyPatientListAsync(string key, int pageNumber, int pageSize)
        {
            return WebService.Instance.GetMyPatientList(key, pageNumber, pageSize);
        }

        #endregion

        /// <summary>
        /// A third team-list method alongside GetMyTeamsAsync and GetMyValidTeamsAsync, forwarded
        /// to GetMyTeams2.
        /// </summary>
        public Task<List<Team>> GetMyTeams2Async()
        {
            return WebService.Instance.GetMyTeams2();
        }
    }
}
