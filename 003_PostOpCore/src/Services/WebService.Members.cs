/*
 * Every method builds its request inside Task.Run, using CreateTemplateRequest or
 * CreateGuideRequest for the path, and returns what ExecuteWithToken_Old gives back, passing the
 * shared ex along each time. Reads are GETs with query values. Changes use POST, PUT or DELETE,
 * and the calls that carry a body go through CreateTemplateAddBody, which takes the body text
 * before the query values. TemplateService, GuideService and UseraManagementService reach these
 * methods through WebService.Instance, so that one object and its ex serve all of them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using Method = Mirolor.XCore.Web.Method;

namespace PostOp.Core.Services
{
    /// <summary>
    /// Template lookups (body parts, diagnoses, operations, templates, scales) under
    /// "/services/tpl/", and guide lists under "/services/guide/".
    /// </summary>
    public partial class WebService
    {
        #region 模板接口
        //获取病变部位
        public Task<List<BodyPart>> GetBodyPart()
        {
            // Task.Run moves the request building and the ExecuteWithToken_Old call off the
            // calling thread, so a UI caller can await them; the returned task ends with the
            // call's result or with its exception.
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("bodyParts", Method.GET);
                // ex is the same one that every call in this class hands over.
                return this.ExecuteWithToken_Old<List<BodyPart>>(req, ex);
            });
        }
        //获取推荐的诊断
        public Task<List<Diagnosis>> GetOffenceDiagnosis()
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("diagnosis/offence", Method.GET);
                return this.ExecuteWithToken_Old<List<Diagnosis>>(req, ex);
            });
        }
        //获取推荐的手术
        public Task<List<Operation>> GetOffenceOperation(long diagnosisId)
        {
            return Task.Run(() =>
            {
                // The id goes out as its number; for example, 42 becomes 'diagnosisId=42'.
                var req = CreateTemplateRequest("operation/offence", Method.GET, "diagnosisId=" + diagnosisId);
                return this.ExecuteWithToken_Old<List<Operation>>(req, ex);
            });
        }
        //搜索诊断
        public Task<PageableDto<Diagnosis>> SearchDiagnosis(string key, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // An empty key still sends 'key=' with nothing after it, next to the two paging
                // values.
                var req = CreateTemplateRequest("diagnosis/search", Method.GET, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Diagnosis>>(req, ex);
            });
        }
        //搜索手术
        public Task<PageableDto<Operation>> SearchOperation(string key, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("operation/search", Method.GET, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Operation>>(req, ex);
            });
        }
        //获取患者使用的模板列表
        public Task<List<FollowupTemplate>> GetStandardTemplates4Instance(long caseId)
        {
            return Task.Run(() =>
            {
                // The list for one case is picked by caseId, where GetStandardTemplates4Custom
                // picks by diagnosisId.
                var req = CreateTemplateRequest("standard/instance", Method.GET, "caseId=" + caseId);
                return this.ExecuteWithToken_Old<List<FollowupTemplate>>(req, ex);
            });
        }
        //通过诊断ID获取要创建的标准模版
        public Task<List<FollowupTemplate>> GetStandardTemplates4Custom(long diagnosisId)
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("standard/custom", Method.GET, "diagnosisId=" + diagnosisId);
                return this.ExecuteWithToken_Old<List<FollowupTemplate>>(req, ex);
            });
        }
        //获取当前医生自定义的模板
        public Task<List<FollowupTemplate>> GetCustomTemplates4Instance()
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("custom/instance", Method.GET);
                return this.ExecuteWithToken_Old<List<FollowupTemplate>>(req, ex);
            });
        }
        //获取医生可用的自定义模板
        public Task<List<FollowupTemplate>> GetCustomTemplates4Custom()
        {
            return Task.Run(() =>
            {
                // The request has the same shape as in GetCustomTemplates4Instance; only the path
                // differs.
                var req = CreateTemplateRequest("custom/custom", Method.GET);
                return this.ExecuteWithToken_Old<List<FollowupTemplate>>(req, ex);
            });
        }
        //PUT 修改个人自定义模块
        public Task<string> ModifyTemplate(int templateId, int sysId, string templateName, string comment, string detail)
        {
            return Task.Run(() =>
            {
                // detail is the body and is passed before the query values. templateId names the
                // template that the PUT changes, and SaveTemplate leaves it out.
                var req = CreateTemplateAddBody("custom", Method.PUT, detail
                    , "templateId=" + templateId
                    , "sysId=" + sysId
                    , "templateName=" + templateName
                    , "comment=" + comment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //POST 保存个人自定义模块
        public Task<string> SaveTemplate(int sysId, string templateName, string comment, string detail)
        {
            return Task.Run(() =>
            {
                // Same shape as ModifyTemplate minus templateId, sent as a POST to the same
                // 'custom' path.
                var req = CreateTemplateAddBody("custom", Method.POST, detail
                    , "sysId=" + sysId
                    , "templateName=" + templateName
                    , "comment=" + comment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //删除个人自定义模块
        public Task<string> DeleteCustomTemplate(int templateId)
        {
            return Task.Run(() =>
            {
                // Same 'custom' path as the save and modify calls, told apart by the DELETE verb,
                // with the id as a query value and no body.
                var req = CreateTemplateRequest("custom", Method.DELETE, "templateId=" + templateId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //获取指定的模板详情
        public Task<CategoryItem> GetStandardCategoryDetail(long templateId, string category)
        {
            return Task.Run(() =>
            {
                // templateId and category together choose what comes back as one CategoryItem.
                var req = CreateTemplateRequest("standard/category", Method.GET, "templateId=" + templateId, "category=" + category);
                return this.ExecuteWithToken_Old<CategoryItem>(req, ex);
            });
        }
        //获取药物
        public Task<Medication> GetMedicine(long templateId)
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("medicine", Method.GET, "templateId=" + templateId);
                return this.ExecuteWithToken_Old<Medication>(req, ex);
            });
        }
        //诊断关联
        public Task<List<BaseData>> GetDiagnosisAssociation(int diagnosisId)
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("diagnosis/association", Method.GET, "diagnosisId=" + diagnosisId);
                return this.ExecuteWithToken_Old<List<BaseData>>(req, ex);
            });
        }
        //术式关联
        public Task<List<BaseData>> GetOperationAssociation(string operationIds)
        {
            return Task.Run(() =>
            {
                // operationIds goes out as one string, while GetDiagnosisAssociation takes a
                // single int id.
                var req = CreateTemplateRequest("operation/association", Method.GET, "operationIds=" + operationIds);
                return this.ExecuteWithToken_Old<List<BaseData>>(req, ex);
            });
        }
        //保存自定义模块细项
        public Task<string> SaveCustomCategoryItem(string category, string title, string categoryDetail)
        {
            return Task.Run(() =>
            {
                // categoryDetail becomes the body, with category and title as query values, in the
                // same pattern as the template saves.
                var req = CreateTemplateAddBody("custom/category", Method.POST, categoryDetail
                    , "category=" + category
                    , "title=" + title);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //获取量表
        public Task<Scale> GetScale(int id)
        {
            return Task.Run(() =>
            {
                // This fetches one scale by id; GetAllScale below fetches the list from
                // 'scale/list' with no arguments.
                var req = CreateTemplateRequest("scale", Method.GET, "id=" + id);
                return this.ExecuteWithToken_Old<Scale>(req, ex);
            });
        }
        //获取全部量表
        public Task<List<Scale>> GetAllScale()
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("scale/list", Method.GET);
                return this.ExecuteWithToken_Old<List<Scale>>(req, ex);
            });
        }
        //添加诊断
        public Task<Diagnosis> AddDiagnosis(string diagnosisName, string bodyPartId)
        {
            return Task.Run(() =>
            {
                // Both values go out as query values on a POST, with no body.
                var req = CreateTemplateRequest("diagnosis", Method.POST, "diagnosisName=" + diagnosisName, "bodyPartId=" + bodyPartId);
                return this.ExecuteWithToken_Old<Diagnosis>(req, ex);
            });
        }
        //添加手术
        public Task<Operation> AddOperation(string operationName)
        {
            return Task.Run(() =>
            {
                var req = CreateTemplateRequest("operation", Method.POST, "operationName=" + operationName);
                return this.ExecuteWithToken_Old<Operation>(req, ex);
            });
        }
        #endregion

        #region 健康宣教
        //获取我的科普列表
        public Task<PageableDto<Guide>> GetMyGuideList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Guide calls use CreateGuideRequest, so their paths sit under the guide base
                // rather than the template one; pageNum goes out as pageNumber.
                var req = CreateGuideRequest("mine", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Guide>>(req, ex);
            });
        }
        //按分类和科室获取科普列表
        public Task<PageableDto<Guide>> GetGuideList(string categoryCode, string deptCode, int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // All four values are always sent, so an empty category or department code goes
                // out as an empty value rather than being left out.
                var req = CreateGuideRequest("list/category", Method.GET
                    , "categoryCode=" + categoryCode
                    , "deptCode=" + deptCode
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Guide>>(req, ex);
            });
        }
        //获取科室和分类
        public Task<Dictionary<string, List<Department1>>> GetGuideDepartmentList()
        {
            return Task.Run(() =>
            {
                var req = CreateGuideRequest("departments", Method.GET);
                // The reply is read as a dictionary of string keys to Department1 lists, the same
                // shape that PatientCmsService reads from its own departments call.
                return this.ExecuteWithToken_Old<Dictionary<string, List<Department1>>>(req, ex);
            });
        }
        #endregion
    }
}
