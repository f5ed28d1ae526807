using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for follow-up templates: body parts, diagnoses and operations (search, suggestions,
    /// additions and associations), standard and custom templates, category items, medication and
    /// scales. The suffix 4Instance marks templates for a patient's case and 4Custom marks
    /// templates a doctor can base a custom one on.
    /// </summary>
    public interface ITemplateService
    {
        /// <summary>
        /// 获取病变部位
        /// </summary>
        /// <returns></returns>
        Task<List<BodyPart>> GetBodyPartAsync();

        /// <summary>
        /// 获取推荐的诊断
        /// </summary>
        /// <returns></returns>
        Task<List<Diagnosis>> GetOffenceDiagnosisAsync();

        /// <summary>
        /// 获取推荐的手术
        /// </summary>
        /// <param name="diagnosisId"></param>
        Task<List<Operation>> GetOffenceOperationAsync(long diagnosisId);

        /// <summary>
        /// 搜索诊断
        /// </summary>
        /// <param name="key"></param>
        Task<PageableDto<Diagnosis>> SearchDiagnosisAsync(string key, int pageNumber, int pageSize);

        /// <summary>
        /// 搜索手术
        /// </summary>
        /// <param name="key"></param>
        Task<PageableDto<Operation>> SearchOperationAsync(string key, int pageNumber, int pageSize);

        /// <summary>
        ///  获取患者使用的模板列表
        /// </summary>
        Task<List<FollowupTemplate>> GetStandardTemplates4Instance(long CaseId);

        /// <summary>
        /// 通过诊断ID获取要创建的标准模版
        /// </summary>
        /// <param name="diagnosisId"></param>
        /// <returns></returns>
        Task<List<FollowupTemplate>> GetStandardTemplates4Custom(long diagnosisId);

        /// <summary>
        /// 获取当前医生自定义的模板
        /// </summary>
        /// <returns></returns>
        Task<List<FollowupTemplate>> GetCustomTemplates4Instance();

        /// <summary>
        /// 获取医生可用的自定义模板
        /// </summary>
        /// <returns></returns>
        Task<List<FollowupTemplate>> GetCustomTemplates4Custom();

        /// <summary>
        /// 修改个人自定义模块
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="templateName"></param>
        /// <param name="comment"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        Task<string> ModifyTemplate(int templateId,int sysId, string templateName, string comment, string detail);

        /// <summary>
        /// 保存个人自定义模块 
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="templateName"></param>
        /// <param name="comment"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        Task<string> SaveTemplate(int sysId, string templateName, string comment, string detail);

        /// <summary>
        /// 获取指定的模板详情
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<CategoryItem> GetStandardCategoryDetail(long templateId, string category);

        /// <summary>
        /// 获取药物靳慎
        /// </summary>
        /// <returns></returns>
        Task<Medication> GetMedicine(long templateId);

        /// <summary>
        /// 诊断关联
        /// </summary>
        /// <param name="diagnosisId"></param>
        /// <returns></returns>
        Task<List<BaseData>> GetDiagnosisAssociationAsync(int diagnosisId);

        /// <summary>
        /// 术式关联
        /// </summary>
        /// <param name="operationIds"></param>
        /// <returns></returns>
        Task<List<BaseData>> GetOperationAssociationAsync(string operationIds);

        /// <summary>
        /// 保存自定义模块细项 
        /// </summary>
        /// <param name="category"></param>
        /// <param name="title"></param>
        /// <param name="categoryDetail"></param>
        /// <returns></returns>
        Task<string> SaveCustomCategoryItem(string category, string title, string categoryDetail);

        /// <summary>
        /// 删除模块
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<string> DeleteTemplateAsync(long templateId);

        /// <summary>
        /// 获取量表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Scale> GetScale(int id);

        /// <summary>
        /// 获取量表
        /// </summary>
        Task<List<Scale>> GetAllScale();

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<string> DeleteTemplate(int templateId);

        /// <summary>
        /// 添加诊断
        /// </summary>
        /// <param name="diagnosisName"></param>
        /// <param name="bodyPartId"></param>
        /// <returns></returns>
        Task<Diagnosis> AddDiagnosis(string diagnosisName, string bodyPartId);

        /// <summary>
        /// 添加手术
        /// </summary>
        /// <param name="operationName"></param>
        /// <returns></returns>
        Task<Operation> AddOperation(string operationName);

        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <returns></returns>
        Task<List<FupTemplateDto>> GetTemplatesAsync();


        /// <summary>
        /// 根据模板Id获取相应的模板信息
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        Task<string> GetTemplateByIdAsync(long templateId);

        /// <summary>
        /// 生成患者病程计划
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> GetTemplateByDiseaseAsync(long caseId, string templateCode, string firstDiagnosis, string firstDiagnosisCode, string otherDiagnosisCodes, string operationNames, string operationCodes, string otherParas);
    }
}
