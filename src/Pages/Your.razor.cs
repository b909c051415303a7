/*
 * Page at /your that collects a province and a gender through a MudBlazor form as one step of a
 * Journey. On initialization it builds a sorted list of province names from injected options and a
 * list of Gender descriptions. The two search callbacks filter those lists. Submitting validates
 * the form, and only a valid form refreshes the user's steps and advances.
 */
using IxreFen.Components;
using IxreFen.Extensions;
using IxreFen.Layout;
using IxreFen.Options;
using IxreFen.References;
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Options;

namespace IxreFen.Pages;

[Route("/your")]
[Layout(typeof(BlueLayout))]
public partial class Your : Journey
{
    private MudForm form;
    private IReadOnlyList<string> provinces;
    private IReadOnlyList<string> genders;

    [Inject] private IOptions<ProvinceOptions> ProvinceOptions { get; set; }

    protected override Task OnInitializedAsync()
    {
        provinces = ProvinceOptions.Value.Provinces
            .Select(x => x.name_th)
            .OrderBy(x => x)
            .ToList();

        genders = EnumExtensions.GetAllDescriptions<Gender>();

        return base.OnInitializedAsync();
    }

    protected override Task OnParametersSetAsync()
    {
        return base.OnParametersSetAsync();
    }

    private async Task<IEnumerable<string>> SearchGender(string value)
    {
        await Task.Delay(5);

        // A null or empty query returns the whole list, so every option is offered.
        if (string.IsNullOrEmpty(value))
        {
            return genders;
        }

        // Matches a substring anywhere in the text, ignoring case under the invariant culture.
        return genders.Where(
            x => x.Contains(value, StringComparison.InvariantCultureIgnoreCase));
    }

    private async Task<IEnumerable<string>> SearchProvince(string value, CancellationToken token)
    {
        await Task.Delay(5);

        if (string.IsNullOrEmpty(value))
        {
            return provinces;
        }

        return provinces.Where(
            x => x.Contains(value, StringComparison.InvariantCultureIgnoreCase));
    }

    private async Task SubmitFormAsync()
    {
        // IsValid reflects the validation awaited here.
        await form.Validate();

        if (form.IsValid)
        {
            // Steps are reassigned before GoToNextStepAsync runs.
            UserState.Steps = UserState.GetSteps();
            await GoToNextStepAsync();
        }
    }
}
