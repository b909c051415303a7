/*
 * Starts the Blazor WebAssembly app by mounting App on the #app element, registering HTTP,
 * MudBlazor, local storage and per-scope UserStateService services, binding ProvinceOptions from
 * the configuration section, and then running the host.
 */
using Blazored.LocalStorage;
using IxreFen;
using IxreFen.Options;
using IxreFen.Services;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");

builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddMudServices();
builder.Services.AddBlazoredLocalStorage();
builder.Services.AddScoped<UserStateService>();
builder.Services.Configure<ProvinceOptions>(builder.Configuration.GetSection("ProvinceOptions"));

await builder.Build().RunAsync();
