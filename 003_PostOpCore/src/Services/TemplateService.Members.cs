/*
 * Template calls for the doctor side, each a one-line pass-through to WebService.Instance, which
 * builds and sends the request. This class adds no checks, caching or mapping. The lookups for
 * body parts, suggested diagnoses and operations, associations and scales feed template editing,
 * while ModifyTemplate, SaveTemplate, DeleteTemplate and SaveCustomCategoryItem change the
 * doctor's own templates.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Core.Services
{
	public partial class TemplateService
	{
		public Task<List<BodyPart>> GetBodyPartAsync()
		{
			return WebService.Instance.GetBodyPart();
		}

		public Task<List<Diagnosis>> GetOffenceDiagnosisAsync()
		{
			return WebService.Instance.GetOffenceDiagnosis();
		}

		public Task<List<Operation>> GetOffenceOperationAsync(long diagnosisId)
		{
			return WebService.Instance.GetOffenceOperation(diagnosisId);
		}

		public Task<PageableDto<Diagnosis>> SearchDiagnosisAsync(string key, int pageNumber, int pageSize)
		{
			// This goes to the template search in WebService, not to the search of the same name
			// in PatientFollowupService3.
			return WebService.Instance.SearchDiagnosis(key, pageNumber, pageSize);
		}

		public Task<PageableDto<Operation>> SearchOperationAsync(string key, int pageNumber, int pageSize)
		{
			return WebService.Instance.SearchOperation(key, pageNumber, pageSize);
		}

		public Task<List<FollowupTemplate>> GetStandardTemplates4Instance(long CaseId)
		{
			// The '4Instance' methods take a case id or nothing, and the '4Custom' ones take a
			// diagnosis id or nothing; each maps to the WebService method of the same name.
			return WebService.Instance.GetStandardTemplates4Instance(CaseId);
		}

		public Task<List<FollowupTemplate>> GetStandardTemplates4Custom(long diagnosisId)
		{
			return WebService.Instance.GetStandardTemplates4Custom(diagnosisId);
		}

		public Task<List<FollowupTemplate>> GetCustomTemplates4Instance()
		{
			return WebService.Instance.GetCustomTemplates4Instance();
		}

		public Task<List<FollowupTemplate>> GetCustomTemplates4Custom()
		{
			return WebService.Instance.GetCustomTemplates4Custom();
		}

		public Task<string> ModifyTemplate(int templateId, int sysId, string templateName, string comment, string detail)
		{
			// In WebService, detail becomes the request body, while the ids, name and comment
			// travel as query values; templateId picks the template to change.
			return WebService.Instance.ModifyTemplate(templateId, sysId, templateName, comment, detail);
		}

		public Task<string> SaveTemplate(int sysId, string templateName, string comment, string detail)
		{
			// Same as ModifyTemplate without a templateId, and sent as a POST instead of a PUT.
			return WebService.Instance.SaveTemplate(sysId, templateName, comment, detail);
		}

		public Task<string> DeleteTemplate(int templateId)
		{
			// The name differs from its target: the call goes to DeleteCustomTemplate.
			return WebService.Instance.DeleteCustomTemplate(templateId);
		}

		public Task<CategoryItem> GetStandardCategoryDetail(long templateId, string category)
		{
			return WebService.Instance.GetStandardCategoryDetail(templateId, category);
		}

		public Task<Medication> GetMedicine(long templateId)
		{
			return WebService.Instance.GetMedicine(templateId);
		}

		public Task<List<BaseData>> GetDiagnosisAssociationAsync(int diagnosisId)
		{
			return WebService.Instance.GetDiagnosisAssociation(diagnosisId);
		}

		public Task<List<BaseData>> GetOperationAssociationAsync(string operationIds)
		{
			// operationIds is a single string, sent unchanged as one query value, so any joining
			// of several ids is left to the caller.
			return WebService.Instance.GetOperationAssociation(operationIds);
		}

		public Task<string> SaveCustomCategoryItem(string category, string title, string categoryDetail)
		{
			return WebService.Instance.SaveCustomCategoryItem(category, title, categoryDetail);
		}

		public Task<Scale> GetScale(int id)
		{
			return WebService.Instance.GetScale(id);
		}

		public Task<List<Scale>> GetAllScale()
		{
			return WebService.Instance.GetAllScale();
		}

		public Task<Diagnosis> AddDiagnosis(string diagnosisName, string bodyPartId)
		{
			// bodyPartId is a string here and goes out as text in the query.
			return WebService.Instance.AddDiagnosis(diagnosisName, bodyPartId);
		}

		public Task<Operation> AddOperation(string operationName)
		{
			return WebService.Instance.AddOperation(operationName);
		}
	}
}
