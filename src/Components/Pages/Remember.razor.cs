using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.CompilerServices;
using MudBlazor;
using System;
using System.Threading.Tasks;

namespace IxreFen.Pages
{
    [Layout(typeof(GrassLayout))]
    [Route("/remember")]
    public class Remember : IxreFen.Components.Journey
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<MudStack>(0);
            __builder.AddComponentParameter(1, "Class", "pt-16 element-clickable");
            __builder.AddComponentParameter(2, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, NextItemAsync));
            __builder.AddAttribute(3, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudText>(4);
                __builder2.AddComponentParameter(5, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(6, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddAttribute(7, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(8, "\r\n        ว่าแต่...แกจำได้มั้ย\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(9, "\r\n\r\n    ");
                __builder2.OpenComponent<MudText>(10);
                __builder2.AddComponentParameter(11, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(12, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddComponentParameter(13, "Class", "pb-16");
                __builder2.AddAttribute(14, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(15, "\r\n        ก้าวมานานแค่ไหนแล้ว <br>\r\n        กับเส้นทางนี้\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(16, "\r\n\r\n    ");
                __builder2.OpenComponent<MudButton>(17);
                __builder2.AddComponentParameter(18, "Class", "rounded-xl");
                __builder2.AddComponentParameter(19, "Variant", RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(20, "Color", RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Secondary));
                __builder2.AddComponentParameter(21, "Size", RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Large));
                __builder2.AddComponentParameter(22, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, GoToNextStepAsync));
                __builder2.AddAttribute(23, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(24, "\r\n        จำได้\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(25, "\r\n    ");
                __builder2.OpenComponent<MudButton>(26);
                __builder2.AddComponentParameter(27, "Class", "rounded-xl");
                __builder2.AddComponentParameter(28, "Variant", RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(29, "Color", RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Secondary));
                __builder2.AddComponentParameter(30, "Size", RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Large));
                __builder2.AddComponentParameter(31, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, GoToNextStepAsync));
                __builder2.AddAttribute(32, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(33, "\r\n        จำไม่ได้\r\n    ");
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
    }


}
