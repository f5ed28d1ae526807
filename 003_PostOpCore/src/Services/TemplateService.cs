/*
 * Exposes follow-up template operations by forwarding each call to WebService.Instance and
 * returning its task. These cover fetching standard or disease-matched templates, saving,
 * modifying, deleting and listing templates, and resolving other disease names for a case.
 * Templates travel as plain strings, except in GetTemplatesAsync, which returns FupTemplateDto
 * items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
	public partial class TemplateService : ITemplateService
    {
        public TemplateService()
		{
            
		}

		 /// <summary>
		 /// Resolves names for a case's other disease codes, which are all passed together in one
		 /// string.
		 /// </summary>
		 public Task<string> GetOtherDiseaseNameAsync(int caseId, string otherDiseaseCodes)
        {
			return WebService.Instance.GetOtherDiseaseName(caseId, otherDiseaseCodes);
        }

        #region ITemplateService implementation
        public Task<string> GetStandardTemplateAsync(string departmentCode)
        {
            return WebService.Instance.GetStandardTemplate(departmentCode);
        }

        /// <summary>
        /// Takes the template id first, then the same arguments in the same order as
        /// SaveTemplateAsync; the template body is a string, and isPublic is passed through
        /// unchanged.
        /// </summary>
        public Task<string> ModifyTemplateAsync(long templateId, string departmentCode, string templateName, string comment, bool isPublic, string template)
        {
            return WebService.Instance.ModifyTemplate(templateId, departmentCode, templateName, comment, isPublic, template);
        }

        public Task<string> SaveTemplateAsync(string departmentCode, string templateName, string comment, bool isPublic, string template)
        {
            return WebService.Instance.SaveTemplate(departmentCode, templateName, comment, isPublic, template);
        }

        public Task<List<FupTemplateDto>> GetTemplatesAsync()
        {
            return WebService.Instance.GetTemplates();
        }

        /// <summary>
        /// One of two overloads: this one takes an extra long id, and each overload maps to the
        /// WebService overload with the same arguments.
        /// </summary>
        public Task<string> GetTemplateByIdAsync(long templateId, long id)
        {
            return WebService.Instance.GetTemplateById(templateId, id);
        }

        /// <summary>
        /// Overload taking only the template id.
        /// </summary>
        public Task<string> GetTemplateByIdAsync(long templateId)
        {
            return WebService.Instance.GetTemplateById(templateId);
        }

         /// <summary>
         /// Forwards eight diagnosis and operation arguments in the same order to WebService's
         /// GetTemplateByDiseaseAsync. Values such as otherDiagnosisCodes and operationCodes are
         /// single strings, so any list format inside them is set by the caller.
         /// </summary>
         public Task<string> GetTemplateByDiseaseAsync(long caseId,
                                                         string templateCode,
                                                         string firstDiagnosis,
                                                         string firstDiagnosisCode,
                                                         string otherDiagnosisCodes,
                                                         string operationNames,
                                                         string operationCodes,
                                                         string otherParas)
        {
            return WebService.Instance.GetTemplateByDiseaseAsync(caseId, 
                                                                 templateCode, 
                                                                 firstDiagnosis, 
                                                                 firstDiagnosisCode, 
                                                                 otherDiagnosisCodes, 
                                                                 operationNames, 
                                                                 operationCodes, 
                                                                 otherParas);
        }

        public Task<string> DeleteTemplateAsync(long templateId)
        {
			return WebService.Instance.DeleteTemplate(templateId);
        }
        #endregion
    }
}
