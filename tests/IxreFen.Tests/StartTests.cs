/*
 * Checks that the welcome button moves the saved stage from 2 to 3 and routes to /acknowledge.
 */
using Bunit;
using IxreFen.Models;
using IxreFen.Pages;
using Xunit;

namespace IxreFen.Tests;

public class StartTests : JourneyTestContext
{
    [Fact]
    public void WelcomeButtonSavesNextStageAndGoesToAcknowledge()
    {
        var page = Open<Welcome>("/welcome", new UserState { CurrentStageIndex = 2 });

        page.Find("button").Click();

        WaitForRoute("/acknowledge");
        Assert.Equal(3, Saved().CurrentStageIndex);
    }
}
