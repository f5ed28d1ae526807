/*
 * Checks the value converters that turn a follow-up state, a case row or a feedback into a display
 * label or a button's visibility. Each converter is built fresh and called as a binding would call
 * it: with the value, a target type and, for buttons, a parameter. The converters that take a
 * whole Case read several of its fields at once. So each test sets only the fields that decide the
 * branch it checks and leaves the rest at their defaults.
 */
using System;
using PostOp.Core.Converters;
using PostOp.Shared.Models;
using Xunit;

namespace PostOp.Tests.Core
{
    public class StatusConverterTests
    {
        /// <summary>
        /// Started and Feedbacked expect the same label, so this converter does not tell those two
        /// states apart.
        /// </summary>
        [Theory]
        [InlineData(FollowupStatus.Impossible, "未创建随访")]
        [InlineData(FollowupStatus.Drafted, "随访草稿")]
        [InlineData(FollowupStatus.Released, "随访已创建")]
        [InlineData(FollowupStatus.Started, "随访进行中")]
        [InlineData(FollowupStatus.Feedbacked, "随访进行中")]
        [InlineData(FollowupStatus.Terminated, "已终止随访")]
        [InlineData(FollowupStatus.Finished, "已结束随访")]
        [InlineData(FollowupStatus.Deleted, "已删除随访")]
        public void FollowupStatusShowsTheLabelOfEachState(FollowupStatus status, string label)
        {
            Assert.Equal(label, new FollowupStatusConverter().Convert(status, typeof(string), null, null));
        }

        [Fact]
        public void FollowupStatusGivesNothingForOtherValues()
        {
            var converter = new FollowupStatusConverter();
            // A cast number that names no member still converts without throwing and gives the
            // empty string.
            Assert.Equal(string.Empty, converter.Convert((FollowupStatus)42, typeof(string), null, null));
            // The boxed int is not a FollowupStatus, so it is not read as a state, even though it
            // is a small number.
            Assert.Equal(string.Empty, converter.Convert(2, typeof(string), null, null));
            // A null value gives the empty string rather than an exception.
            Assert.Equal(string.Empty, converter.Convert(null, typeof(string), null, null));
        }

        [Fact]
        public void CaseStatusReadsTheCaseWhereTheStateAloneIsNotEnough()
        {
            // FollowupStatusConverter2 takes the whole Case rather than the bare state, because
            // some labels depend on other fields.
            var converter = new FollowupStatusConverter2();
            Assert.Equal("未创建随访", converter.Convert(new Case { InstanceStatus = FollowupStatus.Impossible }, typeof(string), null, null));
            // This case has the same Impossible state as the one above, but a non-empty
            // FirstDiagnosisCode gives a different label.
            Assert.Equal("草稿", converter.Convert(new Case { InstanceStatus = FollowupStatus.Impossible, FirstDiagnosisCode = "12" }, typeof(string), null, null));
            Assert.Equal("等待患者确认", converter.Convert(new Case { InstanceStatus = FollowupStatus.Released }, typeof(string), null, null));
            Assert.Equal("随访中(已反馈)", converter.Convert(new Case { InstanceStatus = FollowupStatus.Feedbacked }, typeof(string), null, null));
            // For a Terminated case, the label is the case's own TerminalStatus text.
            Assert.Equal("患者死亡", converter.Convert(new Case { InstanceStatus = FollowupStatus.Terminated, TerminalStatus = "患者死亡" }, typeof(string), null, null));
            // Unlike the first converter, an undefined state here gives a fixed non-empty error
            // label rather than the empty string.
            Assert.Equal("错误状态", converter.Convert(new Case { InstanceStatus = (FollowupStatus)42 }, typeof(string), null, null));
            // A bare FollowupStatus is not a Case, so this converter gives the empty string.
            Assert.Equal(string.Empty, converter.Convert(FollowupStatus.Started, typeof(string), null, null));
        }

