// Part of the PostOpServer stand-in: /services/feedback/ and /services/mongo/ (a patient's
// feedback on a follow-up item, the doctor's comments on it, marking it handled).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class FeedbackEndpoints
    {
        const string P = "/services/feedback/";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(P + "detail", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                var record = Find(store, Http.QId(ctx, "fupItemId"));
                if (record == null)
                    throw Http.Fail("反馈不存在");
                lock (store.Sync)
                    return Http.Json(record.Feedback);
            });

            // The newest feedback the user gave or was given.
            app.MapGet("/services/mongo/detail", (HttpContext ctx) =>
            {
                var account = Http.User(ctx, store);
                lock (store.Sync)
                {
                    var record = store.Feedbacks.LastOrDefault(f => f.Feedback.FeedBackUserId == account.Id || f.Notes.Any(n => n.AccountId == account.Id));
                    if (record == null)
                        throw Http.Fail("反馈不存在");
                    return Http.Json(record.Feedback);
                }
            });

            // The patient gives the item's feedback (the body, when sent, holds its content).
            app.MapPost(P + "add", async (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                var fupItemId = Http.QId(ctx, "fupItemId");
                var comment = Http.Q(ctx, "comment");
                var content = await Http.BodyText(ctx);
                if (string.IsNullOrWhiteSpace(comment) && string.IsNullOrWhiteSpace(content))
                    throw Http.Fail("请输入反馈内容");
                lock (store.Sync)
                {
                    var record = store.FeedbackFor(fupItemId);
                    var f = record.Feedback;
                    f.FeedBackUserId = patient.Id;
                    f.FeedBackUserName = patient.Name;
                    f.FeedbackDateTime = Http.Now();
                    f.Status = FollowupItemStatus.Feedbacked;
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        record.Content = content;
                        var items = TryItems(content);
                        if (items != null)
                            f.FeedbackItems = items;
                    }
                    if (!string.IsNullOrWhiteSpace(comment))
                        record.Notes.Add(new FeedbackNote { AccountId = patient.Id, Kind = UserType.Patient, Comment = comment.Trim() });
                    record.Handled = false;
                }
                return Http.Text("反馈已提交");
            });

            // The doctor comments on the feedback; the patient gets a notice.
            app.MapPost(P + "comment", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var comment = Http.Q(ctx, "comment");
                if (string.IsNullOrWhiteSpace(comment))
                    throw Http.Fail("请输入评论内容");
                var record = Find(store, Http.QId(ctx, "fupItemId"));
                if (record == null)
                    throw Http.Fail("反馈不存在");
                Judge(store, record, doctor, comment.Trim());
                return Http.Text("评论成功");
            });

            // The doctor marks the feedback handled (with an optional comment).
            app.MapPost(P + "handled", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Find(store, Http.QId(ctx, "fupItemId"));
                if (record == null)
                    throw Http.Fail("反馈不存在");
                var comment = Http.Q(ctx, "comment");
                if (!string.IsNullOrWhiteSpace(comment))
                    Judge(store, record, doctor, comment.Trim());
                lock (store.Sync)
                {
                    record.Handled = true;
                    record.Feedback.Status = FollowupItemStatus.Processed;
                }
                return Http.Text("已处理");
            });
        }

        static FeedbackRecord Find(Store store, long fupItemId)
        {
            lock (store.Sync)
                return store.Feedbacks.FirstOrDefault(f => f.FupItemId == fupItemId);
        }

        static void Judge(Store store, FeedbackRecord record, Account doctor, string comment)
        {
            lock (store.Sync)
            {
                var f = record.Feedback;
                f.IsFirstJudgeComment = !f.JudgeDoctorId.HasValue;
                f.JudgeDoctorId = doctor.Id;
                f.JudgeDoctorName = doctor.Name;
                f.JudgeTime = DateTime.Now;
                f.JudgeComment = comment;
                record.Notes.Add(new FeedbackNote { AccountId = doctor.Id, Kind = UserType.Doctor, Comment = comment });
                // The patient's task shows the doctor's reply.
                var task = store.Tasks.FirstOrDefault(t => t.Id == record.FupItemId);
                if (task != null)
                    task.Viewed = task.Replied = true;
                if (f.FeedBackUserId.HasValue)
                    store.AddNotice(f.FeedBackUserId.Value, "医生回复", doctor.Name + "医生：" + comment, doctor.Name, "FupTask", record.FupItemId);
                if (f.FeedBackUserId.HasValue)
                    store.Push(f.FeedBackUserId.Value, NoticeType.DoctorReplyFollowupItem);
            }
        }

        static List<FeedbackItem> TryItems(string content)
        {
            try
            {
                return content.TrimStart().StartsWith("[") ? JsonConvert.DeserializeObject<List<FeedbackItem>>(content) : null;
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
