using AnnouncementExample.Components;
using Jalnovik.Blazor.WebStorages;
using MudBlazor.Services;

var builder = WebApplication.CreateBuilder(args);

// Serves MudBlazor's files and blazor.web.js outside Development too, as a plain `dotnet run` starts in Production.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddMudServices();
builder.Services.AddScoped<ICookieStorage, CookieStorage>();
builder.Services.AddScoped(_ => new HttpClient());

var app = builder.Build();
app.MapStaticAssets();
app.UseAntiforgery();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
