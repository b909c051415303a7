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
            if(current == value) return;
            current = value;
            StateHasChanged();
        }
    }

    [Parameter] public string MaxHeightPx { get; set; } = "50px";

    protected double ProgressWidth => Math.Max(0, Math.Min(100, (Current - Min) / (Max - Min) * 100));

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "progress-bar");
        __builder.AddAttribute(2, "style", "position: relative; width: 100%; height: " + MaxHeightPx + "; overflow: hidden;");
        __builder.OpenElement(3, "div");
        __builder.AddAttribute(4, "style", "height: 100%;");
        __builder.OpenElement(5, "img");
        __builder.AddAttribute(6, "src", GifSource);
        __builder.AddAttribute(7, "style", "position:absolute; left: " + ProgressWidth + "%; width: 50px; height: auto; display: block;");
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
