/*
 * Covers pages that advance on a click, and the checks every page runs on load. A page saves
 * CurrentStageIndex + 1 and moves to the next route. Opened at the wrong stage, or with a
 * DateTimeStamp over a day old, it goes to "/" instead, and the stale case also removes the stored
 * state.
 */
using Bunit;
using IxreFen.Models;
using IxreFen.Pages;
using Microsoft.AspNetCore.Components;
using Xunit;

namespace IxreFen.Tests;

public class WalkTests : JourneyTestContext
{
    [Fact]
    public void HomeClearsSavedStateThenGoesOnByItself()
    {
        // With nothing stored, Home removes the stored state, saves stage 1 and moves on without
        // any click.
        var page = Open<Home>("/", null);

        Assert.Contains("อะไรติดใต้รองเท้า", page.Markup);
        Assert.NotEmpty(JSInterop.Invocations["localStorage.removeItem"]);
        WaitForRoute("/are-you-tired");
        Assert.Equal(1, Saved().CurrentStageIndex);
    }

    [Theory]
    [InlineData(typeof(Tried), 1, "/are-you-tired", "/welcome")]
    [InlineData(typeof(Acknowledge), 3, "/acknowledge", "/your-shoe")]
    [InlineData(typeof(Flip), 5, "/flip", "/choose-picker")]
    [InlineData(typeof(Remember), 10, "/remember", "/your-steps")]
    [InlineData(typeof(NiceTry), 12, "/nice-try", "/ready")]
    [InlineData(typeof(Ready), 13, "/ready", "/surveys")]
    public void ClickSavesNextStageAndGoesToNextRoute(Type pageType, int stage, string route, string next)
    {
        // DynamicComponent renders the page type from the data row, so one test covers six pages.
        var page = Open<DynamicComponent>(route, new UserState { CurrentStageIndex = stage }, parameters => parameters.Add(p => p.Type, pageType));

        // NiceTry and Ready advance through a clickable element; the other pages use a button.
        page.Find(pageType == typeof(NiceTry) || pageType == typeof(Ready) ? ".element-clickable" : "button").Click();

        WaitForRoute(next);
        Assert.Equal(stage + 1, Saved().CurrentStageIndex);
    }

    [Fact]
    public void YourStepsShowsNicknameAndStepsThenGoesOn()
    {
        var page = Open<YourSteps>("/your-steps", new UserState { CurrentStageIndex = 11, NickName = "มิว", Steps = 365 });

        // The first click reveals the nickname and steps but saves nothing.
        page.Find(".element-clickable").Click();
        page.WaitForAssertion(() => Assert.Contains("มิว", page.Markup));
        Assert.Contains("<strong>365</strong>", page.Markup);
        Assert.False(JSInterop.Invocations["localStorage.setItem"].Any());

        page.Find(".element-clickable").Click();
        WaitForRoute("/nice-try");
        Assert.Equal(12, Saved().CurrentStageIndex);
    }

    [Fact]
    public void TakeBreakMovesThroughSlidesThenSavesTheScore()
    {
        var page = Open<TakeBreak>("/take-a-break", new UserState { CurrentStageIndex = 7 });

        // The question is hidden through the first three clicks and appears after the third.
        for (int click = 0; click < 3; click++)
        {
            Assert.DoesNotContain("ช่วงชีวิตนี้ พอใจแค่ไหน", page.Markup);
            page.Find(".element-clickable").Click();
        }
        page.WaitForAssertion(() => Assert.Contains("ช่วงชีวิตนี้ พอใจแค่ไหน", page.Markup));
        page.Find("input[type=range]").Input("8");
        page.FindAll("button").Single(b => b.TextContent.Contains("ไปต่อ")).Click();

        WaitForRoute("/satisfaction");
        // Both values are 8 here: stage 7 + 1, and the slider input.
        Assert.Equal(8, Saved().CurrentStageIndex);
        Assert.Equal(8, Saved().SastifyScore);
    }

    [Fact]
    public void YourShoeSavesPicksAndShoeImagePath()
    {
        var page = Open<YourShoe>("/your-shoe", new UserState { CurrentStageIndex = 4 });

        // These four tiles give white, 02, openheel and skirt, and the image path is built as
        // /images/ixneza/{heel}/ixneza-{color}-{laces}.png.
        foreach (var tile in new[] { "ขาว", "2", "เหยียบส้น", "กระโปรง" })
        {
            page.FindAll(".square-tile").Single(t => t.TextContent.Trim() == tile).Click();
        }
        page.Find("input").Input("โอ้โห");
        Assert.Contains("/images/ixneza/openheel/ixneza-white-02.png", page.Markup);
        page.FindAll("button").Single(b => b.TextContent.Contains("ไปต่อ")).Click();

        WaitForRoute("/flip");
        var saved = Saved();
        Assert.Equal(("white", "02", "openheel", "skirt", "โอ้โห"), (saved.Color, saved.LacesStyle, saved.Heel, saved.Clothing, saved.Exclamation));
        Assert.Equal("/images/ixneza/openheel/ixneza-white-02.png", saved.ShoeImage);
    }

    /// <summary>
    /// Scores 6, 7 and 9 fall in bands 0, 1 and 2; Assert.Single checks that only that band's
    /// message shows.
    /// </summary>
    [Theory]
    [InlineData(6, 0)]
    [InlineData(7, 1)]
    [InlineData(9, 2)]
    public void SatisfactionShowsTheMessageOfTheScoreBand(double score, int band)
    {
        string[] messages = { "มันยากและเหนื่อยใช่มั้ย", "รวมๆ ก็ยังพอใจอยู๊", "แค่เรารู้สึกว่าพอดี" };

        var page = Open<Satisfaction>("/satisfaction", new UserState { CurrentStageIndex = 8, SastifyScore = score });

        page.WaitForAssertion(() => Assert.Contains(messages[band], page.Markup));
        Assert.Single(messages, message => page.Markup.Contains(message));
    }

    [Fact]
    public void PageOpenedOutOfOrderGoesHome()
    {
        // YourShoe needs stage 4, so stage 6 must send the page home.
        var page = Open<YourShoe>("/your-shoe", new UserState { CurrentStageIndex = 6 });

        WaitForRoute("/");
    }

    [Fact]
    public void SavedStateOlderThanOneDayIsClearedAndPageGoesHome()
    {
        // The stage is right here, so only the two-day-old timestamp causes the return home and
        // the removal.
        var page = Open<YourShoe>("/your-shoe", new UserState { CurrentStageIndex = 4, DateTimeStamp = DateTime.UtcNow.AddDays(-2) });

        WaitForRoute("/");
        Assert.NotEmpty(JSInterop.Invocations["localStorage.removeItem"]);
    }
}
