/*
 * Tests the doctor and patient web services against CoreTestServer. Each test first calls
 * UseContainer with a stored token, or with null for none, and sets Handler to shape the server's
 * reply. It then calls a service and checks the tail of CoreTestServer.Requests: method, path,
 * query, body and headers. Handler and the container are replaced at the start of every test, and
 * the shared messaging service is restored in a finally block.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Newtonsoft.Json;
using PostOp.Core.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Xunit;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Core
{
    public class WebServiceTests
    {
        /// <summary>Opens BaseWebService's query string helpers to the tests.</summary>
        class Probe : DoctorBaseWebService
        {
            protected override string MethodPath { get { return "/services/test/"; } }

            public string Query(string address, params string[] @params) { return QueryString(address, @params); }

            public string Encode(string url) { return UrlEncode(url); }
        }

        /// <summary>
        /// The token the container holds; tests that read the "token" header expect this value.
        /// </summary>
        static UserTokenTable StoredToken()
        {
            return new UserTokenTable { Token = "stored-token", AppVersion = "3.0", UserType = 2 };
        }

        /// <summary>
        /// Gives a new "139" number on each call, so no call counts as a repeat of an earlier
        /// address.
        /// </summary>
        static string UniqueMobile()
        {
            return "139" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void QueryStringEscapesOnlyTheValueAndSkipsPartsWithoutEquals()
        {
            CoreTestServer.UseContainer(StoredToken());
            var probe = new Probe();

            // Only the text after the first '=' is escaped: "key=a+b#c&d=e" becomes
            // "key=a%2Bb%23c%26d%3De". "flag" has no '=' and is dropped, and the kept parts are
            // joined with '&'.
            Assert.Equal("/a?key=a%2Bb%23c%26d%3De&n=1", probe.Query("/a", "key=a+b#c&d=e", "flag", "n=1"));
            // When the address already has a query, the new part is joined with '&' rather than a
            // second '?'.
            Assert.Equal("/a?x=1&y=2", probe.Query("/a?x=1", "y=2"));
            Assert.Equal("plain", probe.Encode("plain"));
        }

        [Fact]
        public async Task ARepeatedAddressWaitsForTheGuardAnotherAddressDoesNot()
        {
            CoreTestServer.UseContainer(StoredToken());
            CoreTestServer.Handler = r => new Reply { Body = "123456" };
            var service = new DoctorBaseService();
            var mobile = UniqueMobile();

            Assert.Equal("123456", await service.GetRegCodeAsync(mobile));
            await service.GetRegCodeAsync(mobile);
            await service.GetRegCodeAsync(UniqueMobile());

            // Takes the last three requests. The repeated mobile must arrive at least 2200 ms
            // after the first, and the new mobile less than 1500 ms after that.
            var sent = CoreTestServer.Requests.Skip(CoreTestServer.Requests.Count - 3).ToList();
            Assert.All(sent, r => Assert.Equal("/services/dr/base/regCode", r.Path));
            Assert.True((sent[1].At - sent[0].At).TotalMilliseconds >= 2200);
            Assert.True((sent[2].At - sent[1].At).TotalMilliseconds < 1500);
        }

        [Fact]
        public async Task APutWithoutABodyStillReachesTheServer()
        {
            CoreTestServer.UseContainer(StoredToken());
            CoreTestServer.Handler = r => new Reply { Body = "ok" };

            Assert.Equal("ok", await new DoctorTeamService().UpdateGroupAsync(7, "术后一组"));

            var sent = CoreTestServer.Requests.Last();
            // The expected body is the empty string, so the PUT is sent even without content.
            Assert.Equal(("PUT", "/services/dr/team/group", ""), (sent.Method, sent.Path, sent.Body));
        }

        [Fact]
        public async Task TheSecurityServiceSendsPasswordsInAFormBody()
        {
            CoreTestServer.UseContainer(StoredToken());
            CoreTestServer.Handler = r => new Reply { Body = "ok" };

            Assert.Equal("ok", await WebService.Instance.ChangePassword("old123", "new456"));
            var sent = CoreTestServer.Requests.Last();
            // The passwords travel only in the form body; the expected query is a bare "?".
            Assert.Equal(("/services/secu/pwd/change", "?", "oldPassword=old123&newPassword=new456"), (sent.Path, sent.Query, sent.Body));
            Assert.StartsWith("application/x-www-form-urlencoded", sent.Headers["content-type"]);
        }

        /// <summary>
        /// Each case pairs a status and body with the expected exception message. For 400 the body
        /// itself is the message. For 403 with an empty body, a fallback text is followed by the
        /// status reason. For 500 and 204, fixed texts are expected.
        /// </summary>
        [Theory]
        [InlineData(400, "密码错误", "密码错误")]
        [InlineData(403, "", "未知错误1\nForbidden")]
        [InlineData(500, "trace", "服务器内部错误")]
        [InlineData(204, "", "请求过于频繁")]
        public async Task TheServersErrorReplyBecomesTheExceptionMessage(int status, string body, string message)
        {
            CoreTestServer.UseContainer(StoredToken());
            CoreTestServer.Handler = r => new Reply { Status = status, Body = body };

            var mobile = UniqueMobile();
            var e = await Assert.ThrowsAsync<WebServiceException>(() => new DoctorBaseService().LoginAsync(mobile, "pw"));

            Assert.Equal(message, e.Message);
            var sent = CoreTestServer.Requests.Last();
            Assert.Equal("POST", sent.Method);
            Assert.Equal("stored-token", sent.Headers["token"]);
            Assert.Equal(("", "mobile=" + mobile + "&password=pw"), (sent.Query, sent.Body));
        }

        /// <summary>
        /// On a 401, the tokenstatus header picks the account message. "6" also expects the stored
        /// token to be deleted once; "1" expects an empty exception message.
        /// </summary>
        [Theory]
        [InlineData("6", "Recheck", "Token 不存在，请重新登录", 1)]
        [InlineData("5", "Invalid", "账号异常：您的账号已经在其他地方登录，请重新登录", 0)]
        [InlineData("1", "Logout", "", 0)]
        public async Task ATokenStatusHeaderRaisesTheAccountMessage(string tokenStatus, string accountMessage, string message, int tokensDeleted)
        {
            var db = CoreTestServer.UseContainer(StoredToken());
            CoreTestServer.Handler = r =>
            {
                var reply = new Reply { Status = 401 };
                reply.Headers["tokenstatus"] = tokenStatus;
                return reply;
            };
            var received = new System.Collections.Generic.List<string>();
            var messaging = ObjectContainer.Resolve<IMessagingService>();
            var subscriber = new object();
            // All three names are subscribed, so the assertion proves that only the expected
            // message is raised.
            foreach (var m in new[] { "Recheck", "Invalid", "Logout" })
            {
                var name = m;
                messaging.Subscribe<AccountMessage>(subscriber, name, s => received.Add(name));
            }

            try
            {
                var e = await Assert.ThrowsAsync<WebServiceException>(() => new DoctorBaseService().GetCurrentUserAsync());

                Assert.Equal(message, e.Message);
                Assert.Equal(new[] { accountMessage }, received);
                Assert.Equal(tokensDeleted, db.Deleted);
            }
            finally
            {
                // Unsubscribes from the shared messaging service so that later tests receive no
                // messages from this subscriber.
                foreach (var m in new[] { "Recheck", "Invalid", "Logout" })
                    messaging.Unsubscribe<AccountMessage>(subscriber, m);
            }
        }

        [Fact]
        public async Task WithoutAStoredTokenOneIsFetchedForTheDeviceAndSent()
        {
            // With no stored token, the handler answers the token path with a fresh token and
            // answers every other path with "sent".
            var db = CoreTestServer.UseContainer(null);
            CoreTestServer.Handler = r => r.Path == "/services/secu/token"
                ? new Reply { Body = "fresh-token" }
                : new Reply { Body = "sent" };

            Assert.Equal("sent", await new PatientBaseService().GetResetPasswordCodeAsync(UniqueMobile()));

            // Expects two requests: a token fetch POST that carries the device JSON with Uuid
            // "device-1", then the reset-code request using the fresh token. The fresh token is
            // then stored with UserType 2.
            var sent = CoreTestServer.Requests.Skip(CoreTestServer.Requests.Count - 2).ToList();
            Assert.Equal("POST", sent[0].Method);
            Assert.Equal("/services/secu/token", sent[0].Path);
            Assert.Equal("device-1", JsonConvert.DeserializeObject<Device>(sent[0].Body).Uuid);
            Assert.Equal("/services/pt/base/resetCode", sent[1].Path);
            Assert.Equal("fresh-token", sent[1].Headers["token"]);
            Assert.Equal("fresh-token", db.Token.Token);
            Assert.Equal(2, db.Token.UserType);
        }
    }
}
