/*
 * Tests the follow-up template view models: creating a template, editing its sections, listing and
 * deleting templates, and building a case's plan from one. The template, follow-up, dialog and
 * navigation services are DispatchProxy fakes registered into a fresh XLabs container for every
 * test. The messaging service is real, so sent messages reach subscribed view models. Tests set
 * fake answers by method name before acting, then read the recorded calls, their arguments and
 * generic type arguments. Standard builds a two-section template that several tests pass to
 * TemplateSectionViewModel.Init, which links sections and items to their owners before other view
 * models use them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.ViewModels.Doctors.FollowUpTemplate;
using Xunit;
using Fake = PostOp.Tests.Shared.BTests.Fake;

namespace PostOp.Tests.Shared
{
    /// <summary>
    /// The doctor's follow-up templates (new, edited by section, listed, deleted) and the plans
    /// made for a case from them.
    /// </summary>
    public class LTests
    {
        /// <summary>
        /// Fakes read back for their recorded Calls and given per-method Answers; dialogs and
        /// navigation are only recorded unless a test sets an answer.
        /// </summary>
        readonly Fake templates, followup, dialog, navigation;

        /// <summary>
        /// The proxy implements T and derives from Fake; it is registered under T for view models
        /// to resolve, and returned as Fake so the test can reach Answers and Calls.
        /// </summary>
        static Fake Register<T>() where T : class
        {
            var proxy = DispatchProxy.Create<T, Fake>();
            ObjectContainer.RegisterInstance<T>(proxy);
            return (Fake)(object)proxy;
        }

        public LTests()
        {
            // xUnit builds a new class instance per test, so each test starts from a new container
            // with no registrations or answers from earlier tests.
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            templates = Register<ITemplateService>();
            followup = Register<PostOp.Shared.IDoctorFollowupService>();
            dialog = Register<IDialogService>();
            navigation = Register<INavigationService>();
            // Every confirmation is accepted unless a test replaces this answer.
            dialog.Answers["ConfirmAsync"] = a => true;
        }

        /// <summary>
        /// Id and SysId are both 101; the "medical" section holds one item and the "doctorAdvice"
        /// section is empty, which the reminder and medicine tests rely on.
        /// </summary>
        static FollowupTemplate Standard()
        {
            var medical = new CategoryItem { Category = "medical", Title = "用药", Items = new ObservableCollection<TaskItem> { new TaskItem { Title = "奥美拉唑" } } };
            var advice = new CategoryItem { Category = "doctorAdvice", Title = "医嘱", Items = new ObservableCollection<TaskItem>() };
            return new FollowupTemplate { Id = 101, SysId = 101, Name = "胃肠肿瘤术后随访", Categories = new ObservableCollection<CategoryItem> { medical, advice } };
        }

        [Fact]
        public async Task ANewTemplateNeedsANameAndAStandardTemplateAndOpensACopyOfItsSections()
        {
            var standard = Standard();
            templates.Answers["GetStandardTemplates4Custom"] = a => new List<FollowupTemplate> { standard };
            var create = new CreateTemplateViewModel();

            // Next checks the name before the standard template, alerting about each in turn, and
            // pushes nothing until both are present.
            await create.Next();
            Assert.Equal("请输入模板名称", dialog.LastArg("Alert"));
            // The padding is expected to be trimmed from the name of the template that gets
            // pushed.
            create.Name = " 我的模板 ";
            await create.Next();
            Assert.Equal("请选择标准模板", dialog.LastArg("Alert"));
            Assert.DoesNotContain(navigation.Calls, c => c.Name == "PushAsync");

            // SelectDiagnosis passes the diagnosis id to GetStandardTemplates4Custom as a long and
            // keeps the first returned template as SelectedTemplate.
            await create.SelectDiagnosis(new Diagnosis { Id = 11 });
            Assert.Equal(11L, templates.Calls.Single(c => c.Name == "GetStandardTemplates4Custom").Args[0]);
            Assert.Same(standard, create.SelectedTemplate);
            await create.Next();
            var push = navigation.Calls.Single(c => c.Name == "PushAsync");
            // The section editor is pushed with the new template and true, the flag marking it as
            // new.
            Assert.Equal(new[] { typeof(TemplateSectionViewModel), typeof(FollowupTemplate), typeof(bool) }, push.Types);
            var made = (FollowupTemplate)push.Args[0];
            // The copy has the trimmed name and both ids of the standard template, and its
            // sections are new objects holding the same items.
            Assert.Equal(("我的模板", 101L, 101L, true), (made.Name, made.Id, made.SysId, (bool)push.Args[1]));
            Assert.NotSame(standard.Categories[0], made.Categories[0]);
            Assert.Equal("奥美拉唑", made.Categories[0].Items[0].Title);
        }

        [Fact]
        public async Task TheSectionEditorTiesSectionsToTheirTemplateAndAddsANewTemplateButModifiesAnOldOne()
        {
            var template = Standard();
            var fresh = new TemplateSectionViewModel();
            // Init links each section to its template and each item to its section; only the
            // section holding an item reports reminders, and that section gets a Reminders object.
            fresh.Init(template, true);
            var medical = template.Categories[0];
            Assert.Same(template, medical.Template);
            Assert.Same(medical, medical.Items[0].Parent);
            Assert.Equal((true, false), (medical.HasReminders, template.Categories[1].HasReminders));
            Assert.NotNull(medical.Reminders);

            // A new template goes through SaveTemplate with SysId 101, the name, null and a
            // serialized section list containing the item title, then pops back to
            // TemplateListViewModel.
            await fresh.Save();
            var saved = templates.Calls.Single(c => c.Name == "SaveTemplate").Args;
            Assert.Equal(new object[] { 101, "胃肠肿瘤术后随访", null }, saved.Take(3));
            Assert.Contains("奥美拉唑", (string)saved[3]);
            Assert.Equal(new[] { typeof(TemplateListViewModel) }, navigation.Calls.Single(c => c.Name == "PopToAsync").Types);

            // Without the new flag, Save calls ModifyTemplate with Id 1200 and SysId 101; the
            // fake's answer is a WebServiceException, whose message is expected as a toast with no
            // pop.
            var own = Standard();
            own.Id = 1200;
            var old = new TemplateSectionViewModel();
            old.Init(own);
            templates.Answers["ModifyTemplate"] = a => new WebServiceException("只能修改自己的模板");
            await old.Save();
            Assert.Equal("只能修改自己的模板", dialog.LastArg("Toast"));
            Assert.Equal(new object[] { 1200, 101 }, templates.Calls.Single(c => c.Name == "ModifyTemplate").Args.Take(2));
            Assert.DoesNotContain(navigation.Calls, c => c.Name == "PopAsync");
        }

        [Fact]
        public async Task LeavingATemplateWithANewCommentAsksAndStaysWhileTheDoctorKeepsEditing()
        {
            var template = Standard();
            var sections = new TemplateSectionViewModel();
            sections.Init(template);
            var comment = new TemplateCommentViewModel();
            comment.Init(template);
            comment.Comment = "通用";
            // Saving the comment copies it onto the shared template and pops the comment page,
            // which is the first PopAsync counted below.
            comment.SaveCommand.Execute(null);
            Assert.Equal("通用", template.Comment);

            // A declined confirmation keeps the section editor open, leaving one pop; an accepted
            // one adds the second.
            dialog.Answers["ConfirmAsync"] = a => false;
            await sections.Back();
            Assert.Single(navigation.Calls, c => c.Name == "PopAsync");
            dialog.Answers["ConfirmAsync"] = a => true;
            await sections.Back();
            Assert.Equal(2, navigation.Calls.Count(c => c.Name == "PopAsync"));
        }

        [Fact]
        public async Task ATemplateLeavesTheListOnlyWhenTheServerDeletedIt()
        {
            templates.Answers["GetCustomTemplates4Custom"] = a => new List<FollowupTemplate> { new FollowupTemplate { Id = 5 }, new FollowupTemplate { Id = 6 } };
            // Deleting id 5 succeeds and deleting id 6 fails, so deleting the first entry twice
            // removes 5 and then leaves 6 in place with the server's message toasted.
            templates.Answers["DeleteTemplate"] = a => (int)a[0] == 5 ? (object)"删除成功" : new WebServiceException("模板不存在");
            var list = new TemplateListViewModel();
            await list.Refresh();

            await list.Delete(list.ViewModelList[0]);
            await list.Delete(list.ViewModelList[0]);
            Assert.Equal("模板不存在", dialog.LastArg("Toast"));
            Assert.Equal(new long[] { 6 }, list.ViewModelList.Select(t => t.Id));
        }

        [Fact]
        public void MyTemplatesAreReadAgainWhenThePlanListShowsAgain()
        {
            templates.Answers["GetCustomTemplates4Instance"] = a => new List<FollowupTemplate> { new FollowupTemplate { Id = 9 } };
            var mine = new PlanListViewModel();
            // For "MyTemplate" the first appearance shows the list given to Init, here empty, and
            // a later appearance reloads it from GetCustomTemplates4Instance.
            mine.Init(new Case(), true, "MyTemplate", new List<FollowupTemplate>());
            mine.OnViewAppearing();
            Assert.Empty(mine.ViewModelList);
            mine.OnViewAppearing();
            Assert.Equal(9, mine.ViewModelList.Single().Id);

            var recommended = new PlanListViewModel();
            // For "Recomment" no appearance reloads templates, so the one recorded call comes from
            // the "MyTemplate" list above.
            recommended.Init(new Case(), true, "Recomment", new List<FollowupTemplate>());
            recommended.OnViewAppearing();
            recommended.OnViewAppearing();
            Assert.Single(templates.Calls, c => c.Name == "GetCustomTemplates4Instance");
        }

        [Fact]
        public async Task WhatTheTemplatePageSubmitsBecomesTheCasesPlan()
        {
            templates.Answers["GetTemplatesAsync"] = a => new List<FupTemplateDto> { new FupTemplateDto { Id = 3 } };
            var select = new SelectFollowupTemplateViewModel();
            select.Init(new Case { Id = 7 });
            await select.Refresh();
            // Each listed template shares the view model's open and delete commands instead of
            // having its own.
            Assert.Same(select.OpenTemplateCommand, select.Templates[0].GoToHtmlTemplate);
            Assert.Same(select.DeleteTemplateCommand, select.Templates[0].DeleteCommand);

            // The message carries the template page's JSON; the view model turns it into a plan
            // for case 7 dated today and pops once.
            ObjectContainer.Resolve<IMessagingService>().Send(TemplateChangedMessage.Instance, "ChangedMessage", "{\"items\":[]}");
            Assert.Equal(new object[] { 7, DateTime.Today, "{\"items\":[]}" }, followup.Calls.Single(c => c.Name == "CreateInstanceAsync").Args);
            Assert.Single(navigation.Calls, c => c.Name == "PopAsync");

            // When the server refuses the plan, its message is toasted and no second pop follows.
            followup.Answers["CreateInstanceAsync"] = a => new WebServiceException("该病历已有随访计划");
            await select.Publish("{\"items\":[]}");
            Assert.Equal("该病历已有随访计划", dialog.LastArg("Toast"));
            Assert.Single(navigation.Calls, c => c.Name == "PopAsync");
            select.OnPoped();
        }

        [Fact]
        public async Task TheTemplatePageHidesItsNoticeOnceDrawnSubmitsWhatTheDoctorChangedAndGoesBack()
        {
            string submitted = null;
            var messaging = ObjectContainer.Resolve<IMessagingService>();
            // Captures what the template page submits through the same messaging channel the plan
            // selector listens on.
            messaging.Subscribe<TemplateChangedMessage, string>(this, "ChangedMessage", (s, t) => submitted = t);
            // Each command as Html/template/template.html sends it to FinishedCommand, on a page of its own.
            Action<string> page = sent =>
            {
                var html = new TemplateHtmlViewModel();
                html.Init(new FupTemplateDto { Id = 3, Name = "胃肠肿瘤术后随访" }, "{\"id\":3,\"name\":\"胃肠肿瘤术后随访\"}", "{\"items\":[{\"title\":\"换药\",\"day\":3}]}");
                html.OnViewAppearing();
                html.FinishedCommand.Execute(sent);
            };

            // The render-complete command is expected to hide the loading indicator, at some
            // point, without navigating.
            page("{\"Command\":\"rendercomplete\"}");
            for (var i = 0; i < 50 && !dialog.Calls.Any(c => c.Name == "HideLoading"); i++)
                await Task.Delay(100);
            Assert.Contains(dialog.Calls, c => c.Name == "HideLoading");
            Assert.Empty(navigation.Calls);

            // Data is a JSON string inside the command JSON; once unescaped it is sent on as the
            // message payload, and the modal page is popped.
            page("{\"Command\":\"submit\",\"Data\":\"{\\\"items\\\":[{\\\"title\\\":\\\"换药\\\",\\\"day\\\":5}]}\"}");
            Assert.Equal("{\"items\":[{\"title\":\"换药\",\"day\":5}]}", submitted);
            Assert.Single(navigation.Calls, c => c.Name == "PopModalAsync");

            // The back command pops the modal page without submitting.
            page("{\"Command\":\"back\"}");
            Assert.Equal(2, navigation.Calls.Count(c => c.Name == "PopModalAsync"));
            // Unsubscribed so the handler, which holds the captured variable, is removed from the
            // registered messaging service.
            messaging.Unsubscribe<TemplateChangedMessage, string>(this, "ChangedMessage");
        }

        [Fact]
        public async Task APlanFromAFirstDiagnosisTakesTheDoctorsFirstTemplateCategoryWhenTheCaseHasNone()
        {
            // The case carries no category, so the first template code "GI" returned for the
            // doctor is the one used to look up diseases.
            followup.Answers["GetTemplatesAsync"] = a => new TemplatesForSelect { Templates = new List<Template> { new Template { Code = "GI" } } };
            followup.Answers["GetDiseaseAsync"] = a => new BaseData { Items = new List<BaseData> { new BaseData { Code = "GI01", Title = "胃癌" } } };
            templates.Answers["GetTemplateByDiseaseAsync"] = a => "{\"items\":[]}";
            var first = new SelectFollowupFirstDiagnosisViewModel();
            first.Init(new Case { Id = 8, OperationNames = "胃大部切除术" });
            await first.Refresh();
            Assert.Equal("GI", followup.LastArg("GetDiseaseAsync"));

            await first.Select(first.Diseases.Single());
            // The template is requested with case id 8, the category "GI", the chosen disease's
            // title and code, null, and the case's operation names.
            Assert.Equal(new object[] { 8L, "GI", "胃癌", "GI01", null, "胃大部切除术" }, templates.Calls.Single(c => c.Name == "GetTemplateByDiseaseAsync").Args.Take(6));
            var push = navigation.Calls.Single(c => c.Name == "PushModalAsync");
            Assert.Equal(typeof(TemplateHtmlViewModel), push.Types[0]);
            // The template page opens modally with the returned template JSON as its third
            // argument.
            Assert.Equal("{\"items\":[]}", push.Args[2]);
        }

        [Fact]
        public async Task CustomMedicinesTickedOnTheSelectorComeBackAsItemsOfTheSection()
        {
            templates.Answers["GetMedicine"] = a => new Medication { Medicines = new List<Medicine>() };
            var template = Standard();
            // Init is run first so the section and its items are linked to the template before the
            // section view model uses them.
            new TemplateSectionViewModel().Init(template);
            var section = new CategoryItemViewModel();
            section.Init(template.Categories[0]);
            section.OnViewAppearing();
            // Gives the medicine load started by appearing time to finish.
            await Task.Delay(50);

            section.CustomerDrugCommand.Execute(null);
            var push = navigation.Calls.Single(c => c.Name == "PushAsync");
            Assert.Equal(typeof(CustomerDrugSelectorViewModel), push.Types[0]);
            ((List<TaskItem>)push.Args[1]).Add(new TaskItem { Title = "自配中药", Category = Medicine.CustomCategoryName });
            // On the next appearance the ticked medicine joins the section with the section as
            // Parent and marks the template modified; a further appearance adds no duplicate,
            // leaving the original item plus one.
            section.OnViewAppearing();
            var added = section.CategoryItem.Items.Last();
            Assert.Equal(("自配中药", section.CategoryItem), (added.Title, added.Parent));
            Assert.True(template.IsModify);
            section.OnViewAppearing();
            Assert.Equal(2, section.CategoryItem.Items.Count);
        }
    }
}
