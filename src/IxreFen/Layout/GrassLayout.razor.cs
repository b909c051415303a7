/*
 * Renders a Blazor layout from code. The constructor builds one MudBlazor theme that uses the
 * Prompt font and its own light palette. BuildRenderTree then emits a theme provider fed that
 * theme and an inline style block. Last, it nests the routed page Body inside MudLayout,
 * MudMainContent, a medium-width MudContainer and a div with class main-content.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace IxreFen.Layout
{
    public class GrassLayout : LayoutComponentBase
    {
        private MudTheme MyCustomTheme;

        public GrassLayout()
        {
            MyCustomTheme = new MudTheme
            {
                Typography = new Typography
                {
                    Default = new Default { FontFamily = new[] { "Prompt", "sans-serif" } },
                    H5      = new H5      { FontFamily = new[] { "Prompt", "sans-serif" } },
                    H6      = new H6      { FontFamily = new[] { "Prompt", "sans-serif" } },
                },
                PaletteLight = new PaletteLight
                {
                    Primary         = "#9E9E9E",      // สีเทาหมอก
                    PrimaryLighten  = "#BDBDBD",
                    PrimaryDarken   = "#757575",

                    Secondary       = "#EB5D2C",      // สีส้ม

                    Background      = "#1A5738",      // เขียว

                    TextPrimary     = "#C9E8FF",      // ฟ้าใบบัว
                    TextSecondary   = "#FDF1DF",
                    Tertiary        = "#C8E843", //เขียวตอง
                },
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals so the renderer's diff can match frames between
            // renders; give new frames their own numbers instead of computing them.
            builder.OpenComponent<MudThemeProvider>(0);
            builder.AddAttribute(1, "Theme", MyCustomTheme);
            builder.AddAttribute(2, "IsDarkMode", false);
            builder.CloseComponent();

            // The first rule is more specific and marked !important, so body1 text inside list
            // items stays black while other body1 paragraphs take #c8e843.
            builder.AddMarkupContent(3, "\r\n\r\n<style>\r\n\r\n    .mud-list-item-text p.mud-typography.mud-typography-body1 {\r\n        color: black !important;\r\n    }\r\n\r\n    p.mud-typography.mud-typography-body1 {\r\n        color: #c8e843;\r\n    }\r\n\r\n</style>\r\n\r\n\r\n");

            builder.OpenComponent<MudLayout>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudMainContent>(6);
                layout.AddAttribute(7, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenComponent<MudContainer>(8);
                    main.AddAttribute(9, "MaxWidth", MaxWidth.Medium);
                    main.AddAttribute(10, "ChildContent", (RenderFragment)(container =>
                    {
                        container.OpenElement(11, "div");
                        container.AddAttribute(12, "class", "main-content");
                        // Body is the page content supplied for whichever page uses this layout.
                        container.AddContent(13, Body);
                        container.CloseElement();
                    }));
                    main.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
