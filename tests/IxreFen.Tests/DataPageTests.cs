/*
 * Drives the personal-data page and the 17-question survey page through bUnit, using
 * JourneyTestContext to open each page at its own stage and to read back what it stored. The data
 * test submits an empty form, then a filled one, and checks the saved fields and the Steps derived
 * from age. The survey tests share AnswerSurveys, which answers every question in turn and returns
 * the stored state. From that state they check the score, the sole's rank and the subscale.
 */
using Bunit;
using IxreFen.Models;
using IxreFen.Pages;
using MudBlazor;
using Xunit;

namespace IxreFen.Tests;

public class DataPageTests : JourneyTestContext
{
    [Fact]
    public void YourKeepsAnEmptyFormThenSavesStepsAndGoesOn()
    {
        // MudBlazor draws select and autocomplete lists inside MudPopoverProvider, so their items
        // are searched in this render and not in the page.
        var popovers = Render<MudPopoverProvider>();
        var page = Open<Your>("/your", new UserState { CurrentStageIndex = 9 });
        var submit = () => page.FindAll("button").Single(b => b.TextContent.Contains("ไปต่อ")).Click();

        submit();
        // Submitting with nothing filled in must leave the route unchanged and make no
        // localStorage.setItem call at all.
        Assert.Equal("http://localhost/your", Navigation.Uri);
        Assert.False(JSInterop.Invocations["localStorage.setItem"].Any());

        page.Find("input[placeholder=ชื่อเล่น]").Input("มิว");
        page.Find(".mud-select .mud-input-control").Click();
        popovers.WaitForElements(".mud-list-item").Single(item => item.TextContent.Contains("หญิง")).Click();
        page.Find("input[placeholder=อายุ]").Input("16");
        page.Find("input[placeholder=จังหวัด]").Input("เชียง");
        // The province list is filtered from the typed prefix and shows up asynchronously, so the
        // test waits up to five seconds for the match.
        popovers.WaitForAssertion(() => Assert.Contains("เชียงใหม่", popovers.Markup), TimeSpan.FromSeconds(5));
        popovers.FindAll(".mud-list-item").Single(item => item.TextContent.Contains("เชียงใหม่")).Click();
        submit();

        WaitForRoute("/remember");
        var saved = Saved();
        Assert.Equal(("มิว", "หญิง", 16, "เชียงใหม่"), (saved.NickName, saved.GenderText, saved.Age, saved.Province));
        // Steps are derived from age: 16 × 365 = 5840, and anything from 5640 to 5840 is accepted.
        Assert.InRange(saved.Steps, 16 * 365 - 200, 16 * 365);
    }

    [Theory]
    [InlineData("เกือบตลอดเวลา", "แทบจะไม่เคย", "High")]
    [InlineData("แทบจะไม่เคย", "เกือบตลอดเวลา", "Low")]
    public void SurveysScoreTheAnswersAndPickASoleOfTheRank(string kindAnswer, string harshAnswer, string rank)
    {
        // These are the indices of the SortType "DESC" questions. Giving them one extreme answer
        // and the rest the other extreme should yield score 5 with rank High, or 1 with rank Low.
        int[] kind = { 0, 1, 3, 7, 8, 9, 12, 14, 15 };

        var saved = AnswerSurveys(question => kind.Contains(question) ? kindAnswer : harshAnswer);

        Assert.Equal(rank == "High" ? 5 : 1, saved.SelfCompassionScore);
        Assert.Equal(rank, saved.Soles.Rank);
        // Only the presence of a subscale is checked here; which subscale wins is tested
        // separately.
        Assert.False(string.IsNullOrEmpty(saved.SubScale));
    }

    [Theory]
    [InlineData(new[] { 1, 9, 15 }, "Mindfulness")]
    [InlineData(new[] { 4, 13 }, "Isolation")]
    [InlineData(new[] { 5, 10, 16 }, "Over-Identification")]
    public void SurveysSaveTheSubScaleOfTheGroupAnsweredMost(int[] group, string subScale)
    {
        // The chosen group gets the extreme answer and every other question gets one shared middle
        // answer, so that group alone stands out.
        var saved = AnswerSurveys(question => group.Contains(question) ? "เกือบตลอดเวลา" : "บางครั้ง");

        Assert.Equal(subScale, saved.SubScale);
    }

    /// <summary>
    /// Answers all 17 questions with the answer picked by answerTo for each 0-based index, presses
    /// the next button, and returns the state saved on the way to /soles.
    /// </summary>
    private UserState AnswerSurveys(Func<int, string> answerTo)
    {
        var page = Open<Surveys>("/surveys", new UserState { CurrentStageIndex = 14 });

        for (int question = 0; question < 17; question++)
        {
            // The next button must stay absent until the last question has been answered.
            Assert.DoesNotContain(page.FindAll("button"), b => b.TextContent.Contains("ไปต่อ"));
            // Waits for the counter to show this question before clicking, so each click lands on
            // the current slide.
            page.WaitForAssertion(() => Assert.Contains($"{question + 1}/17", page.Markup));
            // Last picks the final matching button when more than one carousel item carries the
            // same answer text.
            page.FindAll(".mud-carousel-item button").Last(b => b.TextContent.Trim() == answerTo(question)).Click();
        }
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("button"), b => b.TextContent.Contains("ไปต่อ")));
        page.FindAll("button").Single(b => b.TextContent.Contains("ไปต่อ")).Click();

        WaitForRoute("/soles");
        return Saved();
    }
}
