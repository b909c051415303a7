/*
 * Shows a two-slide carousel at /your-steps over a scene image chosen from the user's state, then
 * hands off to the next journey step. OnInitializedAsync builds the image path from UserState
 * once, and each render reads it along with selectedIndex. Clicks on either the carousel stack or
 * the image stack run NextItemAsync. The first click shows the second slide, and the next calls
 * the inherited GoToNextStepAsync. The second slide prints UserState.NickName and UserState.Steps.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using IxreFen.Components;
using IxreFen.Layout;

namespace IxreFen.Pages;

[Route("/your-steps")]
public class YourSteps : Journey
{
    /// <summary>
    /// Index of the shown slide, 0 or 1, written by NextItemAsync and by the carousel's
    /// SelectedIndexChanged callback and passed back to the carousel on each render.
    /// </summary>
    int selectedIndex = 0;    
    /// <summary>
    /// Set in OnInitializedAsync and null until then, so a render before that point gives the image
    /// no source.
    /// </summary>
    string imageUrl;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        // This stack and the image stack at the bottom both call NextItemAsync, so a click on the
        // text or on the picture advances the same way.
        builder.AddComponentParameter(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
        builder.AddComponentParameter(2, "Class", "element-clickable pt-16");
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudCarousel<object>>(4);
            stack.AddComponentParameter(5, "Class", "mud-width-full");
            // z-index 10 here, against z-index 0 on the image, keeps the text on top wherever the
            // two overlap.
            stack.AddComponentParameter(6, "Style", "height:500px; z-index:10;");
            stack.AddComponentParameter(7, "ShowArrows", false);
            stack.AddComponentParameter(8, "ShowBullets", false);
            stack.AddComponentParameter(9, "EnableSwipeGesture", false);
            // AutoCycle is off, so the one-second AutoCycleTime has no effect and slides change
            // only through NextItemAsync.
            stack.AddComponentParameter(10, "AutoCycle", false);
            stack.AddComponentParameter(11, "AutoCycleTime", TimeSpan.FromSeconds(1));
            stack.AddComponentParameter(12, "SelectedIndex", selectedIndex);
            // Keeps selectedIndex in step with any slide change the carousel makes itself, so
            // NextItemAsync decides from the slide actually shown.
            stack.AddComponentParameter(13, "SelectedIndexChanged", EventCallback.Factory.Create<int>(this, value => selectedIndex = value));
            stack.AddComponentParameter(14, "ChildContent", (RenderFragment)(carousel =>
            {
                carousel.OpenComponent<MudCarouselItem>(15);
                carousel.AddComponentParameter(16, "Transition", Transition.Fade);
                carousel.AddComponentParameter(17, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudStack>(18);
                    item.AddComponentParameter(19, "Class", "");
                    item.AddComponentParameter(20, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudText>(21);
                        content.AddComponentParameter(22, "Typo", Typo.body1);
                        content.AddComponentParameter(23, "Align", Align.Center);
                        content.AddComponentParameter(24, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(25, "จำได้แค่ไหนไม่มีปัญหา");
                        }));
                        content.CloseComponent();

                        content.OpenComponent<MudText>(26);
                        content.AddComponentParameter(27, "Typo", Typo.body1);
                        content.AddComponentParameter(28, "Align", Align.Center);
                        content.AddComponentParameter(29, "Class", "pb-16");
                        content.AddComponentParameter(30, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(31, "รองเท้าคู่เก่ง        <br>\nช่วยจำไว้ให้แล้วครับบบ");
                        }));
                        content.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                carousel.CloseComponent();

                carousel.OpenComponent<MudCarouselItem>(32);
                carousel.AddComponentParameter(33, "Transition", Transition.Fade);
                carousel.AddComponentParameter(34, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudStack>(35);
                    item.AddComponentParameter(36, "Class", "");
                    item.AddComponentParameter(37, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudText>(38);
                        content.AddComponentParameter(39, "Typo", Typo.body1);
                        content.AddComponentParameter(40, "Align", Align.Center);
                        content.AddComponentParameter(41, "ChildContent", (RenderFragment)(text =>
                        {
                            text.OpenElement(42, "strong");
                            text.AddContent(43, UserState.NickName);
                            text.CloseElement();
                            text.AddMarkupContent(44, " <br>\nก้าวมาแล้วกว่า");
                        }));
                        content.CloseComponent();

                        content.OpenComponent<MudText>(45);
                        content.AddComponentParameter(46, "Typo", Typo.h4);
                        content.AddComponentParameter(47, "Align", Align.Center);
                        content.AddComponentParameter(48, "ChildContent", (RenderFragment)(text =>
                        {
                            text.OpenElement(49, "strong");
                            // N0 formats the count with group separators and no decimals, for
                            // example 12345 as 12,345 in a culture that groups with commas.
                            text.AddContent(50, UserState.Steps.ToString("N0"));
                            text.CloseElement();
                            text.AddMarkupContent(51, " <br>\nวัน");
                        }));
                        content.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                carousel.CloseComponent();
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudStack>(52);
        builder.AddComponentParameter(53, "Class", "mud-bottom mb-8 element-clickable");
        // The !important lets this negative bottom offset win over a bottom value that the classes
        // may set.
        builder.AddComponentParameter(54, "Style", "bottom: -70px !important;");
        builder.AddComponentParameter(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
        builder.AddComponentParameter(56, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudImage>(57);
            stack.AddComponentParameter(58, "Src", imageUrl);
            stack.AddComponentParameter(59, "Alt", "Placeholder");
            stack.AddComponentParameter(60, "Style", "width: 130%; max-width: 500px; align-self: center; z-index: 0;");
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds the path only after base initialization has completed, so it reads UserState as it
    /// stands then; for example Clothing a, Heel b and Color c give
    /// /images/scenes/a/b/sit-after/rest-c.png.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        imageUrl = $"/images/scenes/{UserState.Clothing}/{UserState.Heel}/sit-after/rest-{UserState.Color}.png";
    }

    /// <summary>
    /// With two slides, a click on slide 0 shows slide 1, and any later click awaits
    /// GoToNextStepAsync without changing the index. The check against 0 must change if slides are
    /// added.
    /// </summary>
    private async Task NextItemAsync()
    {
        if (selectedIndex == 0)
        {
            selectedIndex++;
        }
        else
        {
            await GoToNextStepAsync();
        }
    }    
}
