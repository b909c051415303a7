/*
 * Wraps each page that uses it in a MudBlazor theme and a narrow container. The constructor builds
 * one MudTheme with a Prompt font stack and a light palette. Each render passes that theme to
 * MudThemeProvider in light mode and emits a global style rule. It then nests MudLayout,
 * MudMainContent and a small-width MudContainer around the routed page Body.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace IxreFen.Layout;

public class BlueLayout : LayoutComponentBase
{
    MudTheme MyCustomTheme;

    /// <summary>
    /// Sequence numbers 0 to 13 are fixed per source position so Blazor's diff can match frames
    /// across renders; nested fragments continue the count instead of restarting, so every number
    /// in the method is distinct.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudThemeProvider>(0);
        builder.AddComponentParameter(1, "Theme", MyCustomTheme);
        builder.AddComponentParameter(2, "IsDarkMode", false);
        builder.CloseComponent();

        // The !important rule forces list item body text to black, over whatever colour
        // MudBlazor's classes and this palette would otherwise give it.
        builder.AddMarkupContent(3,
            "<style>\n\n" +
            "    .mud-list-item-text p.mud-typography.mud-typography-body1 {\n" +
            "        color: black !important;\n" +
            "    }\n\n" +
            "</style>\n\n\n");

        builder.OpenComponent<MudLayout>(4);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<MudMainContent>(6);
            layout.AddComponentParameter(7, "ChildContent", (RenderFragment)(main =>
            {
                main.OpenComponent<MudContainer>(8);
                main.AddComponentParameter(9, "MaxWidth", MaxWidth.Small);
                main.AddComponentParameter(10, "ChildContent", (RenderFragment)(container =>
                {
                    container.OpenElement(11, "div");
                    container.AddAttribute(12, "class", "main-content");
                    container.AddContent(13, Body);
                    container.CloseElement();
                }));
                main.CloseComponent();
            }));
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds the theme once per layout instance, before any render reads the field. Prompt comes
    /// first, with sans-serif as fallback, for default, H5 and H6 text; only PaletteLight is set,
    /// which matches IsDarkMode false above.
    /// </summary>
    public BlueLayout()
    {
        MyCustomTheme = new MudTheme()
        {
            Typography = new Typography()
            {
                Default = new Default()
                {
                    FontFamily = new[] { "Prompt", "sans-serif" }
                },
                H5 = new H5()
                {
                    FontFamily = new[] { "Prompt", "sans-serif" }
                },
                H6 = new H6()
                {
                    FontFamily = new[] { "Prompt", "sans-serif" }
                },
            },
            PaletteLight = new PaletteLight()
            {
                Primary = "#9E9E9E",
                PrimaryLighten = "#BDBDBD",
                PrimaryDarken = "#757575",

                Secondary = "#010101",
                Background = "#49A4E8",
                TextPrimary = "#C9E8FF",
                TextSecondary = "#FDF1DF"
            }
        };
    }
}
