/*
 * Shows a three-slide, click-driven carousel under GrassLayout at /soles and then hands off to the
 * next journey step. Each click on the carousel runs NextItemAsync, which advances the private
 * selectedIndex up to the last slide and after that calls the inherited GoToNextStepAsync. The
 * carousel gets selectedIndex on each render and reports its own changes back through
 * SelectedIndexChanged, so the field and the shown slide stay in step. The first two slides hold
 * fixed text; the last reads UserState.Soles for an image, a quoted headline and a sub-headline.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using IxreFen.Components;
using IxreFen.Layout;

namespace IxreFen.Pages;

[Layout(typeof(GrassLayout))]
[Route("/soles")]
public class YourSoles : Journey
{
    /// <summary>
    /// Index of the shown slide, from 0 to 2; NextItemAsync and the carousel's SelectedIndexChanged
    /// callback both write it, and each render passes it back as the carousel's SelectedIndex.
    /// </summary>
    int selectedIndex = 0;
    public int SelectedIndex { get; set; }
    /// <summary>
    /// While false, as by default, the carousel moves only on clicks and AutoCycleTime has no
    /// effect; when true, the carousel advances itself and SelectedIndexChanged keeps selectedIndex
    /// current.
    /// </summary>
    public bool AutoCycle { get; set; } = false;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Top padding of 15em pushes the text slides down the 700px-high carousel, while the last
        // slide, which also holds an image, gets only 5em.
        builder.AddMarkupContent(0,
            "<style>\n" +
            "    .d-flex.flex-column.soles-item {\n" +
            "        padding-top: 15em;\n" +
            "    }\n\n" +
            "    .d-flex.flex-column.soles-item-last {\n" +
            "        padding-top: 5em;\n" +
            "    }\n" +
            "</style>\n\n");

        builder.OpenComponent<MudStack>(1);
        builder.AddComponentParameter(2, "Justify", Justify.Center);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudCarousel<object>>(4);
            // The click handler is passed as an onclick attribute of the carousel; because the
            // callback targets this component, Blazor re-renders it afterwards and the carousel
            // receives the new selectedIndex.
            stack.AddComponentParameter(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
            stack.AddComponentParameter(6, "Class", "mud-width-full element-clickable");
            stack.AddComponentParameter(7, "Style", "height:700px;");
            // Arrows, bullets and swipe are all off, so clicking is the only way forward unless
            // AutoCycle is on.
            stack.AddComponentParameter(8, "ShowArrows", false);
            stack.AddComponentParameter(9, "ShowBullets", false);
            stack.AddComponentParameter(10, "EnableSwipeGesture", false);
            stack.AddComponentParameter(11, "AutoCycle", AutoCycle);
            stack.AddComponentParameter(12, "AutoCycleTime", AutoCycleTime);
            stack.AddComponentParameter(13, "SelectedIndex", selectedIndex);
            // Manual two-way binding: without this callback a slide change made by the carousel
            // itself would not reach selectedIndex, and NextItemAsync would count from a stale
            // index.
            stack.AddComponentParameter(14, "SelectedIndexChanged", EventCallback.Factory.Create<int>(this, value => selectedIndex = value));
            stack.AddComponentParameter(15, "ChildContent", (RenderFragment)(carousel =>
            {
                carousel.OpenComponent<MudCarouselItem>(16);
                carousel.AddComponentParameter(17, "Transition", Transition.Fade);
                carousel.AddComponentParameter(18, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudStack>(19);
                    item.AddComponentParameter(20, "Class", "soles-item");
                    item.AddComponentParameter(21, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudText>(22);
                        content.AddComponentParameter(23, "Typo", Typo.body1);
                        content.AddComponentParameter(24, "Align", Align.Center);
                        content.AddComponentParameter(25, "Class", "pb-4");
                        content.AddComponentParameter(26, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(27, "ขอบคุณที่ตอบคำถาม <br>\nอย่างซื่อตรงกับใจตัวเอง");
                        }));
                        content.CloseComponent();

                        content.OpenComponent<MudText>(28);
                        content.AddComponentParameter(29, "Typo", Typo.body1);
                        content.AddComponentParameter(30, "Align", Align.Center);
                        content.AddComponentParameter(31, "Class", "pb-4");
                        content.AddComponentParameter(32, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(33, "จะก้าวช้าก้าวเร็ว <br>\nก็มาถึงครึ่งทางแล้ว");
                        }));
                        content.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                carousel.CloseComponent();

                carousel.OpenComponent<MudCarouselItem>(34);
                carousel.AddComponentParameter(35, "Transition", Transition.Fade);
                carousel.AddComponentParameter(36, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudStack>(37);
                    item.AddComponentParameter(38, "Class", "soles-item");
                    item.AddComponentParameter(39, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudText>(40);
                        content.AddComponentParameter(41, "Typo", Typo.body1);
                        content.AddComponentParameter(42, "Align", Align.Center);
                        content.AddComponentParameter(43, "Class", "pb-4");
                        content.AddComponentParameter(44, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(45, "พลิกดูใต้เท้า และเหมือนว่าจะมี...");
                        }));
                        content.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                carousel.CloseComponent();

                carousel.OpenComponent<MudCarouselItem>(46);
                carousel.AddComponentParameter(47, "Transition", Transition.Fade);
                carousel.AddComponentParameter(48, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudStack>(49);
                    // soles-item-last selects the smaller 5em padding from the style block,
                    // leaving room for the image.
                    item.AddComponentParameter(50, "Class", "soles-item-last");
                    item.AddComponentParameter(51, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudImage>(52);
                        // The null-conditional read means a null Soles leaves the image without a
                        // source.
                        content.AddComponentParameter(53, "Src", UserState.Soles?.ImageFile);
                        content.AddComponentParameter(54, "Style", "max-width: 300px; align-self: center;");
                        content.CloseComponent();

                        content.OpenComponent<MudText>(55);
                        content.AddComponentParameter(56, "Typo", Typo.body1);
                        content.AddComponentParameter(57, "Align", Align.Center);
                        content.AddComponentParameter(58, "Class", "pb-4");
                        content.AddComponentParameter(59, "ChildContent", (RenderFragment)(text =>
                        {
                            text.OpenElement(60, "span");
                            text.AddAttribute(61, "style", "font-size: 1.8rem;");
                            // The headline sits between curly quotes at 1.8rem; AddContent encodes
                            // it as plain text.
                            text.AddMarkupContent(62, "‘");
                            text.AddContent(63, UserState.Soles.Headline);
                            text.AddMarkupContent(64, "’");
                            text.CloseElement();
                            text.AddMarkupContent(65, " <br>\nติดอยู่ใต้เท้า!");
                        }));
                        content.CloseComponent();

                        content.OpenComponent<MudText>(66);
                        content.AddComponentParameter(67, "Typo", Typo.body1);
                        content.AddComponentParameter(68, "Align", Align.Center);
                        content.AddComponentParameter(69, "Class", "pb-4");
                        content.AddComponentParameter(70, "ChildContent", (RenderFragment)(text =>
                        {
                            // SubHeadline is wrapped in MarkupString, so it is emitted as raw HTML
                            // and any tags in it, such as line breaks, are rendered instead of
                            // shown as text.
                            text.AddContent(71, new MarkupString(UserState.Soles.SubHeadline));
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
    }

    /// <summary>
    /// Walks the three slides by click. From index 0, a click shows slide 1 and the next shows
    /// slide 2; a click on slide 2 leaves the index at 2 and awaits GoToNextStepAsync instead. The
    /// bound 2 must change if slides are added or removed.
    /// </summary>
    private async Task NextItemAsync()
    {
        if (selectedIndex < 2)
        {
            selectedIndex++;
        }
        else
        {
            await GoToNextStepAsync();
        }
    }
    
    /// <summary>
    /// Delay between automatic slide changes; it is read on each render and used by the carousel
    /// only while AutoCycle is true.
    /// </summary>
    private TimeSpan AutoCycleTime { get; set; } = TimeSpan.FromSeconds(2);
}
