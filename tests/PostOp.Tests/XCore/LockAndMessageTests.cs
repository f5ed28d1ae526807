using System;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using Xunit;

namespace PostOp.Tests.XCore
{
    /// <summary>
    /// Checks the tap and refresh locks that view models get through mixin interfaces and through
    /// ConditionLocker. It also checks IM message conversions: a Message copied into a
    /// MessageStorage row, and an IMApplicationMessage sent as a text message and shown as a gift.
    /// </summary>
    public class LockAndMessageTests
    {
        /// <summary>
        /// Tapped only carries the two lock state properties; the Acquire and Release calls below
        /// come from extension methods of the mixin interfaces that work on that state.
        /// </summary>
        class Tapped : ITapLockMixin, IRefreshLockMixin
        {
            public TapLockMixinVars TapLockMixinVars { get; set; }
            public RefreshLockMixinVars RefreshLockMixinVars { get; set; }
        }

        [Fact]
        public void ATapLockIsHeldUntilReleasedAndIndependentOfTheRefreshLock()
        {
            var vm = new Tapped();
            Assert.True(vm.AcquireTapLock());
            // A held tap lock refuses a second acquire, but the refresh lock can still be taken,
            // so the two locks do not share state.
            Assert.False(vm.AcquireTapLock());
            Assert.True(vm.AcquireRefreshLock());
            Assert.False(vm.AcquireRefreshLock());
            vm.ReleaseTapLock();
            Assert.True(vm.AcquireTapLock());

            // ConditionLocker gives the same acquire, refuse and release behaviour without the
            // mixins.
            var locker = new ConditionLocker();
            Assert.True(locker.AcquireTapLock());
            Assert.False(locker.AcquireTapLock());
            locker.ReleaseTapLock();
            Assert.True(locker.AcquireTapLock());
        }

        [Fact]
        public void AStoredMessageKeepsItsFieldsAndBody()
        {
            var message = new Message(MessageType.Voice)
            {
                Id = 4, MessageId = "m1", SessionId = "s1", SenderId = "a", ReceiverId = "b",
                SendTime = new DateTime(2026, 1, 2), Direction = MessageDirection.Receive, Status = MessageStatus.Success
            };
            message.Body.LocalUrl = "/tmp/v.amr";
            message.Body.Duration = 7;
            // The row renames fields: SenderId and ReceiverId become Sender and Receiver, SendTime
            // becomes ReceiveDate, Direction becomes BoxType, and the body's LocalUrl becomes
            // FilePath. ThumbnailIsDownload starts false.
            var row = new MessageStorage(message);
            Assert.Equal((4, "m1", "s1", "a", "b"), (row.Id, row.MessageId, row.SessionId, row.Sender, row.Receiver));
            Assert.Equal(new DateTime(2026, 1, 2), row.ReceiveDate);
            Assert.Equal(MessageType.Voice, row.MessageType);
            Assert.Equal(MessageDirection.Receive, row.BoxType);
            Assert.Equal(("/tmp/v.amr", 7, false), (row.FilePath, row.Duration, row.ThumbnailIsDownload));
            // ToString gives the ThreadId, or an empty string when none is set.
            Assert.Equal("s7", new SessionStorage { ThreadId = "s7" }.ToString());
            Assert.Equal("", new SessionStorage().ToString());
        }

        [Fact]
        public void AnApplicationMessageTravelsAsTextAndIsShownAsAGift()
        {
            // An application message travels as a Text message holding its JSON in the body,
            // marked Sending.
            var sent = new IMApplicationMessage { Title = "pennant", PhotoUrl = "p.png", Points = 5 }.ToSend();
            Assert.Equal(MessageType.Text, sent.Type);
            Assert.Equal(MessageStatus.Sending, sent.Status);

            var json = sent.Body.Message;
            // In display, UserData "Dr. Li|$|thanks" splits on "|$|" and joins as "Dr. Li:thanks"
            // followed by the gift marker. The JSON body moves into UserData, and PhotoUrl becomes
            // RemoteUrl.
            sent.UserData = "Dr. Li|$|thanks";
            var shown = IMApplicationMessage.ToDisplay(sent);
            Assert.Equal(MessageType.Gift, shown.Type);
            Assert.Equal("p.png", shown.Body.RemoteUrl);
            Assert.Equal(json, shown.UserData);
            Assert.Equal("Dr. Li:thanks[礼物]", shown.Body.Message);

            var plain = new Message(MessageType.Text);
            plain.Body.Message = "hello";
            // A plain text body is not an application message, so FromMessage gives null and
            // ToDisplay keeps the Text type.
            Assert.Null(IMApplicationMessage.FromMessage(plain));
            Assert.Equal(MessageType.Text, IMApplicationMessage.ToDisplay(plain).Type);
        }
    }
}
