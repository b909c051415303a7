/*
 * Shows the "nice try" scene at /nice-try: two lines of encouragement above a picture chosen from
 * the visitor's stored state. The picture path is built once in OnInitializedAsync from three
 * UserState values. A click on the text stack or on the picture stack calls the same handler,
 * which passes control to GoToNextStepAsync. With no Layout attribute, this page takes the
 * router's default layout, unlike the other grass-themed steps.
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
    [Route("/nice-try")]
    public class NiceTry : IxreFen.Components.Journey
    {
        /// <summary>
        /// The field is null until OnInitializedAsync sets it. If the base initialisation awaits
        /// something that has not completed, Blazor renders once before the assignment, and
        /// MudImage gets a null Src on that first pass.
        /// </summary>
        private string ImageUrl;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Class", "element-clickable");
            // A height of 70vh makes the text block fill most of the screen, which gives a large
            // area to click.
            builder.AddComponentParameter(2, "Style", "height: 70vh;");
            // The stack below binds the same handler, so a click on the text area or on the
            // picture does the same thing.
            builder.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudText>(5);
                stack.AddComponentParameter(6, "Typo", Typo.body1);
                stack.AddComponentParameter(7, "Align", Align.Center);
                stack.AddAttribute(8, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(9, "\r\n        พยายามมาได้ดีขนาดนี้\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(10, "\r\n    ");
                stack.OpenComponent<MudText>(11);
                stack.AddComponentParameter(12, "Typo", Typo.body1);
                stack.AddComponentParameter(13, "Align", Align.Center);
                stack.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(15, "\r\n        จะเหนื่อยบ้างก็ไม่เห็นแปลก\r\n    ");
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(16, "\r\n\r\n");
            builder.OpenComponent<MudStack>(17);
            builder.AddComponentParameter(18, "Class", "mud-bottom mb-8 element-clickable");
            // A bottom value of -70px moves the picture stack partly below the visible edge. The
            // !important flag lets it override the positioning from mud-bottom.
            builder.AddComponentParameter(19, "Style", "bottom: -70px !important;");
            builder.AddComponentParameter(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
            builder.AddAttribute(21, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudImage>(22);
                stack.AddComponentParameter(23, "Src", this.ImageUrl);
                stack.AddComponentParameter(24, "Alt", "Placeholder");
                stack.AddComponentParameter(25, "Style", "width: 130%; max-width: 480px; align-self: center;");
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            // The base initialisation has to finish before this line so that UserState is
            // populated. Example: Clothing "a", Heel "b" and Color "c" give
            // /images/scenes/a/b/sit-after/rest-c.png.
            this.ImageUrl = $"/images/scenes/{base.UserState.Clothing}/{base.UserState.Heel}/sit-after/rest-{base.UserState.Color}.png";
        }

        /// <summary>
        /// NextItemAsync gives the two onclick bindings a single, private handler that calls the
        /// inherited GoToNextStepAsync.
        /// </summary>
        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
    }


}
