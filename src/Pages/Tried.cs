/*
 * Renders the /are-you-tired page inside ShoeFrameLayout, built by hand with RenderTreeBuilder
 * rather than Razor markup. BuildRenderTree writes a global style block, then a MudStack of
 * centered texts made by AddText, then a second stack with one button that calls the inherited
 * GoToNextStepAsync.
 */
using IxreFen.Components;
using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace IxreFen.Pages {

    [Route("/are-you-tired")]
    [Layout(typeof(ShoeFrameLayout))]
    public class Tried : Journey {

        /// <summary>
        /// The style element is emitted as raw markup and is not scoped to this component, so its
        /// rules reach every matching element on the page while it is shown.
        /// </summary>
        const string PageStyle = @"<style>
    .d-flex.flex-column.gap-3{
        padding-top: 7.5em;
    }
    
    .mud-typography-body1,
    .mud-typography-body1 strong {
        font-size: 0.975rem !important;
    }

</style>
";

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.AddMarkupContent(0, PageStyle);

            builder.OpenComponent<MudStack>(1);
            builder.AddAttribute(2, "Class", "");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack => {
                // Call sites step by 10 because AddText uses seq through seq+5. For base 20 the
                // text takes 20 to 25, so the next call can start at 30 without overlap.
                AddText(stack, 10, Typo.h6, Color.Secondary,
                    "<strong>เป็นนักเรียนใครว่าง่าย</strong>");

                AddText(stack, 20, Typo.body1, null,
                    @"
        เดินมาอย่างไกล<br>
        ใครๆ ก็ยังบอกให้วิ่งดีๆๆ ไวขึ้นอีกๆๆ
    ");

                AddText(stack, 30, Typo.body1, null,
                    @"
        พักตั้งหลักกับตัวเองแป๊บบ…สัก 5 นาที<br>
        หันกลับไปดู ‘รอยเท้า’ และ ‘รองเท้า’<br>
        ที่พาเรามาถึงจุดนี้<br>
        พร้อมแล้วค่อยยืนหยัดก้าวต่อไป<br>
        ให้มันเต็มที่ พอดี ในแบบเรา<br>");

                stack.AddMarkupContent(40, "\n    <br>\n    ");

                AddText(stack, 50, Typo.body1, Color.Secondary,
                    @"
        ดูใจตน ค้นพบรองเท้า<br>
        และจังหวะก้าวที่พอดีกับเรากัน<br>
        <strong>#พอดีไม่เหมือนกัน</strong>");
            }));
            builder.CloseComponent();

            builder.AddMarkupContent(60, "\n");

            builder.OpenComponent<MudStack>(61);
            builder.AddAttribute(62, "Class", "mud-bottom pb-16");
            builder.AddAttribute(63, "ChildContent", (RenderFragment)(bottom => {
                bottom.OpenComponent<MudButton>(64);
                bottom.AddAttribute(65, "Variant", Variant.Filled);
                bottom.AddAttribute(66, "DisableElevation", true);
                // The callback is bound to this component, so Blazor awaits the task from
                // GoToNextStepAsync and then re-renders the page.
                bottom.AddAttribute(67, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GoToNextStepAsync()));
                bottom.AddAttribute(68, "Size", Size.Large);
                bottom.AddAttribute(69, "Color", Color.Secondary);
                bottom.AddAttribute(70, "Class", "rounded-xl align-self-center");
                bottom.AddAttribute(71, "Style", "width: 200px;");
                bottom.AddAttribute(72, "ChildContent", (RenderFragment)(label => label.AddMarkupContent(73, "เริ่ม")));
                bottom.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps raw markup in a centered MudText. When color is null the Color attribute is not
        /// written, so MudText keeps its default color and the seq+3 slot stays unused.
        /// </summary>
        static void AddText(RenderTreeBuilder builder, int seq, Typo typo, Color? color, string markup) {
            builder.OpenComponent<MudText>(seq);
            builder.AddAttribute(seq + 1, "Typo", typo);
            builder.AddAttribute(seq + 2, "Align", Align.Center);
            if (color.HasValue) {
                builder.AddAttribute(seq + 3, "Color", color.Value);
            }
            // The markup is added later by the child fragment's own builder, which captures seq+5.
            // AddMarkupContent does not escape it, so the br and strong tags render as elements.
            builder.AddAttribute(seq + 4, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(seq + 5, markup)));
            builder.CloseComponent();
        }
    }
}
