// Replacement of the app's back end: one POST endpoint per client call, JSON bodies that are the client's own
// request and result classes. Every answer is computed from the server's SQLite data (data/seed.sql).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using SEC;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Server
{
    public static class BackEnd
    {
        public const int DefaultPort = 5080;

        /// <summary>`dotnet run --project stubs/Server [port] [database file]`</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : DefaultPort;
            string database = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "zenviro-server.db3");
            WebApplication app = Create(port, database);
            Console.WriteLine($"ZenviRo back end on http://127.0.0.1:{port}/ (data: {database})");
            app.Run();
        }

        /// <summary>The server on 127.0.0.1:port over the database file, built from the seed when missing.</summary>
        public static WebApplication Create(int port, string databasePath)
        {
            var store = new Store(databasePath);
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            WebApplication app = builder.Build();

            app.MapPost("/IsServiceAlive", () => Results.Ok());
            app.MapPost("/Login", (HttpContext context) => Answer<LoginRequest, LoginResult>(context, store.Login));
            app.MapPost("/ChangePassword", (HttpContext context) => Answer<ChangePasswordRequest, ChangePasswordResult>(context, store.ChangePassword));
            app.MapPost("/TransferToMobileDevice", (HttpContext context) => Answer<TransferToMobileDeviceRequest, TransferToMobileDeviceResult>(context, store, store.TransferToMobileDevice));
            app.MapPost("/TransferToBackEnd", (HttpContext context) => Answer<TransferToBackEndRequest, List<TransferToBackEndResult>>(context, store, store.TransferToBackEnd));
            app.MapPost("/GetServerTime", (HttpContext context) => Answer<object, string>(context, store, (request, user) => store.GetServerTime()));
            app.MapPost("/TransferPhotoToBackEnd", (HttpContext context) => Answer<TransferPhotoToBackEndRequest, TransferToBackEndResult>(context, store, (request, user) => store.TransferPhotoToBackEnd(request)));
            app.MapPost("/TransferPhotoToMobileDevice", (HttpContext context) => Answer<TransferPhotoToMobileDeviceRequest, TransferPhotoToMobileDeviceResult>(context, store, (request, user) => store.TransferPhotoToMobileDevice(request)));
            app.MapPost("/GetNewVersionInfo", (HttpContext context) => Answer<object, NewVersionInfo>(context, request => store.GetNewVersionInfo()));
            app.MapPost("/UploadDataFile", (HttpContext context) => Answer<UploadDataFileRequest, bool>(context, store, store.UploadDataFile));
            app.MapPost("/GetCustomerStockUpdate", (HttpContext context) => Answer<CustomerStockUpdateRequest, List<CustomerStockUpdateResponse>>(context, store, store.GetCustomerStockUpdate));
            app.MapPost("/UploadLog", async (HttpContext context) =>
            {
                using (var reader = new StreamReader(context.Request.Body))
                    store.SaveLogPackage(await reader.ReadToEndAsync());
            });
            Reports.Map(app, store, (path, handle) => app.MapPost(path, (HttpContext context) => Answer<Newtonsoft.Json.Linq.JObject, object>(context, store, handle)));
            return app;
        }

        /// <summary>A call that carries the session's token: refused (401) when the token is unknown.</summary>
        static Task Answer<TRequest, TResult>(HttpContext context, Store store, Func<TRequest, long, TResult> handle)
        {
            long? idUser = store.UserOfToken(context.Request.Headers["Token"]);
            if (idUser == null)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return Task.CompletedTask;
            }
            return Answer<TRequest, TResult>(context, request => handle(request, idUser.Value));
        }

        static async Task Answer<TRequest, TResult>(HttpContext context, Func<TRequest, TResult> handle)
        {
            string body;
            using (var reader = new StreamReader(context.Request.Body))
                body = await reader.ReadToEndAsync();
            TRequest request = JsonConvert.DeserializeObject<TRequest>(body);
            if (request == null)
            {
                context.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }
            context.Response.ContentType = "application/json";
            await context.Response.WriteAsync(JsonConvert.SerializeObject(handle(request)));
        }
    }
}
