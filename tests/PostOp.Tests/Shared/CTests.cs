/*
 * Tests the recovery plan view models using BTests' Fake proxies, rebuilt in a fresh container per
 * test. The tests cover filing a case from a template once template, date, diagnosis and operation
 * are set, and a guide sending a task to its survey or detail page. They also cover commenting on
 * a task opened from its to-do, and a plan opened by route. Picks arrive through Selected or as a
 * message on the real messaging service. Each test reads the outcome from the recorded alerts,
 * pushes and service calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;
using Xunit;
using Fake = PostOp.Tests.Shared.BTests.Fake;

namespace PostOp.Tests.Shared
{
    /// <summary>The patient's recovery plans: a plan filed from a template, a plan opened by its route.</summary>
    public class CTests
    {
        readonly Fake followup, dialog, navigation;

        static Fake Register<T>() where T : class
        {
            var proxy = System.Reflection.DispatchProxy.Create<T, Fake>();
            ObjectContainer.RegisterInstance<T>(proxy);
            return (Fake)(object)proxy;
        }

        public CTests()
        {
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            followup = Register<IPatientFollowupService>();
            dialog = Register<IDialogService>();
            navigation = Register<INavigationService>();
        }

        static DiseaseMessage.SelectedMessage Picked(string title, params string[] codes)
        {
            // Builds what a disease page sends: SelectedCodes joins the codes with commas, and
            // each BaseData gets Title "t"+code and Display "d"+code, so assertions can tell which
            // field a view model used.
            return new DiseaseMessage.SelectedMessage
            {
                ItemTitle = title,
                SelectedCodes = string.Join(",", codes),
                BaseDataList = codes.Select(c => new BaseData { Id = c, Title = "t" + c, Display = "d" + c }).ToList()
            };
        }

        [Fact]
        public async System.Threading.Tasks.Task ATemplatePlanNeedsTemplateDateDiagnosisAndOperationThenFilesTheCase()
        {
            followup.Answers["GetOperationAsync"] = a => new BaseDataList { Items = new List<BaseData>() };
            var plan = new TemplateListViewModel();
            await plan.Save();
            // With nothing picked, the first check fails; the template and date set below clear
            // it, and the next Save stops at the diagnosis.
            Assert.Equal("请先选择疾病类型", dialog.LastArg("Alert"));
            plan.Template = new Template { Code = "GI" };
            plan.OperationDate = new DateTime(2024, 3, 5);
            await plan.Save();
            Assert.Equal("请先选择主要诊断", dialog.LastArg("Alert"));

            // a diagnosis leads on to the operations of it; the disease pages tell them by title
            plan.Selected(Picked(TemplateListViewModel.DiagnosisTitle, "GI0101"));
            // The diagnosis name comes from Display and the code from Id.
            Assert.Equal(("dGI0101", "GI0101"), (plan.DiagnosisName, plan.DiagnosisCode));
            // Picking a diagnosis asks once for its operations, by template code and diagnosis
            // code.
            Assert.Equal(new object[] { "GI", "GI0101" }, followup.Calls.Single(c => c.Name == "GetOperationAsync").Args);
            await plan.Save();
            Assert.Equal("请先选择治疗方式", dialog.LastArg("Alert"));
            plan.Selected(Picked(TemplateListViewModel.OperationTitle, "OP1", "OP2"));
            await plan.Save();
            var filed = followup.Calls.Single(c => c.Name == "AddCase").Args;
            // After the skipped first argument come the template code, the diagnosis display and
            // code, the operation displays and codes (each joined by commas), and the date as
            // DateTime?.
            Assert.Equal(new object[] { "GI", "dGI0101", "GI0101", "dOP1,dOP2", "OP1,OP2", (DateTime?)new DateTime(2024, 3, 5) }, filed.Skip(1));

            // another template drops what was picked under the last one
            plan.Template = new Template { Code = "ORTHO" };
            // Changing the template clears both the diagnosis and the operation codes.
            Assert.Null(plan.DiagnosisCode ?? plan.OperationCodes);
        }

        [Fact]
        public void AGuideGoesOnToTheSurveyOfATaskWithQuestionsElseToItsDetail()
        {
            // Each call uses a new guide, so one push is recorded per task, in order.
            Action<FollowupTask> open = t =>
            {
                var guide = new FeedBackGuideViewModel();
                guide.Init(t);
                guide.FeedbackCommand.Execute(null);
            };
            open(new FollowupTask { Title = "病情反馈", Content = new List<PatientFeedbackQuestion> { new PatientFeedbackQuestion() } });
            open(new FollowupTask { Title = "用药指导" });
            var pushes = navigation.Calls.Where(c => c.Name == "PushAsync").Select(c => c.Types[0]).ToList();
            // The questions decide the page, not the title.
            Assert.Equal(new[] { typeof(FeedbackSurveyViewModel), typeof(FollowupItemDetailViewModel) }, pushes);
        }

        [Fact]
        public async System.Threading.Tasks.Task ATaskOpenedFromItsToDoKeepsItsDetailAndTheCommentGoesOnIt()
        {
            // Both delegates are given inert values: the context delegate returns null and
            // OnCommented does nothing.
            var detail = new FollowupItemDetailViewModel { GetLongRunningContextDelegate = () => null, OnCommented = () => { } };
            detail.Init(new FollowupTask { TaskId = 5, Title = "用药指导" }, 7L);
            // No answers are scripted, so anything the Fake returns here is null; the assertion
            // below shows the task given to Init still supplies the title.
            await detail.Refresh(false);
            detail.Comment = "按时吃了";
            detail.SaveCommand.Execute(null);
            Assert.Equal("用药指导", detail.TaskDetail.Title);
            // The comment goes on task 5, with a null third argument.
            Assert.Equal(new object[] { 5L, "按时吃了", null }, followup.Calls.Single(c => c.Name == "AddFeedbackAsync").Args);
        }

        [Fact]
        public void ARoutedPlanTakesTheRoutesIntCaseIdAndAnOperationPickMakesItAnew()
        {
            // DiagnosisId is an int and operationId a string; both end up as strings on the new
            // case.
            followup.Answers["GetRecoveryPlanDetail"] = a => new PatientTemplate { Content = "{\"items\":[]}", IsCustom = true, DiagnosisId = 11, Diagnosis = "胃癌", operationId = "21", operation = "根治术" };
            var plan = new RecoverPlanViewModel();
            // Route takes an int case id, which the plan holds as the long 15.
            plan.Route(15);
            Assert.Equal((15L, "{\"items\":[]}"), (plan.RecoverPlan.CaseId, plan.ContentString));

            // The operation pick is sent after OnPushed, and the plan receives it in that order.
            plan.OnPushed();
            ObjectContainer.Resolve<IMessagingService>().Send(DiseaseMessage.Instance, "SelectedSearchOperationResults", new Operation { Id = 22, Name = "切除术" });
            var @case = (Case)followup.Calls.Single(c => c.Name == "AddFollowup").Args[0];
            // The new follow-up case keeps the plan's diagnosis (11) and takes operation 22, both
            // as strings.
            Assert.Equal(("11", "胃癌", "22", "切除术"), (@case.FirstDiagnosisCode, @case.FirstDiagnosis, @case.OperationCode, @case.OperationNames));
            Assert.Equal("切除术", plan.RecoverPlan.OperationName);
            plan.OnPoped();
        }
    }
}
