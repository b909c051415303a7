/*
 * Serves as the landing page at /, shown in ShoeFrameLayout. It shows a heading and a subtitle,
 * then moves forward by itself. On initialisation it clears the stored journey state before
 * running the base setup. Each render sets PageIndex to 0. After the first render it waits one
 * second and then calls GoToNextStepAsync, so a visitor passes through this page without clicking.
 */
using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System.Threading.Tasks;

namespace IxreFen.Pages
{
    [Layout(typeof(ShoeFrameLayout))]
    [Route("/")]
    public class Home : IxreFen.Components.Journey
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // This assignment is in BuildRenderTree, so PageIndex is reset to 0 on every render,
            // not only on the first one.
            this.PageIndex = 0;
            // The global style rules push the centred flex column down by 15em, make the h5
            // heading bold and underlined, and hide vertical overflow in .content-frame. Because
            // they are plain selectors, they apply to any matching element on the page while this
            // component is shown.
            builder.AddMarkupContent(0, "<style>\r\n    .d-flex.flex-column.justify-center.gap-3 {\r\n        padding-top: 15em !important;\r\n        \r\n    }\r\n\r\n    h5.mud-typography.mud-typography-h5.mud-typography-align-center {\r\n        font-weight: 600;\r\n        text-decoration: underline;\r\n    }\r\n\r\n    .content-frame {\r\n        overflow-y: hidden;\r\n    }\r\n</style>\r\n\r\n\r\n\r\n");
            builder.OpenComponent<MudStack>(1);
            builder.AddComponentParameter(2, "Justify", Justify.Center);
            builder.AddComponentParameter(3, "Class", "");
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudText>(5);
                stack.AddComponentParameter(6, "Typo", Typo.h5);
                stack.AddComponentParameter(7, "Align", Align.Center);
                stack.AddComponentParameter(8, "Color", Color.Secondary);
                stack.AddComponentParameter(9, "Class", "");
                stack.AddAttribute(10, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(11, "\r\n        เฮ้ย <br>\r\n        อะไรติดใต้รองเท้า ?\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(12, "\r\n    ");
                stack.OpenComponent<MudText>(13);
                stack.AddComponentParameter(14, "Typo", Typo.body1);
                stack.AddComponentParameter(15, "Align", Align.Center);
                stack.AddComponentParameter(16, "Color", Color.Secondary);
                stack.AddComponentParameter(17, "Class", "pb-4");
                stack.AddAttribute(18, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(19, "\r\n        รองเท้าที่รู้ดีที่สุดว่า <br>\r\n        เราก้าวผ่านอะไรมาบ้าง\r\n    ");
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // The base handler runs first, so any work that the inherited component does after
            // rendering finishes before the timed step starts.
            await base.OnAfterRenderAsync(firstRender);

            // The guard limits the automatic move to the first render. Re-renders caused by state
            // changes therefore do not start more delays or extra calls to GoToNextStepAsync.
            if (firstRender)
            {
                // The one-second delay keeps the landing text on screen for about 1000 ms before
                // the journey moves on.
                await Task.Delay(1000);
                await GoToNextStepAsync();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            // The state is cleared before base.OnInitializedAsync runs, so each visit to / starts
            // the inherited initialisation from a cleared state.
            await base.ClearStateAsync();
            await base.OnInitializedAsync();
        }

    }
}
