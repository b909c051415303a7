/*
 * Shows the "remember" step at /remember in GrassLayout: a two-part question followed by two large
 * answer buttons. Both buttons bind to the inherited GoToNextStepAsync, and the whole stack is
 * also clickable through NextItemAsync. The page therefore keeps no record of the chosen answer,
 * and each path leads to the same next step.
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
    [Route("/remember")]
    public class Remember : IxreFen.Components.Journey
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The pt-16 class adds top padding, and element-clickable marks the whole stack,
            // buttons included, as the click target.
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Class", "pt-16 element-clickable");
            // The stack-level handler NextItemAsync makes a click anywhere in the block move
            // forward, not only a click on a button.
            builder.AddComponentParameter(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextItemAsync));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudText>(4);
                stack.AddComponentParameter(5, "Typo", Typo.body1);
                stack.AddComponentParameter(6, "Align", Align.Center);
                stack.AddAttribute(7, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(8, "\r\n        ว่าแต่...แกจำได้มั้ย\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(9, "\r\n\r\n    ");
                stack.OpenComponent<MudText>(10);
                stack.AddComponentParameter(11, "Typo", Typo.body1);
                stack.AddComponentParameter(12, "Align", Align.Center);
                // The pb-16 class leaves a large gap between the question and the buttons.
                stack.AddComponentParameter(13, "Class", "pb-16");
                stack.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(15, "\r\n        ก้าวมานานแค่ไหนแล้ว <br>\r\n        กับเส้นทางนี้\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(16, "\r\n\r\n    ");
                stack.OpenComponent<MudButton>(17);
                stack.AddComponentParameter(18, "Class", "rounded-xl");
                stack.AddComponentParameter(19, "Variant", Variant.Filled);
                stack.AddComponentParameter(20, "Color", Color.Secondary);
                stack.AddComponentParameter(21, "Size", Size.Large);
                // The first answer button calls GoToNextStepAsync directly, with no value
                // attached, so the page does not know which answer was chosen.
                stack.AddComponentParameter(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToNextStepAsync));
                stack.AddAttribute(23, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddMarkupContent(24, "\r\n        จำได้\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(25, "\r\n    ");
                stack.OpenComponent<MudButton>(26);
                stack.AddComponentParameter(27, "Class", "rounded-xl");
                stack.AddComponentParameter(28, "Variant", Variant.Filled);
                stack.AddComponentParameter(29, "Color", Color.Secondary);
                stack.AddComponentParameter(30, "Size", Size.Large);
                // The second answer button is bound to the same handler as the first, so both
                // answers lead to the same next step.
                stack.AddComponentParameter(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToNextStepAsync));
                stack.AddAttribute(32, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddMarkupContent(33, "\r\n        จำไม่ได้\r\n    ");
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }
        /// <summary>
        /// NextItemAsync wraps GoToNextStepAsync for the stack's onclick binding, with no added
        /// logic.
        /// </summary>
        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
    }


}
