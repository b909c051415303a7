/*
 * Checks four things: the poster composition, pixel by pixel; what the badge page sends to the
 * card service; the final page's long-press save set-up; and how TrackData flattens a finished
 * journey. Each image layer is a solid-colour PNG, so the place where a colour shows proves where
 * that layer was drawn. HTTP calls are answered by CardServiceHandler, which records each request
 * and returns a fixed response.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using Bunit;
using IxreFen.Models;
using IxreFen.Pages;
using IxreFen.References;
using IxreFen.Services;
using Microsoft.Extensions.DependencyInjection;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace IxreFen.Tests;

public class PosterTests : JourneyTestContext
{
    /// <summary>
    /// Makes a solid-colour PNG of the given size to use as one poster layer.
    /// </summary>
    private static byte[] Png(int width, int height, string color)
    {
        using var image = new Image<Rgba32>(width, height, Rgba32.ParseHex(color));
        using var stream = new MemoryStream();
        image.SaveAsPng(stream);
        return stream.ToArray();
    }

    private static bool Near(Rgba32 pixel, string color)
    {
        var expected = Rgba32.ParseHex(color);
        // Compares RGB channels only, each within 39, so colour shifts from JPEG compression still
        // count as a match.
        return Math.Abs(pixel.R - expected.R) < 40 && Math.Abs(pixel.G - expected.G) < 40 && Math.Abs(pixel.B - expected.B) < 40;
    }

    [Fact]
    public void CreatePosterLaysSoleBadgesAndNameOverTheBackground()
    {
        var poster = new PosterGeneratorService().CreatePoster(new PosterAsset
        {
            UserState = new UserState { NickName = "Mew", Steps = 5649 },
            Fonts = File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"),
            Background = Png(1080, 1920, "#FFFFFF"),
            Soles = Png(200, 200, "#FF0000"),
            Badge1 = Png(100, 100, "#0000FF"),
            Badge2 = Png(100, 100, "#FFFF00"),
            Badge3 = Png(100, 100, "#00FFFF"),
        });

        Assert.Equal("image/jpeg", Image.DetectFormat(poster).DefaultMimeType);
        using var image = Image.Load<Rgba32>(poster);
        Assert.Equal((1080, 1920), (image.Width, image.Height));
        // The red sole must cover (100, 350) while the background stays white at (10, 240) above
        // it.
        Assert.True(Near(image[100, 350], "#FF0000") && Near(image[10, 240], "#FFFFFF"));
        // The three badges sit on row 1370 at x = 110, 440 and 770, 330 pixels apart, in order
        // Badge1, Badge2, Badge3.
        Assert.True(Near(image[110, 1370], "#0000FF") && Near(image[440, 1370], "#FFFF00") && Near(image[770, 1370], "#00FFFF"));
        // Every pixel of the text colour #349245 in the top 250 rows is collected; there must be
        // some, and all must fall at x ≥ 450 and 90 ≤ y < 160.
        var green = new List<(int X, int Y)>();
        for (int y = 0; y < 250; y++)
        {
            for (int x = 0; x < 1080; x++)
            {
                if (Near(image[x, y], "#349245"))
                {
                    green.Add((x, y));
                }
            }
        }
        Assert.NotEmpty(green);
        Assert.All(green, p => Assert.True(p.X >= 450 && p.Y >= 90 && p.Y < 160, $"green at {p}"));
    }

    private sealed class CardServiceHandler(Func<HttpRequestMessage, HttpResponseMessage> answer) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) => Task.FromResult(answer(request));
    }

    [Fact]
    public void BadgesTakeThreePicksAndAskTheCardServiceForThePoster()
    {
        // The badge list is static and its IsSelected flags outlive a test, so they are cleared
        // before picking.
        BoostBadgeExtensions.BoostBadgeList.ForEach(badge => badge.IsSelected = false);
        JsonDocument posted = null;
        string postedTo = null;
        Services.AddScoped(_ => new HttpClient(new CardServiceHandler(request =>
        {
            postedTo = request.RequestUri.ToString();
            posted = JsonDocument.Parse(request.Content.ReadAsStringAsync().Result);
            // The body is a JSON string literal, which the page stores as CardImageUrl.
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("\"http://localhost:5080/cards/1.jpg\"", Encoding.UTF8, "application/json") };
        })));
        var page = Open<Badges>("/badges", new UserState { CurrentStageIndex = 18, NickName = "มิว", Steps = 365, Soles = Soles.SoleList[4] });
        var next = () => page.FindAll("button").Single(b => b.TextContent.Contains("ไปต่อ"));
        var papers = () => page.FindAll(".mud-paper");

        // The next button stays hidden until the third pick; picks go to papers 0, 2 and 4.
        for (int pick = 0; pick < 3; pick++)
        {
            Assert.Contains("hidden", next().GetAttribute("style"));
            papers()[pick * 2].Click();
        }
        Assert.Contains("visible", next().GetAttribute("style"));
        // A fourth pick is ignored once three are selected.
        papers()[6].Click();
        Assert.Equal(3, page.FindAll("img[src*=selected]").Count);
        Assert.DoesNotContain("selected", papers()[6].InnerHtml);
        next().Click();

        WaitForRoute("/final");
        Assert.Equal("http://localhost:5080/api/GlowProject/IxnezaImageGenerate", postedTo);
        var body = posted.RootElement;
        Assert.Equal(new[] { "magic-pen", "sunglasses", "glue" }, new[] { "Badge1", "Badge2", "Badge3" }.Select(name => body.GetProperty(name).GetString()));
        // SoleList[4] is sent as file "mud.png" with rank "medium"; Steps is sent as a number.
        Assert.Equal(("mud.png", "medium", "มิว", 365), (body.GetProperty("Soles").GetString(), body.GetProperty("Rank").GetString(), body.GetProperty("Name").GetString(), body.GetProperty("Steps").GetInt32()));
        Assert.Equal("http://localhost:5080/cards/1.jpg", Saved().CardImageUrl);
    }

    [Fact]
    public void FinalSetsUpTheLongPressSaveOnceThePosterHasLoaded()
    {
        var poster = Png(10, 20, "#FF0000");
        // Every request gets the same bytes, so the poster fetched from CardImageUrl is this PNG.
        Services.AddScoped(_ => new HttpClient(new CardServiceHandler(request => new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(poster) })));
        var page = Open<Final>("/final", new UserState { CurrentStageIndex = 19, Soles = Soles.SoleList[0], CardImageUrl = "http://localhost:5080/cards/1.jpg" });

        page.WaitForAssertion(() => Assert.NotEmpty(JSInterop.Invocations["setupLongPressToSaveImage"]));
        // After an extra render, Single proves the long-press set-up ran only once. The data URL
        // is labelled image/jpeg whatever the bytes are.
        page.Render();
        var setup = Assert.Single(JSInterop.Invocations["setupLongPressToSaveImage"]);
        Assert.Equal(new object[] { "img-result", "data:image/jpeg;base64," + Convert.ToBase64String(poster) }, setup.Arguments);
        Assert.NotNull(page.Find("img#img-result"));
    }

    [Fact]
    public void TrackDataFlattensAFinishedJourney()
    {
        var state = new UserState { NickName = "มิว", Soles = Soles.SoleList[6], SelectedBoostBadges = BoostBadgeExtensions.BoostBadgeList.Take(3).ToArray() };
        // Only questions 0 and 2 get AnswerIndex 1. The tests expect 5 for the DESC question at
        // index 0, 1 for the ASC question at index 2, and 0 for index 1, which is left unset.
        state.Surveys[0].AnswerIndex = 1;
        state.Surveys[2].AnswerIndex = 1;

        var track = new TrackData(state);

        Assert.Equal(("มิว", "High", "สติกเกอร์เรนโบว์"), (track.NickName, track.Rank, track.Soles));
        Assert.Equal(new[] { 5, 0, 1 }, track.SurveyAnswers.Take(3));
        Assert.Equal(BoostBadgeExtensions.BoostBadgeList.Take(3).Select(badge => badge.MediumName), track.BadgeNames);
    }
}
