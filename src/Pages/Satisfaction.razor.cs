/*
 * Journey page that builds a scene image path from the user's clothing and can advance the journey
 * to its next step.
 */
using IxreFen.Components;
using Microsoft.AspNetCore.Components;
namespace IxreFen.Pages
{
    public partial class Satisfaction : Journey
    {
        private string ImageUrl;

        private async Task NextItemAsync()
        {
            await GoToNextStepAsync();
        }
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            // Set after base initialization. A Clothing value of casual gives
            // /images/scenes/casual/feetup.jpg.
            ImageUrl = $"/images/scenes/{UserState.Clothing}/feetup.jpg";
        }

    }
}
