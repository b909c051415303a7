/*
 * Renders a layout from code. The constructor builds a MudBlazor theme with the Prompt font and a
 * light palette. BuildRenderTree places a theme provider, a dialog provider and a style block,
 * then wraps the page Body in MudLayout, MudMainContent, a medium-width MudContainer and a
 * main-content div.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace IxreFen.Layout
{
    public class MainLayout : LayoutComponentBase
    {
        private MudTheme MyCustomTheme;

        public MainLayout()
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
            // The theme provider is rendered in the layout so every MudBlazor component beneath it
            // picks up MyCustomTheme; IsDarkMode false keeps PaletteLight in use.
            builder.OpenComponent<MudThemeProvider>(0);
            builder.AddAttribute(1, "Theme", MyCustomTheme);
            builder.AddAttribute(2, "IsDarkMode", false);
            builder.CloseComponent();

            builder.AddMarkupContent(3, "\r\n");
            // MudDialogProvider is where MudBlazor renders dialogs opened through its dialog
            // service, so pages under this layout can show dialogs; the other layouts here do not
            // include one.
            builder.OpenComponent<MudDialogProvider>(4);
            builder.CloseComponent();

            // Targets only filled, large, secondary-colour buttons that also carry the rounded-xl
            // class, setting them 300px wide with a 200px floor and centring them on the cross
            // axis of a flex parent.
            builder.AddMarkupContent(5, "\r\n\r\n<style>\r\n    button.mud-button-root.mud-button.mud-button-filled.mud-button-filled-secondary.mud-button-filled-size-large.mud-ripple.rounded-xl {\r\n        width: 300px;\r\n        align-self: center;\r\n        min-width: 200px;\r\n    }\r\n\r\n</style>\r\n\r\n\r\n");

            builder.OpenComponent<MudLayout>(6);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudMainContent>(8);
                layout.AddAttribute(9, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenComponent<MudContainer>(10);
                    main.AddAttribute(11, "MaxWidth", MaxWidth.Medium);
                    main.AddAttribute(12, "ChildContent", (RenderFragment)(container =>
                    {
                        container.OpenElement(13, "div");
                        container.AddAttribute(14, "class", "main-content");
                        container.AddContent(15, Body);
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
