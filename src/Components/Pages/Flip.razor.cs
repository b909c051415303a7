/*
 * Shows the "flip" step of the journey: two centred captions and a large button that moves to the
 * next step, with a foot image drawn behind them near the bottom of the view. The render tree has
 * two sibling MudStack blocks. The first holds the text and the button, and the second holds only
 * the image. The component is placed inside GrassLayout at /flip, and moving forward is left to
 * the inherited GoToNextStepAsync.
 */
using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace IxreFen.Pages
{
    [Layout(typeof(GrassLayout))]
    [Route("/flip")]
    public class Flip : IxreFen.Components.Journey
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The inline style defines the behind class used by the lower stack. A z-index of -1
            // puts that stack under the caption and button stack, and bottom -50px pushes it
            // partly off the bottom edge. The !important flags are needed for these values to win
            // over the positioning that comes with mud-bottom.
            builder.AddMarkupContent(0, "<style>\r\n    .behind{\r\n        z-index: -1 !important;\r\n        bottom: -50px !important;\r\n    }\r\n</style>\r\n\r\n\r\n");
            // The integer passed to each builder call is a sequence number that Blazor uses to
            // match frames between renders. The numbers must stay fixed and rise through the
            // method, or diffing will rebuild or mismatch elements.
            builder.OpenComponent<MudStack>(1);
            builder.AddComponentParameter(2, "Class", "element-clickable align-self-center");
            // ChildContent is a RenderFragment lambda, and its inner builder (stack) keeps adding
            // frames to the same sequence that the outer builder uses.
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudText>(4);
                stack.AddComponentParameter(5, "Typo", Typo.body1);
                stack.AddComponentParameter(6, "Align", Align.Center);
                stack.AddAttribute(7, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(8, "\r\n        รอยเท้าคือหลักฐาน <br>\r\n        ว่าเธอได้ย่ำก้าวและใช้ชีวิต\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(9, "\r\n\r\n    ");
                stack.OpenComponent<MudText>(10);
                stack.AddComponentParameter(11, "Typo", Typo.body1);
                stack.AddComponentParameter(12, "Align", Align.Center);
                stack.AddComponentParameter(13, "Class", "pt-8");
                stack.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(15, "\r\n        และนี่คื้อออ... <br>\r\n        ร่องรอยใต้รองเท้า <br>\r\n        ในแบบฉบับของเธอ :)\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(16, "\r\n\r\n    ");
                stack.OpenComponent<MudButton>(17);
                stack.AddComponentParameter(18, "Variant", Variant.Filled);
                stack.AddComponentParameter(19, "Color", Color.Secondary);
                stack.AddComponentParameter(20, "Class", "align-self-center rounded-xl mt-8");
                stack.AddComponentParameter(21, "Size", Size.Large);
                // EventCallback.Factory.Create with this as the receiver makes Blazor re-render
                // this component after GoToNextStepAsync finishes.
                stack.AddComponentParameter(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToNextStepAsync));
                stack.AddAttribute(23, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddMarkupContent(24, "\r\n        พลิกดูใต้เท้า\r\n    ");
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(25, "\r\n\r\n");
            builder.OpenComponent<MudStack>(26);
            builder.AddComponentParameter(27, "Class", "mud-bottom mb-8 behind");
            // The Style parameter is an empty string, so the stack's appearance depends only on
            // its classes and the behind rule above.
            builder.AddComponentParameter(28, "Style", "");
            builder.AddAttribute(29, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudImage>(30);
                stack.AddComponentParameter(31, "Src", "/images/feetup-3.png");
                stack.AddComponentParameter(32, "Alt", "Placeholder");
                // At a width of 130%, the image is wider than its stack on narrow screens and
                // overflows it. Above a 500px width, max-width caps the image and align-self keeps
                // it centred.
                stack.AddComponentParameter(33, "Style", "width: 130%; max-width: 500px; align-self: center; z-index: 0;");
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