        [Fact]
        public void CaseRowStatusPutsTheTeamStatusBeforeTheFollowupState()
        {
            var converter = new FlupStatusConveter();
            // A Stopped team status wins over a Started follow-up, so Status is checked before
            // InstanceStatus.
            Assert.Equal("未手术", converter.Convert(new Case { Status = TeamPatientStatus.Stopped, InstanceStatus = FollowupStatus.Started }, typeof(string), null, null));
            // Among Stopped cases, a diagnosis code picks a different label from the one above.
            Assert.Equal("已手术", converter.Convert(new Case { Status = TeamPatientStatus.Stopped, FirstDiagnosisCode = "12" }, typeof(string), null, null));
            Assert.Equal("患者拒绝加入", converter.Convert(new Case { Status = TeamPatientStatus.Refused, InstanceStatus = FollowupStatus.Started }, typeof(string), null, null));
            Assert.Equal("随访中", converter.Convert(new Case { Status = TeamPatientStatus.Joined, InstanceStatus = FollowupStatus.Started }, typeof(string), null, null));
            Assert.Equal("已完成", converter.Convert(new Case { InstanceStatus = FollowupStatus.Finished }, typeof(string), null, null));
            // Any value that is not a Case gives the empty string.
            Assert.Equal(string.Empty, converter.Convert("case", typeof(string), null, null));
        }

        /// <summary>
        /// Passes the button as the converter parameter and unboxes the result; the cast throws if
        /// the converter returns anything but a bool.
        /// </summary>
        static bool Visible(Case @case, FollowupCellButtonType button)
        {
            return (bool)new ButtonVisibleConverter().Convert(@case, typeof(bool), button, null);
        }

        [Fact]
        public void CaseRowButtonsFollowTheTeamStatusAndTheFollowupState()
        {
            var waiting = new Case { InstanceStatus = FollowupStatus.Impossible };
            // An Impossible case without a diagnosis offers the operation date button. Adding a
            // diagnosis code below swaps it for the create button.
            Assert.True(Visible(waiting, FollowupCellButtonType.operationDateButton));
            Assert.False(Visible(waiting, FollowupCellButtonType.createFlupButton));

            var withDiagnosis = new Case { InstanceStatus = FollowupStatus.Impossible, FirstDiagnosisCode = "12" };
            Assert.True(Visible(withDiagnosis, FollowupCellButtonType.createFlupButton));
            Assert.False(Visible(withDiagnosis, FollowupCellButtonType.operationDateButton));

            var running = new Case { InstanceStatus = FollowupStatus.Started };
            Assert.True(Visible(running, FollowupCellButtonType.flupdetailButton));
            Assert.False(Visible(running, FollowupCellButtonType.refuseButton));

            var stopped = new Case { Status = TeamPatientStatus.Stopped, InstanceStatus = FollowupStatus.Started };
            // The parameter can be several button flags or'd together; a stopped case answers true
            // for stop|accept.
            Assert.True(Visible(stopped, FollowupCellButtonType.stopButton | FollowupCellButtonType.acceptButton));
            Assert.False(Visible(stopped, FollowupCellButtonType.flupdetailButton));

            var finished = new Case { InstanceStatus = FollowupStatus.Finished };
            Assert.True(Visible(finished, FollowupCellButtonType.confirmRefuseButton));
            Assert.False(Visible(finished, FollowupCellButtonType.acceptButton));
        }

        /// <summary>
        /// The NotCreated item state maps to an empty text, not to a label.
        /// </summary>
        [Theory]
        [InlineData(FollowupItemStatus.Created, "待反馈")]
        [InlineData(FollowupItemStatus.Feedbacked, "已反馈")]
        [InlineData(FollowupItemStatus.Processed, "已处理")]
        [InlineData(FollowupItemStatus.Expired, "过期")]
        [InlineData(FollowupItemStatus.NotCreated, "")]
        public void FeedbackTextFollowsTheItemState(FollowupItemStatus status, string text)
        {
            // The converter takes a Feedback and reads its Status, not a bare FollowupItemStatus.
            Assert.Equal(text, new FeedbackLevelTextConveter().Convert(new Feedback { Status = status }, typeof(string), null, null));
        }
    }
}
