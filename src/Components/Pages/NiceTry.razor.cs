using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.CompilerServices;
using MudBlazor;
using System;
using System.Threading.Tasks;

namespace IxreFen.Pages
{
    [Route("/nice-try")]
    public class NiceTry : IxreFen.Components.Journey
    {
        private string ImageUrl;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<MudStack>(0);
            __builder.AddComponentParameter(1, "Class", "element-clickable");
            __builder.AddComponentParameter(2, "Style", "height: 70vh;");
            __builder.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, NextItemAsync));
            __builder.AddAttribute(4, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudText>(5);
                __builder2.AddComponentParameter(6, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(7, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddAttribute(8, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(9, "\r\n        พยายามมาได้ดีขนาดนี้\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n    ");
                __builder2.OpenComponent<MudText>(11);
                __builder2.AddComponentParameter(12, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(13, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddAttribute(14, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(15, "\r\n        จะเหนื่อยบ้างก็ไม่เห็นแปลก\r\n    ");
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.AddMarkupContent(16, "\r\n\r\n");
            __builder.OpenComponent<MudStack>(17);
            __builder.AddComponentParameter(18, "Class", "mud-bottom mb-8 element-clickable");
            __builder.AddComponentParameter(19, "Style", "bottom: -70px !important;");
            __builder.AddComponentParameter(20, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, NextItemAsync));
            __builder.AddAttribute(21, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudImage>(22);
                __builder2.AddComponentParameter(23, "Src", RuntimeHelpers.TypeCheck<string>(this.ImageUrl));
                __builder2.AddComponentParameter(24, "Alt", "Placeholder");
                __builder2.AddComponentParameter(25, "Style", "width: 130%; max-width: 480px; align-self: center;");
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            this.ImageUrl = $"/images/scenes/{base.UserState.Clothing}/{base.UserState.Heel}/sit-after/rest-{base.UserState.Color}.png";
        }

        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
    }


}
