/*
 * Renders the /choose-picker page inside GrassLayout, building its render tree by hand, where the
 * user picks one of three tools by clicking an image card. BuildRenderTree emits a page-wide style
 * rule, then a MudStack with a header image, a heading built from UserState.Exclamation, a prompt
 * and a grid of three cards. Each card comes from RenderChoice. Clicking a card calls PickAsync,
 * which stores that card's Picker in UserState and only then calls GoToNextStepAsync from the
 * Journey base.
 */
using IxreFen.Components;
using IxreFen.Layout;
using IxreFen.References;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
namespace IxreFen.Pages;

[Route("/choose-picker")]
[Layout(typeof(GrassLayout))]
public class ChoosePicker : Journey
{
    /// <summary>
    /// Shared by all three choice images so they size alike; the 150px height cap keeps the cards
    /// in a row of similar height.
    /// </summary>
    private const string ChoiceImageStyle = "width: 100%; max-height: 150px; max-width: 400px; align-self: center;";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The selector matches the classes MudText gives the choice labels (body2, secondary
        // colour, centred), shrinking them to 0.9rem; the style block applies page-wide, so any
        // other text with the same three settings shrinks too.
        builder.AddMarkupContent(0,
            "<style>\n" +
            "    p.mud-typography.mud-typography-body2.mud-secondary-text.mud-typography-align-center {\n" +
            "        font-size: 0.9rem !important;\n" +
            "    }\n" +
            "</style>\n");

        // Sequence numbers only need to be unique within one builder; each nested RenderFragment
        // lambda gets its own builder and so restarts at 0.
        builder.OpenComponent<MudStack>(1);
        builder.AddAttribute(2, "Class", "");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
        {
            stack.OpenComponent<MudImage>(0);
            stack.AddAttribute(1, "Src", "/images/gimmick/shit.png");
            stack.AddAttribute(2, "Alt", "Placeholder");
            stack.AddAttribute(3, "Style", "width: 70%; max-width: 400px; align-self: center;");
            stack.CloseComponent();

            stack.OpenComponent<MudText>(4);
            stack.AddAttribute(5, "Typo", Typo.h5);
            stack.AddAttribute(6, "Align", Align.Center);
            stack.AddAttribute(7, "ChildContent", (RenderFragment)(heading =>
            {
                heading.OpenElement(0, "strong");
                // AddContent HTML-encodes the state value, unlike the fixed markup lines below it,
                // so whatever text Exclamation holds is shown literally.
                heading.AddContent(1, UserState.Exclamation);
                heading.AddContent(2, "!");
                heading.CloseElement();
                heading.AddMarkupContent(3, " <br>\n        ");
                heading.AddMarkupContent(4, "<strong>มีขี้หมาติด!</strong>");
            }));
            stack.CloseComponent();

            stack.OpenComponent<MudText>(8);
            stack.AddAttribute(9, "Typo", Typo.body1);
            stack.AddAttribute(10, "Align", Align.Center);
            stack.AddAttribute(11, "Class", "mt-4");
            stack.AddAttribute(12, "ChildContent", (RenderFragment)(question =>
            {
                question.AddMarkupContent(0, "\n        ใช้อะไรแคะออกก่อนดี\n    ");
            }));
            stack.CloseComponent();

            stack.OpenComponent<MudGrid>(13);
            stack.AddAttribute(14, "Spacing", 2);
            stack.AddAttribute(15, "ChildContent", (RenderFragment)(grid =>
            {
                // RenderChoice reuses the same sequence numbers on every call; wrapping each call
                // in its own region gives the three cards separate sequence spaces, so diffing
                // does not see duplicates.
                grid.OpenRegion(0);
                RenderChoice(grid, "/images/gimmick/skewer.png", " ไม้ลูกชิ้น", Picker.Lookchin);
                grid.CloseRegion();

                grid.OpenRegion(1);
                RenderChoice(grid, "/images/gimmick/finger.png", " นิ้ว...เพื่อน", Picker.Finger);
                grid.CloseRegion();

                grid.OpenRegion(2);
                RenderChoice(grid, "/images/gimmick/rock.png", "ก้อนหินจิ๋ว", Picker.Rock);
                grid.CloseRegion();
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderChoice(RenderTreeBuilder builder, string imageSource, string label, Picker picker)
    {
        builder.OpenComponent<MudItem>(0);
        // In MudBlazor's 12-column grid, 4 columns gives each card a third of the width, so all
        // three sit in one row from the smallest screens up.
        builder.AddAttribute(1, "xs", 4);
        builder.AddAttribute(2, "sm", 4);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudCard>(0);
            item.AddAttribute(1, "Elevation", 0);
            // Each card's lambda captures its own picker argument. Passing this as the receiver
            // makes the page re-render after PickAsync completes.
            item.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PickAsync(picker)));
            item.AddAttribute(3, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardContent>(0);
                card.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<MudImage>(0);
                    content.AddAttribute(1, "Src", imageSource);
                    content.AddAttribute(2, "Alt", "Placeholder");
                    content.AddAttribute(3, "Style", ChoiceImageStyle);
                    content.CloseComponent();

                    content.AddMarkupContent(4, "\n                    <br>\n                    ");

                    content.OpenComponent<MudText>(5);
                    content.AddAttribute(6, "Class", "pt-2");
                    content.AddAttribute(7, "Typo", Typo.body2);
                    content.AddAttribute(8, "Align", Align.Center);
                    content.AddAttribute(9, "Color", Color.Secondary);
                    content.AddAttribute(10, "ChildContent", (RenderFragment)(text =>
                    {
                        text.AddMarkupContent(0, label);
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private async Task PickAsync(Picker picker)
    {
        // Set before navigating, so the choice is already in UserState when GoToNextStepAsync
        // runs.
        UserState.Picker = picker;
        await GoToNextStepAsync();
    }
}
