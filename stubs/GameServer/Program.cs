// Stand-in for the game's web server, which can't be had: the Create_Pseudo.php address that
// First_login_pseudo.form posts the nickname to. A POST with the form field "Pseudo" records the
// nickname and prints it; a GET answers with the nicknames recorded, one a line. It runs on the
// address given with --urls (127.0.0.1 only); the example reaches it through http_proxy.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders();
WebApplication app = builder.Build();
List<string> pseudos = new List<string>();
const string path = "/php_files/Toontown/Create_Pseudo.php";

app.MapPost(path, async (HttpRequest request) =>
{
    string pseudo = (await request.ReadFormAsync())["Pseudo"];
    lock (pseudos) pseudos.Add(pseudo);
    Console.WriteLine("Pseudo enregistré : " + pseudo);
    return Results.Ok();
});
app.MapGet(path, () =>
{
    lock (pseudos) return string.Join("\n", pseudos);
});
app.Run();
