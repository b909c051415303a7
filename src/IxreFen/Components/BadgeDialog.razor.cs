/*
 * Renders a MudBlazor dialog that shows an image above a bold headline and a smaller subheadline,
 * all centred in one vertical stack. The render tree is built by hand: MudDialog receives a
 * MudStack through its DialogContent fragment, and the stack's ChildContent fragment emits the
 * image and the two text blocks in that order. The fragments read ImageUrl, Headline and
 * SubHeadline when they run, so new parameter values appear on the next render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace IxreFen.Components;

public class BadgeDialog : ComponentBase
{
    [CascadingParameter] private MudDialogInstance? MudDialog { get; set; }

    [Parameter]
    public string ImageUrl { get; set; }

    [Parameter]
    public string Headline { get; set; }

    [Parameter]
    public string SubHeadline { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals so the renderer can match frames between renders;
        // they must stay unique and constant rather than computed.
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "rounded-xl");
        builder.AddComponentParameter(2, "Style", "background-color: #FDF1DF;");
        // DialogContent is a RenderFragment parameter, so the stack is passed as a delegate that
        // runs when the dialog renders its body.
        builder.AddAttribute(3, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudStack>(4);
            content.AddComponentParameter(5, "Class", "pb-16");
            content.AddAttribute(6, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudImage>(7);
                stack.AddComponentParameter(8, "Src", ImageUrl);
                stack.AddComponentParameter(9, "Style", "width: 70%;");
                stack.AddComponentParameter(10, "Class", "align-self-center");
                stack.CloseComponent();
                // The whitespace markup keeps the spacing between stack items that Razor source
                // formatting would produce.
                stack.AddMarkupContent(11, "\r\n            ");

                stack.OpenComponent<MudText>(12);
                stack.AddComponentParameter(13, "Typo", Typo.h6);
                stack.AddComponentParameter(14, "Align", Align.Center);
                stack.AddComponentParameter(15, "Color", Color.Secondary);
                stack.AddAttribute(16, "ChildContent", (RenderFragment)(text =>
                {
                    // The headline is wrapped in a strong element, so it is bold on top of the h6
                    // typography.
                    text.OpenElement(17, "strong");
                    text.AddContent(18, Headline);
                    text.CloseElement();
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(19, "\r\n            ");

                stack.OpenComponent<MudText>(20);
                stack.AddComponentParameter(21, "Typo", Typo.body2);
                stack.AddComponentParameter(22, "Align", Align.Center);
                stack.AddComponentParameter(23, "Color", Color.Secondary);
                stack.AddAttribute(24, "ChildContent", (RenderFragment)(text =>
                {
                    // The subheadline is added as plain text content, so it is not emphasised like
                    // the headline.
                    text.AddContent(25, SubHeadline);
                }));
                stack.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
