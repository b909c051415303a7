/*
 * Renders the /welcome introduction inside ShoeFrameLayout. The page is a global style block, then
 * a flat, outlined MudPaper with a MudStack inside. The stack holds four centered notes, a
 * continue button and a row of two dots. AddNote and AddDot build the repeated MudText and MudIcon
 * components, so BuildRenderTree only supplies sequence bases and content. Clicking the button
 * runs the inherited GoToNextStepAsync.
 */
using IxreFen.Components;
using IxreFen.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace IxreFen.Pages {

    [Route("/welcome")]
    [Layout(typeof(ShoeFrameLayout))]
    public class Welcome : Journey {

        /// <summary>
        /// These rules are global while this page is rendered. They stretch html and the main
        /// content to full height, remove the main content's top padding, and define the text-xs
        /// size that AddNote applies. .content-frame is declared twice, and both blocks apply
        /// together: the second one adds flex centering and full minimum width.
        /// </summary>
        const string PageStyle = @"<style>

    html,
    .mud-main-content {
        height: 100% !important;
    }

    .mud-main-content {
        padding-top: 0px !important;
    }

    .content-frame {
        max-width: calc(100% - 5px) !important;
    }

    .text-xs {
        font-size: 0.7rem !important;
        line-height: 1.125rem;
        margin: 0 15px 0 15px;
    }

    .text-sm {
        font-size: 0.85rem !important;
        line-height: 1.625rem;
    }

    .content-frame {
        display: flex;
        align-items: center;
        justify-content: center;
        min-width: 100%;
    }

    .mud-paper.mud-paper-outlined.rounded-xl {
        min-width: 100%;
    }

</style>
";

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.AddMarkupContent(0, PageStyle);

            builder.OpenComponent<MudPaper>(1);
            builder.AddAttribute(2, "Class", "rounded-xl");
            builder.AddAttribute(3, "Elevation", 0);
            builder.AddAttribute(4, "Outlined", true);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(paper => {
                paper.OpenComponent<MudStack>(6);
                paper.AddAttribute(7, "Class", "pt-12");
                paper.AddAttribute(8, "ChildContent", (RenderFragment)(stack => {
                    // Bases step by 10 because AddNote uses seq through seq+5. The last note uses
                    // 40 to 45, so the button starts at 50 and the dot row at 60.
                    AddNote(stack, 10, null,
                        @"
            แบบสำรวจนี้เป็นส่วนหนึ่งของโครงการจาก <br>
            บริษัทตัวอย่าง เพื่อสร้างสรรค์สื่อ <br>
            ประชาสัมพันธ์สินค้า รวมถึงสร้างความตระหนักรู้ <br>
            ต่อปัญหาการกลั่นแกล้งรังแก (bully) <br>
            และสุขภาพจิตของเยาวชน
        ");

                    AddNote(stack, 20, null,
                        @"
            ไม่มีข้อคำถามที่นำไปสู่การระบุตัวตนของผู้ให้ข้อมูล<br>
            และข้อมูลที่ได้รับบางส่วนจะถูกนำไปพัฒนา<br>
            การดูแลสุขภาพจิตเยาวชนในอนาคตต่อไป

        ");

                    AddNote(stack, 30, null,
                        @"
            เหมาะสำหรับนักเรียนระดับชั้นมัธยมศึกษา
            ได้รับการออกแบบภายใต้คำแนะนำทางจิตวิทยาโดย ทีมจิตวิทยาตัวอย่าง และมี แบบประเมินความเห็นอกเห็นใจต่อตนเองสำหรับวัยรุ่น โดย สมหญิง ตัวอย่าง, ผู้ช่วยศาสตราจารย์ ดร. สมศรี ตัวอย่าง และ ผู้ช่วยศาสตร์จารย์พิเศษ พญ. สมใจ ตัวอย่าง สถาบันแห่งชาติเพื่อการพัฒนาเด็กและครอบครัว มหาวิทยาลัยมหิดล และสถาบันสุขภาพเด็กแห่งชาติมหาราชินี

        ");

                    // This is the only note that passes a color, so it is the only one that writes
                    // the Color attribute at seq+3, here 43.
                    AddNote(stack, 40, Color.Secondary,
                        @"
            หมายเหตุ : คำว่า ‘ความใจดีกับตัวเอง’ ที่ปรากฏบนแพลตฟอร์มนี้ เป็นไปเพื่อสื่อสารกับวัยรุ่น แทนคำว่า ‘ความเมตตากรุณาต่อตนเอง’

        ");

                    stack.OpenComponent<MudButton>(50);
                    stack.AddAttribute(51, "Variant", Variant.Filled);
                    stack.AddAttribute(52, "Size", Size.Large);
                    stack.AddAttribute(53, "Color", Color.Secondary);
                    stack.AddAttribute(54, "Style", "width: 200px;");
                    stack.AddAttribute(55, "Class", "align-self-center rounded-xl mb-2 mt-4");
                    // Because the callback is bound to this component, Blazor re-renders the page
                    // once the task from GoToNextStepAsync completes.
                    stack.AddAttribute(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GoToNextStepAsync()));
                    stack.AddAttribute(57, "ChildContent", (RenderFragment)(label => label.AddMarkupContent(58, "\n            ไปต่อ\n        ")));
                    stack.CloseComponent();

                    stack.OpenComponent<MudPaper>(60);
                    stack.AddAttribute(61, "Class", "mb-6 align-self-center");
                    stack.AddAttribute(62, "Elevation", 0);
                    // AddDot uses seq through seq+3, so base 70 takes 70 to 73 and base 80 takes
                    // 80 to 83. The first dot gets Info and the second Default, so the order of
                    // these calls decides which dot stands out.
                    stack.AddAttribute(63, "ChildContent", (RenderFragment)(dots => {
                        AddDot(dots, 70, Color.Info);
                        AddDot(dots, 80, Color.Default);
                    }));
                    stack.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds a centered MudText styled by the text-xs class from PageStyle instead of a Typo.
        /// A null color leaves MudText's default color and skips the seq+3 slot.
        /// </summary>
        static void AddNote(RenderTreeBuilder builder, int seq, Color? color, string markup) {
            builder.OpenComponent<MudText>(seq);
            builder.AddAttribute(seq + 1, "Class", "text-xs");
            builder.AddAttribute(seq + 2, "Align", Align.Center);
            if (color.HasValue) {
                builder.AddAttribute(seq + 3, "Color", color.Value);
            }
            builder.AddAttribute(seq + 4, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(seq + 5, markup)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Draws one filled circle icon, half a rem wide, in the given color. Unlike AddNote, the
        /// color is required.
        /// </summary>
        static void AddDot(RenderTreeBuilder builder, int seq, Color color) {
            builder.OpenComponent<MudIcon>(seq);
            builder.AddAttribute(seq + 1, "Icon", Icons.Material.Filled.Circle);
            builder.AddAttribute(seq + 2, "Style", "width: 0.5rem;");
            builder.AddAttribute(seq + 3, "Color", color);
            builder.CloseComponent();
        }
    }
}
