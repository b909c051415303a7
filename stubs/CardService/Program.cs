// Stand-in for the card service that /badges calls (POST api/GlowProject/IxnezaImageGenerate), which can't be had here.
// It builds the poster through the app's own PosterGeneratorService from the placeholder art in art/ and the font
// named by the setting FontPath, keeps it in memory and serves it at GET /cards/{id}.jpg.
using System.Collections.Concurrent;
using IxreFen.Models;
using IxreFen.Services;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton<IPosterGeneratorService, PosterGeneratorService>();
builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod()));

var app = builder.Build();
app.UseCors();

var art = Path.Combine(app.Environment.ContentRootPath, "art");
var cards = new ConcurrentDictionary<Guid, byte[]>();

app.MapPost("/api/GlowProject/IxnezaImageGenerate", (GenImgModel model, HttpRequest request, IPosterGeneratorService posterGenerator) =>
{
    var files = new[] { $"backgrounds/{model.Rank}.png", $"soles/{model.Soles}", $"badges/{model.Badge1}.png", $"badges/{model.Badge2}.png", $"badges/{model.Badge3}.png" }
        .Select(file => Path.Combine(art, file))
        .ToArray();
    if (files.Any(file => !File.Exists(file)))
    {
        return Results.NotFound();
    }

    var posterAsset = new PosterAsset
    {
        UserState = new UserState { NickName = model.Name, Steps = model.Steps },
        Fonts = File.ReadAllBytes(app.Configuration["FontPath"]),
        Background = File.ReadAllBytes(files[0]),
        Soles = File.ReadAllBytes(files[1]),
        Badge1 = File.ReadAllBytes(files[2]),
        Badge2 = File.ReadAllBytes(files[3]),
        Badge3 = File.ReadAllBytes(files[4]),
    };
    cards[model.Id] = posterGenerator.CreatePoster(posterAsset);
    return Results.Json($"{request.Scheme}://{request.Host}/cards/{model.Id}.jpg");
});

app.MapGet("/cards/{id}.jpg", (Guid id) => cards.TryGetValue(id, out var jpeg) ? Results.File(jpeg, "image/jpeg") : Results.NotFound());

app.Run();
