// Part of the PostOpServer stand-in: /services/secu/ (device token, register, login, logout,
// passwords, SMS codes; the kind of account follows the app of the token's device).
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class SecurityEndpoints
    {
        const string P = "/services/secu/";

        public static void Map(WebApplication app, Store store)
        {
            // The device asks for a token; every later call carries it in the "token" header.
            app.MapPost(P + "token", async (HttpContext ctx) =>
            {
                var device = await Http.Body<Device>(ctx);
                var session = new Session { Token = Guid.NewGuid().ToString("N"), Device = device };
                lock (store.Sync)
                    store.Sessions.Add(session);
                return Http.Text(session.Token);
            });

            app.MapGet(P + "register/code", (HttpContext ctx) =>
                Http.Text(Accounts.SendCode(store, Accounts.RegisterPurpose, Http.Session(ctx).AppUserType, Http.Q(ctx, "mobile"))));

            app.MapGet(P + "pwd/reset/code", (HttpContext ctx) =>
                Http.Text(Accounts.SendCode(store, Accounts.ResetPurpose, Http.Session(ctx).AppUserType, Http.Q(ctx, "mobile"))));

            app.MapGet(P + "current", (HttpContext ctx) => Http.Json(Http.User(ctx, store).Profile));

            app.MapPost(P + "register", (HttpContext ctx) =>
            {
                var session = Http.Session(ctx);
                var account = Accounts.Register(store, session, session.AppUserType, Http.Q(ctx, "mobile"),
                    Http.Q(ctx, "password"), Http.Q(ctx, "userName"), Http.Q(ctx, "randCode") ?? string.Empty);
                return Http.Json(account.Profile);
            });

            app.MapPost(P + "pwd/reset", (HttpContext ctx) =>
            {
                Accounts.ResetPassword(store, Http.Session(ctx).AppUserType, Http.Q(ctx, "mobile"),
                    Http.Q(ctx, "newPassword"), Http.Q(ctx, "randCode"));
                return Http.Text("密码已重置");
            });

            app.MapPost(P + "login", (HttpContext ctx) =>
            {
                var session = Http.Session(ctx);
                var account = Accounts.Login(store, session, session.AppUserType, Http.Q(ctx, "mobile"), Http.Q(ctx, "password"));
                return Http.Json(account.Profile);
            });

            app.MapPost(P + "logout", (HttpContext ctx) =>
            {
                Accounts.Logout(store, Http.Session(ctx));
                return Http.Text("已退出");
            });

            app.MapPost(P + "pwd/change", (HttpContext ctx) =>
            {
                Accounts.ChangePassword(store, Http.User(ctx, store), Http.Q(ctx, "oldPassword"), Http.Q(ctx, "newPassword"));
                return Http.Text("密码已修改");
            });
        }
    }
}
