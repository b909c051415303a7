/*
 * Wraps child content in a div with data-aos attributes, so an AOS scroll-animation script can
 * fade it in. The attribute values are set in OnParametersSetAsync, which runs before each
 * parameter-driven render, so the div never renders with the empty initial values.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace IxreFen.Components;

public class FadeIn : ComponentBase
{
    [Parameter]
    public RenderFragment? ChildContent { get; set; }

    string animation = "", duration = "", delay = "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "data-aos", animation);
        builder.AddAttribute(2, "data-aos-duration", duration);
        builder.AddAttribute(3, "data-aos-delay", delay);

        builder.AddContent(4, ChildContent);
        builder.CloseElement();
    }

    protected override async Task OnParametersSetAsync()
    {
        // Fixed values: a fade animation lasting 2000 ms after a 50 ms delay, reapplied every time
        // parameters are set.
        animation = "fade";
        duration = "2000";
        delay = "50";

        await base.OnParametersSetAsync();
    }
}
