/*
 * Applies the same Prompt font and light palette as the main layout through a MudThemeProvider.
 * The page Body is then rendered directly, with no MudLayout, container, dialog provider or style
 * block, which leaves width and spacing to the page itself.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace IxreFen.Layout
{
    public class MainPureLayout : LayoutComponentBase
    {
        private MudTheme MyCustomTheme;

        public MainPureLayout()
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
                    Primary         = "#FEFEFE",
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

            builder.AddMarkupContent(3, "\r\n\r\n");
            // Body follows the theme provider at top level with no wrapper element, so the page's
            // own markup is the outermost content of this layout.
            builder.AddContent(4, Body);
        }
    }
}
