using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.CompilerServices;
using MudBlazor;

namespace IxreFen.Pages
{
    [Layout(typeof(GrassLayout))]
    [Route("/flip")]
    public class Flip : IxreFen.Components.Journey
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.AddMarkupContent(0, "<style>\r\n    .behind{\r\n        z-index: -1 !important;\r\n        bottom: -50px !important;\r\n    }\r\n</style>\r\n\r\n\r\n");
            __builder.OpenComponent<MudStack>(1);
            __builder.AddComponentParameter(2, "Class", "element-clickable align-self-center");
            __builder.AddAttribute(3, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudText>(4);
                __builder2.AddComponentParameter(5, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(6, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddAttribute(7, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(8, "\r\n        รอยเท้าคือหลักฐาน <br>\r\n        ว่าเธอได้ย่ำก้าวและใช้ชีวิต\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(9, "\r\n\r\n    ");
                __builder2.OpenComponent<MudText>(10);
                __builder2.AddComponentParameter(11, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                __builder2.AddComponentParameter(12, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                __builder2.AddComponentParameter(13, "Class", "pt-8");
                __builder2.AddAttribute(14, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(15, "\r\n        และนี่คื้อออ... <br>\r\n        ร่องรอยใต้รองเท้า <br>\r\n        ในแบบฉบับของเธอ :)\r\n    ");
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(16, "\r\n\r\n    ");
                __builder2.OpenComponent<MudButton>(17);
                __builder2.AddComponentParameter(18, "Variant", RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                __builder2.AddComponentParameter(19, "Color", RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Secondary));
                __builder2.AddComponentParameter(20, "Class", "align-self-center rounded-xl mt-8");
                __builder2.AddComponentParameter(21, "Size", RuntimeHelpers.TypeCheck<MudBlazor.Size>(MudBlazor.Size.Large));
                __builder2.AddComponentParameter(22, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, GoToNextStepAsync));
                __builder2.AddAttribute(23, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.AddMarkupContent(24, "\r\n        พลิกดูใต้เท้า\r\n    ");
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.AddMarkupContent(25, "\r\n\r\n");
            __builder.OpenComponent<MudStack>(26);
            __builder.AddComponentParameter(27, "Class", "mud-bottom mb-8 behind");
            __builder.AddComponentParameter(28, "Style", "");
            __builder.AddAttribute(29, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudImage>(30);
                __builder2.AddComponentParameter(31, "Src", "/images/feetup-3.png");
                __builder2.AddComponentParameter(32, "Alt", "Placeholder");
                __builder2.AddComponentParameter(33, "Style", "width: 130%; max-width: 500px; align-self: center; z-index: 0;");
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
    }
}
