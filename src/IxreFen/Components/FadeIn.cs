using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace IxreFen.Components;

public class FadeIn : ComponentBase
{
    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    string animation = "", duration = "", delay = "";

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "data-aos", animation);
        __builder.AddAttribute(2, "data-aos-duration", duration);
        __builder.AddAttribute(3, "data-aos-delay", delay);

        __builder.AddContent(4, ChildContent);
        __builder.CloseElement();
    }

    protected override async Task OnParametersSetAsync()
    {
        animation = "fade";
        duration = "2000";
        delay = "50";

        await base.OnParametersSetAsync();
    }
}
