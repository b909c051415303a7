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
    [Route("/ready")]
    public class Ready : IxreFen.Components.Journey
    {
        private string ImageUrl;
        public int SelectedIndex { get; set; } = default!;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.AddMarkupContent(0, "<style>\r\n    .mud-main-content {\r\n        padding-top: 0px !important;\r\n    }\r\n</style>\r\n\r\n");
            __builder.OpenComponent<MudStack>(1);
            __builder.AddComponentParameter(2, "Justify", RuntimeHelpers.TypeCheck<MudBlazor.Justify?>(MudBlazor.Justify.Center));
            __builder.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, NextItemAsync));
            __builder.AddComponentParameter(4, "Class", "element-clickable");
            __builder.AddAttribute(5, "ChildContent", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<MudImage>(6);
                __builder2.AddComponentParameter(7, "Src", RuntimeHelpers.TypeCheck<string>(this.ImageUrl));
                __builder2.AddComponentParameter(8, "Alt", "Placeholder");
                __builder2.AddComponentParameter(9, "Style", "width: 115%; max-width: 580px; align-self: center;");
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(10, "\r\n    ");
                __builder2.OpenComponent<MudCarousel<object>>(11);
                __builder2.AddComponentParameter(12, "Class", "mud-width-full pt-8");
                __builder2.AddComponentParameter(13, "Style", "height:500px;");
                __builder2.AddComponentParameter(14, "ShowArrows", RuntimeHelpers.TypeCheck<bool>(false));
                __builder2.AddComponentParameter(15, "ShowBullets", RuntimeHelpers.TypeCheck<bool>(false));
                __builder2.AddComponentParameter(16, "EnableSwipeGesture", RuntimeHelpers.TypeCheck<bool>(false));
                __builder2.AddComponentParameter(17, "AutoCycle", RuntimeHelpers.TypeCheck<bool>(false));
                __builder2.AddComponentParameter(18, "AutoCycleTime", RuntimeHelpers.TypeCheck<TimeSpan>(TimeSpan.FromSeconds(1.0)));
                __builder2.AddComponentParameter(19, "SelectedIndex", RuntimeHelpers.TypeCheck<int>(this.SelectedIndex));
                __builder2.AddComponentParameter(20, "SelectedIndexChanged", RuntimeHelpers.TypeCheck<EventCallback<int>>(EventCallback.Factory.Create<int>(this, RuntimeHelpers.CreateInferredEventCallback(this, __value => SelectedIndex = __value, SelectedIndex))));
                __builder2.AddAttribute(21, "ChildContent", (RenderFragment)(__builder3 =>
                {
                    __builder3.OpenComponent<MudCarouselItem>(22);
                    __builder3.AddComponentParameter(23, "Transition", RuntimeHelpers.TypeCheck<MudBlazor.Transition>(MudBlazor.Transition.Slide));
                    __builder3.AddAttribute(24, "ChildContent", (RenderFragment)(__builder4 =>
                    {
                        __builder4.OpenComponent<MudStack>(25);
                        __builder4.AddAttribute(26, "ChildContent", (RenderFragment)(__builder5 =>
                        {
                            __builder5.OpenComponent<MudText>(27);
                            __builder5.AddComponentParameter(28, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                            __builder5.AddComponentParameter(29, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                            __builder5.AddComponentParameter(30, "Class", "pb-4");
                            __builder5.AddAttribute(31, "ChildContent", (RenderFragment)(__builder6 =>
                            {
                                __builder6.AddMarkupContent(32, "\r\n                    วันยากๆ <br>\r\n                    แกก้าวผ่านมาด้วยจังหวะแบบไหน <br>\r\n                    ให้แบบสอบถามช่วยบอก\r\n                ");
                            }));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(33, "\r\n                ");
                            __builder5.OpenComponent<MudText>(34);
                            __builder5.AddComponentParameter(35, "Typo", RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.body1));
                            __builder5.AddComponentParameter(36, "Align", RuntimeHelpers.TypeCheck<MudBlazor.Align>(MudBlazor.Align.Center));
                            __builder5.AddComponentParameter(37, "Class", "pb-4");
                            __builder5.AddAttribute(38, "ChildContent", (RenderFragment)(__builder6 =>
                            {
                                __builder6.AddMarkupContent(39, "\r\n                    เลือกข้อที่ตรงกับตัวเองที่สุดได้เลย <br>\r\n                    เพราะเรารู้สึกแบบนี้อยู่จริงๆ\r\n                ");
                            }));
                            __builder5.CloseComponent();
                        }));
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            this.ImageUrl = $"/images/scenes/{base.UserState.Clothing}/{base.UserState.Heel}/walk/walk-{UserState.Color}.jpg";
        }

        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
    }


}
