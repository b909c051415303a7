/*
 * Base class for the step pages of a journey whose order is set by the NavigationConfig.Journeys
 * array. On initialization it loads the saved UserState and redirects to the root when the current
 * page is not the saved stage. On first render it fades .main-content in. Each step changes
 * CurrentStageIndex and hands off to JourneyNavigationAsync, which saves and navigates while the
 * index is in range and clears the saved state otherwise.
 */
using IxreFen.Models;
using IxreFen.References;
using IxreFen.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Threading.Tasks;

namespace IxreFen.Components
{
    public abstract class Journey : ComponentBase
    {
        [Inject]
        protected UserStateService UserStateService { get; set; }
        /// <summary>
        /// Starts as a fresh instance so markup can read it before the awaited load in
        /// OnInitializedStepAsync replaces it.
        /// </summary>
        protected UserState UserState { get; set; } = new();
        [Inject]
        protected NavigationManager NavigationManager { get; set; }
        [Inject]
        protected IJSRuntime JsRuntime { get; set; }
        /// <summary>
        /// Milliseconds used both for the JavaScript fade and for the matching Task.Delay.
        /// GoToNextStepAsync(duration) overwrites it for later calls.
        /// </summary>
        protected int AnimateDuration = 500;
        protected int PageIndex;

        // Method for navigating to the next step
        protected async Task GoToNextStepAsync(int? duration = null)
        {
            // A given duration persists: after GoToNextStepAsync(0), later calls of this overload
            // skip both the fade and the wait.
            if (duration != null)
            {
                AnimateDuration = duration.Value;
            }
            if(AnimateDuration != 0)
            {
                await JsRuntime.InvokeVoidAsync("blazorExtensions.fadeOut", ".main-content", AnimateDuration);
                await Task.Delay(AnimateDuration);
            }
            
            UserState.CurrentStageIndex++;
            await JourneyNavigationAsync();
        }

        /// <summary>
        /// A call with no arguments binds here rather than to the optional-parameter overload, so
        /// the fade and wait run even when AnimateDuration is zero.
        /// </summary>
        protected async Task GoToNextStepAsync()
        {
            await JsRuntime.InvokeVoidAsync("blazorExtensions.fadeOut", ".main-content", AnimateDuration);
            await Task.Delay(AnimateDuration);
            UserState.CurrentStageIndex++;
            await JourneyNavigationAsync();
        }

        // Method for navigating to the previous step
        protected async Task GoToPreviousStepAsync()
        {
            // Goes back with no fade-out.
            UserState.CurrentStageIndex--;
            await JourneyNavigationAsync();
        }
        private string GetPath()
        {
            Uri uri = new(NavigationManager.Uri);
            return uri.AbsolutePath;
        }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
            if (firstRender)
            {
                await JsRuntime.InvokeVoidAsync("blazorExtensions.fadeIn", ".main-content", AnimateDuration);
            }
        }
        protected virtual async Task OnInitializedStepAsync()
        {
            UserState = await UserStateService.LoadAsync();
            // For "/step/x", Split('/') gives "", "step" and "x", so the first segment is
            // compared. A segment not in the array gives -1 and so always redirects.
            if (Array.IndexOf(NavigationConfig.Journeys, GetPath().Split('/')[1]) != UserState.CurrentStageIndex)
            {
                NavigationManager.NavigateTo("/", false, false);
            }
        }
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            await OnInitializedStepAsync();

        }
        private void NavigateToCurrentStep()
        {
            string url = "/" + NavigationConfig.Journeys[UserState.CurrentStageIndex];
            NavigationManager.NavigateTo(url, false, false);
        }

        [JSInvokable]
        private async Task JourneyNavigationAsync()
        {
            // Past either end, for example advancing from the last step or going back from index 0
            // to -1, the stored state is cleared and no navigation happens.
            if (UserState.CurrentStageIndex >= 0 && UserState.CurrentStageIndex < NavigationConfig.Journeys.Length)
            {
                await UserStateService.SaveAsync(UserState);
                NavigateToCurrentStep();
            }
            else
            {
                await UserStateService.ClearAsync();
            }
        }
        protected async Task ClearStateAsync()
        {
            await UserStateService.ClearAsync();
        } 
    }
}
