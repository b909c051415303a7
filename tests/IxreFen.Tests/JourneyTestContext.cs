/*
 * Base class for the page tests: it builds the app's service container, opens a page with a chosen
 * saved UserState, reads back the state the page last stored, and waits for navigation. Open must
 * run its steps in a fixed order: answer getItem late, navigate, render, then release the stored
 * value.
 */
using System.Text.Json;
using Blazored.LocalStorage;
using Bunit;
using IxreFen.Models;
using IxreFen.Options;
using IxreFen.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using Xunit;

namespace IxreFen.Tests;

// Registers the app's services as Program.cs does; bUnit's JS interop stands in for the browser's localStorage.
public abstract class JourneyTestContext : BunitContext, IAsyncLifetime
{
    protected JourneyTestContext()
    {
        // In loose mode, JS calls with no setup return defaults instead of throwing, but they are
        // still recorded in Invocations, which the tests inspect.
        JSInterop.Mode = JSRuntimeMode.Loose;
        var configuration = new ConfigurationBuilder().AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json")).Build();
        Services.AddSingleton<IConfiguration>(configuration);
        // Tests that need a fake card service register another HttpClient later, and that later
        // registration is the one resolved.
        Services.AddScoped(_ => new HttpClient { BaseAddress = new Uri("http://localhost/") });
        Services.AddMudServices();
        Services.AddBlazoredLocalStorage();
        Services.AddScoped<UserStateService>();
        Services.Configure<ProvinceOptions>(configuration.GetSection("ProvinceOptions"));
    }

    Task IAsyncLifetime.InitializeAsync() => Task.CompletedTask;

    // MudBlazor's services dispose only asynchronously.
    Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();

    protected NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

    protected IRenderedComponent<TPage> Open<TPage>(string route, UserState saved, Action<ComponentParameterCollectionBuilder<TPage>> parameters = null) where TPage : IComponent
    {
        // As in the browser, the page renders once before its saved state has loaded.
        var storage = JSInterop.Setup<string>("localStorage.getItem", "userState");
        Navigation.NavigateTo(route);
        var page = Render(parameters);
        // A null saved state makes getItem return null, which is the no-saved-state case.
        storage.SetResult(saved == null ? null : JsonSerializer.Serialize(saved));
        // The second render is the one that follows loading the saved state, so the page is ready
        // once it happens.
        page.WaitForState(() => page.RenderCount > 1);
        return page;
    }

    protected UserState Saved()
    {
        // The second argument of setItem is the stored JSON. The last call holds the newest state,
        // and this throws if nothing was saved.
        return JsonSerializer.Deserialize<UserState>((string)JSInterop.Invocations["localStorage.setItem"].Last().Arguments[1]);
    }

    protected void WaitForRoute(string route)
    {
        // SpinUntil gives up silently after five seconds, so the assert that follows is what
        // reports a route that was never reached.
        SpinWait.SpinUntil(() => Navigation.Uri == "http://localhost" + route, TimeSpan.FromSeconds(5));
        Assert.Equal("http://localhost" + route, Navigation.Uri);
    }
}
