/*
 * Draws a full-width strip of fixed height containing one image placed horizontally by where
 * Current falls between Min and Max, acting as a progress indicator. The Current setter requests a
 * re-render only when the value actually changes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace IxreFen.Components;

public class ProgressImage : ComponentBase
{
    private double current;

    [Parameter] public string GifSource { get; set; }
    [Parameter] public double Min { get; set; } = 0;
    [Parameter] public double Max { get; set; } = 100;

    [Parameter] public double Current 
    { 
        get => current;
        set
        {
            // An equal value returns early, so re-setting the same progress does not queue another
            // render.
            if(current == value) return;
            current = value;
            StateHasChanged();
        }
    }

    [Parameter] public string MaxHeightPx { get; set; } = "50px";

    /// <summary>
    /// Percentage of the range, clamped to 0..100; for example Min 0, Max 200, Current 50 gives 25,
    /// and Current 300 clamps to 100.
    /// </summary>
    protected double ProgressWidth => Math.Max(0, Math.Min(100, (Current - Min) / (Max - Min) * 100));

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "progress-bar");
        builder.AddAttribute(2, "style", "position: relative; width: 100%; height: " + MaxHeightPx + "; overflow: hidden;");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%;");
        builder.OpenElement(5, "img");
        builder.AddAttribute(6, "src", GifSource);
        // The image's left offset is that percentage of the strip width.
        builder.AddAttribute(7, "style", "position:absolute; left: " + ProgressWidth + "%; width: 50px; height: auto; display: block;");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
