/*
 * Covers the pages in the middle of the journey, each opened at its own stage and driven by clicks
 * or typed text, then checks the route reached and the field saved. It also checks that a badge on
 * the final page opens a dialog whose text depends on the score, and the exact markup FadeIn
 * produces.
 */
using Bunit;
using IxreFen.Components;
using IxreFen.Models;
using IxreFen.Pages;
using IxreFen.References;
using MudBlazor;
using Xunit;

namespace IxreFen.Tests;

public class ScreenTests : JourneyTestContext
{
    [Fact]
    public void ChoosePickerSavesThePickedCard()
    {
        var page = Open<ChoosePicker>("/choose-picker", new UserState { CurrentStageIndex = 6, Exclamation = "โอ้โห" });

        // The page shows the Exclamation typed on an earlier page.
        page.WaitForAssertion(() => Assert.Contains("โอ้โห", page.Markup));
        page.FindAll(".mud-card").Single(card => card.TextContent.Contains("นิ้ว...เพื่อน")).Click();

        WaitForRoute("/take-a-break");
        Assert.Equal(Picker.Finger, Saved().Picker);
    }

    [Fact]
    public void YourSolesReachesTheSoleHeadlineThenGoesOn()
    {
        var sole = Soles.SoleList[4];
        var page = Open<YourSoles>("/soles", new UserState { CurrentStageIndex = 15, Soles = sole });

        // The first two clicks only reveal content; nothing is saved until the third click moves
        // on.
        page.Find(".element-clickable").Click();
        page.Find(".element-clickable").Click();
        page.WaitForAssertion(() => Assert.Contains(sole.Headline, page.Markup));
        Assert.False(JSInterop.Invocations["localStorage.setItem"].Any());
        page.Find(".element-clickable").Click();

        WaitForRoute("/share-your-story");
    }

    [Fact]
    public void ShareStorySavesTheTypedStory()
    {
        var page = Open<ShareStory>("/share-your-story", new UserState { CurrentStageIndex = 16, Soles = Soles.SoleList[0] });

        page.Find(".element-clickable").Click();
        page.Find(".element-clickable").Click();
        // The text area appears only after two clicks, hence WaitForElement; Change raises the
        // change event that binds the text.
        page.WaitForElement("textarea").Change("เคยวิ่งแข่งได้ที่สอง");
        page.FindAll("button").Single(b => b.TextContent.Contains("ไปต่อ")).Click();

        WaitForRoute("/appreciate");
        Assert.Equal("เคยวิ่งแข่งได้ที่สอง", Saved().SharedStory);
    }

    [Fact]
    public void AppreciateSavesTheTypedThanks()
    {
        var page = Open<Appreciate>("/appreciate", new UserState { CurrentStageIndex = 17 });

        page.Find("textarea").Change("ขอบคุณแม่");
        page.Find("button").Click();

        WaitForRoute("/badges");
        Assert.Equal("ขอบคุณแม่", Saved().Appriciate);
    }

    [Fact]
    public void FinalShowsTheJourneyAndABadgeOpensItsDialog()
    {
        var badges = BoostBadgeExtensions.BoostBadgeList.Take(3).ToArray();
        var dialogs = Render<MudDialogProvider>();
        var page = Open<Final>("/final", new UserState
        {
            CurrentStageIndex = 19,
            SharedStory = "เคยวิ่งแข่งได้ที่สอง",
            Appriciate = "ขอบคุณแม่",
            Soles = Soles.SoleList[0],
            SelfCompassionScore = 2,
            SelectedBoostBadges = badges,
        });

        // One clickable paper is expected per selected badge, three here.
        page.WaitForAssertion(() => Assert.Equal(3, page.FindAll(".mud-paper.element-clickable").Count));
        Assert.Contains("เคยวิ่งแข่งได้ที่สอง", page.Markup);
        Assert.Contains("ขอบคุณแม่", page.Markup);
        Assert.Contains(Soles.SoleList[0].Charactor, page.Markup);
        page.FindAll(".mud-paper.element-clickable")[1].Click();

        // SelfCompassionScore 2 picks the badge text for score 2, and the text for score 3 must
        // not appear.
        dialogs.WaitForAssertion(() => Assert.Contains(badges[1].GetBadgeText(2), dialogs.Markup));
        Assert.Contains(badges[1].GetBadgeTitle(2), dialogs.Markup);
        Assert.DoesNotContain(badges[1].GetBadgeText(3), dialogs.Markup);
    }

    [Fact]
    public void FadeInWrapsItsContentInAFadeInDiv()
    {
        var fadeIn = Render<FadeIn>(parameters => parameters.AddChildContent("<p>สวัสดี</p>"));

        // MarkupMatches compares markup semantically, so whitespace and attribute order don't
        // matter.
        fadeIn.MarkupMatches("<div data-aos=\"fade\" data-aos-duration=\"2000\" data-aos-delay=\"50\"><p>สวัสดี</p></div>");
    }
}
