using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.CompilerServices;
using MudBlazor;
using System.Threading.Tasks;

namespace IxreFen.Pages
{
    [Layout(typeof(ShoeFrameLayout))]
    [Route("/")]
    public class Home : IxreFen.Components.Journey
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            this.PageIndex = 0;
            __builder.AddMarkupContent(0, "<style>\r\n    .d-flex.flex-column.justify-center.gap-3 {\r\n        padding-top: 15em !important;\r\n        \r\n    }\r\n\r\n    h5.mud-typography.mud-typography-h5.mud-typography-align-center {\r\n        font-weight: 600;\r\n        text-decoration: underline;\r\n    }\r\n\r\n    .content-frame {\r\n        overflow-y: hidden;\r\n    }\r\n</style>\r\n\r\n\r\n\r\n");
            __builder.OpenComponent<MudStack>(1);
            __builder.AddComponentParameter(2, "Justify", RuntimeHelpers.TypeCheck<MudBlazor.Justify?>(MudBlazor.Justify.Center));
            __builder.AddComponentParameter(3, "Class", "");
            __builder.AddAttribute(4, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudText>(5);
                __builder2.AddComponentParameter(6, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h5));
                __builder2.AddComponentParameter(7, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddComponentParameter(8, "Color", RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Secondary));
                __builder2.AddComponentParameter(9, "Class", "");
                __builder2.AddAttribute(10, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(11, "\r\n        เฮ้ย <br>\r\n        อะไรติดใต้รองเท้า ?\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(12, "\r\n    ");
                __builder2.OpenComponent<MudText>(13);
                __builder2.AddComponentParameter(14, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(15, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddComponentParameter(16, "Color", RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Secondary));
                __builder2.AddComponentParameter(17, "Class", "pb-4");
                __builder2.AddAttribute(18, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(19, "\r\n        รองเท้าที่รู้ดีที่สุดว่า <br>\r\n        เราก้าวผ่านอะไรมาบ้าง\r\n    ");
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (firstRender)
            {
                await Task.Delay(1000);
                await GoToNextStepAsync();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            await base.ClearStateAsync();
            await base.OnInitializedAsync();
        }

    }
}
