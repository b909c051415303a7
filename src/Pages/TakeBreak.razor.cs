/*
 * Serves the Razor page at /take-a-break inside GrassLayout, building on Journey.
 */
using IxreFen.Layout;
using Microsoft.AspNetCore.Components;

namespace IxreFen.Pages
{
    [Layout(typeof(GrassLayout))]
    [Route("/take-a-break")]
    public partial class TakeBreak : Components.Journey
    {
        private string ImageUrl;
    }
}
