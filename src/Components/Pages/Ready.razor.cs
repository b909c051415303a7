/*
 * Shows the "ready" step at /ready in GrassLayout: a walking picture built from the visitor's
 * state, above a carousel with one slide of text. The image path is set once in
 * OnInitializedAsync. SelectedIndex is bound both ways with the carousel, so the component stores
 * whatever index the carousel reports. A click anywhere on the outer stack goes through
 * NextItemAsync to GoToNextStepAsync, because the carousel's own controls are all turned off.
 */
using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Threading.Tasks;

namespace IxreFen.Pages
{
    [Layout(typeof(GrassLayout))]
    [Route("/ready")]
    public class Ready : IxreFen.Components.Journey
    {
        /// <summary>
        /// The field is null until OnInitializedAsync assigns the walk image path. Any render that
        /// happens before then passes a null Src to MudImage.
        /// </summary>
        private string ImageUrl;
        /// <summary>
        /// SelectedIndex is the value behind the carousel's two-way binding. It is passed in as
        /// SelectedIndex and updated by SelectedIndexChanged.
        /// </summary>
        public int SelectedIndex { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // This rule removes the top padding of .mud-main-content with !important, so the
            // picture sits flush at the top of the layout while this page is shown.
            builder.AddMarkupContent(0, "<style>\r\n    .mud-main-content {\r\n        padding-top: 0px !important;\r\n    }\r\n</style>\r\n\r\n");
            builder.OpenComponent<MudStack>(1);
            builder.AddComponentParameter(2, "Justify", Justify.Center);
            // The onclick is on the outer stack, so a click on the picture or on the carousel text
            // advances the journey.
            builder.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
            builder.AddComponentParameter(4, "Class", "element-clickable");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudImage>(6);
                stack.AddComponentParameter(7, "Src", this.ImageUrl);
                stack.AddComponentParameter(8, "Alt", "Placeholder");
                // At a width of 115%, the picture overflows its stack on narrow screens, and
                // max-width caps it at 580px on wider ones.
                stack.AddComponentParameter(9, "Style", "width: 115%; max-width: 580px; align-self: center;");
                stack.CloseComponent();
                stack.AddMarkupContent(10, "\r\n    ");
                stack.OpenComponent<MudCarousel<object>>(11);
                stack.AddComponentParameter(12, "Class", "mud-width-full pt-8");
                stack.AddComponentParameter(13, "Style", "height:500px;");
                // Arrows, bullets, swiping and auto-cycling are all switched off, so the visitor
                // cannot change slides. While AutoCycle is false, the one-second AutoCycleTime has
                // no effect.
                stack.AddComponentParameter(14, "ShowArrows", false);
                stack.AddComponentParameter(15, "ShowBullets", false);
                stack.AddComponentParameter(16, "EnableSwipeGesture", false);
                stack.AddComponentParameter(17, "AutoCycle", false);
                stack.AddComponentParameter(18, "AutoCycleTime", TimeSpan.FromSeconds(1.0));
                stack.AddComponentParameter(19, "SelectedIndex", this.SelectedIndex);
                // The lambda writes the new index back to SelectedIndex. The EventCallback then
                // re-renders this component, which sends the same value back in through the
                // SelectedIndex parameter, so the two never drift apart.
                stack.AddComponentParameter(20, "SelectedIndexChanged", EventCallback.Factory.Create<int>(this, value => SelectedIndex = value));
                stack.AddAttribute(21, "ChildContent", (RenderFragment)(carousel =>
                {
                    // There is only one carousel item, so the only index is 0 and the Slide
                    // transition never runs between slides.
                    carousel.OpenComponent<MudCarouselItem>(22);
                    carousel.AddComponentParameter(23, "Transition", Transition.Slide);
                    carousel.AddAttribute(24, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudStack>(25);
                        item.AddAttribute(26, "ChildContent", (RenderFragment)(content =>
                        {
                            content.OpenComponent<MudText>(27);
                            content.AddComponentParameter(28, "Typo", Typo.body1);
                            content.AddComponentParameter(29, "Align", Align.Center);
                            content.AddComponentParameter(30, "Class", "pb-4");
                            content.AddAttribute(31, "ChildContent", (RenderFragment)(text =>
                            {
                                text.AddMarkupContent(32, "\r\n                    วันยากๆ <br>\r\n                    แกก้าวผ่านมาด้วยจังหวะแบบไหน <br>\r\n                    ให้แบบสอบถามช่วยบอก\r\n                ");
                            }));
                            content.CloseComponent();
                            content.AddMarkupContent(33, "\r\n                ");
                            content.OpenComponent<MudText>(34);
                            content.AddComponentParameter(35, "Typo", Typo.body1);
                            content.AddComponentParameter(36, "Align", Align.Center);
                            content.AddComponentParameter(37, "Class", "pb-4");
                            content.AddAttribute(38, "ChildContent", (RenderFragment)(text =>
                            {
                                text.AddMarkupContent(39, "\r\n                    เลือกข้อที่ตรงกับตัวเองที่สุดได้เลย <br>\r\n                    เพราะเรารู้สึกแบบนี้อยู่จริงๆ\r\n                ");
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
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            // The base initialisation runs first so that UserState is ready. Example: Clothing
            // "a", Heel "b" and Color "c" give /images/scenes/a/b/walk/walk-c.jpg. This path ends
            // in .jpg, while the other scene pages use .png.
            this.ImageUrl = $"/images/scenes/{base.UserState.Clothing}/{base.UserState.Heel}/walk/walk-{UserState.Color}.jpg";
        }

        /// <summary>
        /// NextItemAsync is the outer stack's click handler and simply awaits the inherited
        /// GoToNextStepAsync.
        /// </summary>
        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
    }


}
