/*
 * Renders a layout that surrounds page content with four edge images. The constructor builds a
 * Prompt-font light theme that matches the main layout's palette except for Primary.
 * BuildRenderTree emits the theme provider and a style block that pins the frame images to the
 * viewport edges. It then builds a main-content flex div holding the top and left images, a
 * scrollable content-frame with Body, and the right and bottom images.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace IxreFen.Layout
{
    public class ShoeFrameLayout : LayoutComponentBase
    {
        private MudTheme MyCustomTheme;

        public ShoeFrameLayout()
        {
            MyCustomTheme = new MudTheme
            {
                Typography = new Typography
                {
                    Default = new Default { FontFamily = new[] { "Prompt", "sans-serif" } },
                    H5 = new H5 { FontFamily = new[] { "Prompt", "sans-serif" } },
                    H6 = new H6 { FontFamily = new[] { "Prompt", "sans-serif" } },
                },

                PaletteLight = new PaletteLight
                {
                    Primary         = "#9E9E9E", // สีเทาหมอก
                    PrimaryLighten  = "#BDBDBD",
                    PrimaryDarken   = "#757575",
                    Secondary       = "#EB5D2C",
                    Background      = "#FDF1DF",
                    TextPrimary     = "#41A9F9",
                    TextSecondary   = "#FDF1DF",
                },
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudThemeProvider>(0);
            builder.AddAttribute(1, "Theme", MyCustomTheme);
            builder.AddAttribute(2, "IsDarkMode", false);
            builder.CloseComponent();

            // Frames use position: fixed, so their placement comes from this CSS, not their order
            // in the markup. The top and bottom strips are 40px tall at z-index 2. The left and
            // right strips are 45px wide at z-index 1 and run from 45px below the top to 45px
            // above the bottom, so they sit 5px clear of the horizontal strips.
            builder.AddMarkupContent(3, "\r\n\r\n<style>\r\n    .main-content {\r\n        display: flex;\r\n        flex-wrap: wrap;\r\n        justify-content: center;\r\n        align-items: flex-start;\r\n        position: relative; /* Ensures positioning context */\r\n    }\r\n\r\n    .top-frame, .bottom-frame {\r\n        width: 100%; /* Full width to spread across */\r\n        text-align: center; /* Center the image */\r\n        position: fixed; /* Fixed position relative to viewport */\r\n        left: 0; /* Align to the left edge */\r\n        height: 40px; /* Height set to 50px */\r\n        z-index: 2; /* Ensure it stays on top */\r\n    }\r\n\r\n    .top-frame {\r\n        top: 0; /* Stick to the top of the viewport */\r\n    }\r\n\r\n    .bottom-frame {\r\n        bottom: 0;\r\n    }\r\n\r\n    .left-frame, .right-frame {\r\n        position: fixed;\r\n        width: 45px;\r\n        top: 45px;\r\n        bottom: 45px;\r\n        display: flex;\r\n        align-items: center;\r\n        z-index: 1;\r\n    }\r\n\r\n    .left-frame {\r\n        left: 0;\r\n    }\r\n\r\n    .right-frame {\r\n        right: 0;\r\n    }\r\n\r\n    .content-frame {\r\n        flex-grow: 1;\r\n        z-index: 2;\r\n        max-width: calc(100% - 60px);\r\n        overflow-y: auto;\r\n        height: calc(100vh - 100px);\r\n        top: 40px;\r\n    }\r\n\r\n</style>\r\n\r\n\r\n");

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

                        // Image paths start at the site root, so the frame PNGs are requested from
                        // /images/frames whatever the page's route.
                        container.AddMarkupContent(13, "<div class=\"top-frame\"><img src=\"/images/frames/top.png\" style=\"max-height: 40px;\" alt=\"Top Image\"></div>\r\n                <div class=\"left-frame\"><img src=\"/images/frames/left.png\" style=\"max-width: 45px;\" alt=\"Left Image\"></div>\r\n                ");

                        container.OpenElement(14, "div");
                        container.AddAttribute(15, "class", "content-frame");
                        // The inline z-index 5 overrides the stylesheet's 2 for this div; as a
                        // flex item of main-content it honours z-index, ranking it above the frame
                        // strips (1 and 2) when they share a stacking context.
                        container.AddAttribute(16, "style", "z-index: 5;");
                        // The content area scrolls on its own: its height is the viewport minus
                        // 100px (an 800px viewport gives 700px) with overflow-y auto, and its
                        // width is capped at the parent width minus 60px.
                        container.AddContent(17, Body);
                        container.CloseElement();

                        container.AddMarkupContent(18, "\r\n                <div class=\"right-frame\"><img src=\"/images/frames/right.png\" style=\"max-width: 45px;\" alt=\"Right Image\"></div>\r\n                <div class=\"bottom-frame\"><img src=\"/images/frames/bottom.png\" style=\"max-height: 40px;\" alt=\"Bottom Image\"></div>");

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
