/*
 * Each method makes one request from a relative path with "name=value" strings and returns
 * ExecuteWithToken's task typed to its result. Reads use Get, decisions and membership changes use
 * Post, group sync uses Put and group removal Delete. Booleans and ids are turned into text by
 * string concatenation, so true is sent as "True".
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	/// <summary>
	/// Team lists, joining and leaving teams, doctor and patient applications, under the same
	/// "/services/dr/team" path as the rest of the class.
	/// </summary>
	public partial class DoctorTeamService
	{
		/// <summary>
		/// 获取所有医生列表
		/// </summary>
		public Task<PageableDto<Doctor>> GetDoctorAll(long teamId, string key, int pageNumber, int pageSize)
		{
			// key is sent even when empty or null, both giving "key="; paging follows teamId and
			// key.
			var request = CreateRequest("/doctor/all", Method.Get, "teamId=" + teamId, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Doctor>>(request);
		}

		/// <summary>
		/// 搜索医生
		/// </summary>
		public Task<List<Doctor>> GetDoctorSearch(long teamId, string key = "")
		{
			// Returns a plain list, not a page; the default empty key sends "key=" with the team
			// id.
			var request = CreateRequest("/doctor/search", Method.Get, "teamId=" + teamId, "key=" + key);
			return ExecuteWithToken<List<Doctor>>(request);
		}

		public Task<string> RefuseDoctor(long teamId, long userId)
		{
			// Plain alias that returns RefuseDoctorAsync's task, so both names send the same
			// request.
			return RefuseDoctorAsync(teamId, userId);
		}

		/// <summary>
		/// 拒绝医生加入团队
		/// </summary>
		public Task<string> RefuseDoctorAsync(long teamId, long userId)
		{
			var request = CreateRequest("/doctor/refuse", Method.Post, "teamId=" + teamId, "userId=" + userId);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 同意医生加入团队
		/// </summary>
		public Task<string> ConfirmDoctorAsync(long teamId, long userId)
		{
			// Mirror of the refusal call above with the confirm path.
			var request = CreateRequest("/doctor/confirm", Method.Post, "teamId=" + teamId, "userId=" + userId);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 通过医生ID邀请医生
		/// </summary>
		public Task<Team> InviteDoctorByIdAsync(long teamId, long userId)
		{
			// Unlike the confirm and refuse calls, this one returns the Team rather than a string.
			var request = CreateRequest("/inviteDoctor/byId", Method.Post, "teamId=" + teamId, "userId=" + userId);
			return ExecuteWithToken<Team>(request);
		}

		/// <summary>
		/// 申请加入团队
		/// </summary>
		public Task<string> ApplyTeam(long teamId)
		{
			var request = CreateRequest("/apply", Method.Post, "teamId=" + teamId);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 放弃团队
		/// </summary>
		public Task<string> GiveupTeam(long teamId)
		{
			var request = CreateRequest("/giveup", Method.Post, "teamId=" + teamId);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 医生确认加入团队的邀请
		/// </summary>
		public Task<string> ConfirmInvite(long teamId, bool join)
		{
			// join is concatenated as a bool, so accepting sends "join=True" and declining
			// "join=False".
			var request = CreateRequest("/invite/confirm", Method.Post, "teamId=" + teamId, "join=" + join);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 获取所有团队列表
		/// </summary>
		public Task<List<Team>> GetTeamsListAsync()
		{
			// The four team lists (all, join, joined, notMine) take no arguments and differ only
			// in path.
			var request = CreateRequest("/list", Method.Get);
			return ExecuteWithToken<List<Team>>(request);
		}

		/// <summary>
		/// 获取我加入的团队列表
		/// </summary>
		public Task<List<Team>> GetJoinTeamsAsync()
		{
			var request = CreateRequest("/list/join", Method.Get);
			return ExecuteWithToken<List<Team>>(request);
		}

		/// <summary>
		/// 获取已经加入的Teams
		/// </summary>
		public Task<List<Team>> GetJoinedTeamListAsync()
		{
			var request = CreateRequest("/list/joined", Method.Get);
			return ExecuteWithToken<List<Team>>(request);
		}

		/// <summary>
		/// 获取不是我的团队列表
		/// </summary>
		public Task<List<Team>> GetNotMyTeamList()
		{
			var request = CreateRequest("/list/notMine", Method.Get);
			return ExecuteWithToken<List<Team>>(request);
		}

		/// <summary>
		/// 获取申请列表
		/// </summary>
		public Task<PageableDto<Case>> GetApplicantsAsync(long teamId, int pageNumber, int pageSize)
		{
			var request = CreateRequest("/patient/list/apply", Method.Get, "teamId=" + teamId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 人员统计
		/// </summary>
		public Task<Dictionary<string, long>> GetTotalAndToadyStatistics(long teamId)
		{
			// The statistics come back as a map from string keys to long counts; the keys are
			// whatever the response holds.
			var request = CreateRequest("/statistics", Method.Get, "teamId=" + teamId);
			return ExecuteWithToken<Dictionary<string, long>>(request);
		}

		/// <summary>
		/// 响应患者加入申请
		/// </summary>
		public Task<string> ConfirmPatientAsync(long teamPatientId, bool accept, string comment)
		{
			// accept goes out as "True" or "False"; comment is appended as given, so a null
			// comment sends "comment=".
			var request = CreateRequest("/patient/confirm", Method.Post, "teamPatientId=" + teamPatientId, "accept=" + accept, "comment=" + comment);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 患者详情
		/// </summary>
		public Task<TeamPatient> GetPatientApplicatonDetailAsync(long teamPatientId)
		{
			var request = CreateRequest("/patient/apply", Method.Get, "teamPatientId=" + teamPatientId);
			return ExecuteWithToken<TeamPatient>(request);
		}

		/// <summary>
		/// 删除分组
		/// </summary>
		public Task<string> DeleteGroupAsync()
		{
			// Sends a Delete with no parameters at all, not even a team id.
			var request = CreateRequest("/groups", Method.Delete);
			return ExecuteWithToken<string>(request);
		}

		/// <summary>
		/// 同步团队分组(分组管理开始和结束时)
		/// </summary>
		public Task<string> SyncTeamGroupAsync(int teamId)
		{
			// teamId is an int here though the other calls in this part take long team ids.
			var request = CreateRequest("/group/sync", Method.Put, "teamId=" + teamId);
			return ExecuteWithToken<string>(request);
		}
	}
}
