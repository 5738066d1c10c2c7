/*
 * Renders the announcement components with bunit against MudBlazor's services and the real
 * CookieStorage. The cookie reads and writes go through ValueJSRuntime into bunit's JSInterop.
 * Each test renders a component, then answers the pending cookie read with SetResult, then asserts
 * on the markup once the dialog has rendered. The cookie-writing test inspects the invocations
 * that JSInterop recorded instead.
 */
using System.Text;
using Bunit;
using Jalnovik.AppComponent;
using Jalnovik.Blazor.WebStorages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using MudBlazor.Services;
using Xunit;

namespace Jalnovik.Tests;

/// <summary>
/// The announcement components as an app joins them: MudBlazor, the real CookieStorage and bunit's JS interop.
/// </summary>
public class AnnouncementTests : BunitContext, IAsyncLifetime
{
    /// <summary>
    /// The planned answer to the document.cookie read, shared by each test and answered once in it.
    /// </summary>
    private readonly JSRuntimeInvocationHandler<string> cookies;

    public AnnouncementTests()
    {
        // Loose mode lets unplanned JS calls, such as MudBlazor's own and the cookie writes,
        // return defaults instead of failing the test.
        this.JSInterop.Mode = JSRuntimeMode.Loose;
        this.Services.AddMudServices();
        // The last IJSRuntime registration is the one components get, so CookieStorage's
        // GetValueAsync and SetValueAsync reach bunit's handlers.
        this.Services.AddSingleton<IJSRuntime>(new ValueJSRuntime(this.JSInterop.JSRuntime));
        this.Services.AddScoped<ICookieStorage, CookieStorage>();

        // Left pending until the test answers, as in a browser, so the dialog provider renders first.
        this.cookies = this.JSInterop.Setup<string>("document.cookie");
    }

    Task IAsyncLifetime.InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// Lets xUnit await the context's asynchronous disposal of components and services.
    /// </summary>
    Task IAsyncLifetime.DisposeAsync() => this.DisposeAsync().AsTask();

    [Fact]
    public void TextOpensTheDialogWithItsTitleContentAndLabels()
    {
        var cut = this.Render<AnnouncementText>(p => p
            .Add(x => x.Title, "News")
            .Add(x => x.Content, "**as is**")
            .Add(x => x.Id, "notice")
            .Add(x => x.CloseButtonLabel, "Shut")
            .Add(x => x.RememberedLabel, "Hide")
            .Add(x => x.IsDisplayRememberedCheckbox, true));
        // A stored False lets the dialog open.
        this.cookies.SetResult("DoNotShowAnnouncement=False");

        // WaitForAssertion retries across renders, since the dialog appears only after the cookie
        // read completes; with raw content the asterisks stay literal.
        cut.WaitForAssertion(() => Assert.Contains("**as is**", cut.Find("#notice").TextContent));
        Assert.Equal("News", cut.Find(".mud-dialog-title").TextContent.Trim());
        Assert.Contains("Shut", cut.Find(".mud-dialog-actions button").TextContent);
        Assert.Contains("Hide", cut.Find(".mud-dialog-actions label").TextContent);
    }

    [Fact]
    public void CookieHoldingTrueInAnyCaseKeepsTheDialogShut()
    {
        var cut = this.Render<AnnouncementText>(p => p.Add(x => x.Title, "News"));
        // The cookie sits second among others and is upper case, so this exercises the parsing and
        // the case-insensitive bool conversion.
        this.cookies.SetResult("other=1; DoNotShowAnnouncement=TRUE");

        // Setting the parameters again reads the answered cookie at once, so nothing is left to come.
        cut.Render();
        Assert.Empty(cut.FindAll(".mud-dialog"));
    }

    [Fact]
    public void EmptyTitleHidesTheHeader()
    {
        var cut = this.Render<AnnouncementText>(p => p.Add(x => x.Content, "Body"));
        // An empty cookie string makes GetItemAsync return false, so the dialog opens.
        this.cookies.SetResult(string.Empty);

        cut.WaitForAssertion(() => Assert.Contains("Body", cut.Markup));
        Assert.Empty(cut.FindAll(".mud-dialog-title"));
    }

    [Fact]
    public void TickingTheCheckboxStoresTheCookieAndUntickingRemovesIt()
    {
        var cut = this.Render<AnnouncementText>(p => p.Add(x => x.IsDisplayRememberedCheckbox, true));
        this.cookies.SetResult(string.Empty);
        // Ticking is expected to store the cookie through SetItemAsync and unticking to remove it
        // through RemoveItemAsync.
        cut.WaitForElement("input[type=checkbox]").Change(true);
        cut.Find("input[type=checkbox]").Change(false);

        // Skip(1) drops the first recorded call, the cookie read, which shares the identifier; the
        // rest are the two writes in order, each carrying the cookie string as its one argument.
        var written = this.JSInterop.Invocations["document.cookie"].Skip(1).Select(i => i.Arguments[0]).ToList();
        // The first 16 characters of the "R" form are the weekday and date, so the check ignores
        // the seconds that pass between the write and this line.
        var expires = DateTime.Now.AddYears(1).ToUniversalTime().ToString("R")[..16];
        Assert.StartsWith($"DoNotShowAnnouncement=True; expires={expires}", (string)written[0]);
        Assert.EndsWith("; path=/; samesite=Strict; secure", (string)written[0]);
        // Removal writes the Unix epoch as its expiry and carries no samesite or secure attribute.
        Assert.Equal("DoNotShowAnnouncement=; expires=Thu, 01 Jan 1970 00:00:00 GMT; path=/", written[1]);
    }

    [Fact]
    public void MarkdownShowsItsContentAsHtml()
    {
        var cut = this.Render<AnnouncementMarkdown>(p => p.Add(x => x.Content, "**bold**"));
        this.cookies.SetResult(string.Empty);

        cut.WaitForAssertion(() => Assert.Contains("<strong>bold</strong>", cut.Markup));
    }

    [Fact]
    public void ApiShowsThePayload()
    {
        // The camelCase keys map onto Announcement and its AnnouncementExperience.
        const string Payload = """
            {"title":"From API","contentMarkdown":"*new*","image":"http://localhost/news.png",
             "announcementExperience":{"closeButtonLabel":"Got it","rememberedCheckbox":true,"rememberedCheckboxLabel":"Never"}}
            """;
        // Every request, whatever its URI, gets this payload.
        this.Services.AddSingleton(new HttpClient(new PayloadHandler(Payload)));
        var cut = this.Render<AnnouncementApi>(p => p.Add(x => x.RequestUri, new Uri("http://localhost/data/news.json")));
        this.cookies.SetResult(string.Empty);

        cut.WaitForAssertion(() => Assert.Contains("<em>new</em>", cut.Markup));
        Assert.Equal("From API", cut.Find(".mud-dialog-title").TextContent.Trim());
        Assert.Equal("http://localhost/news.png", cut.Find("img").GetAttribute("src"));
        Assert.Contains("Got it", cut.Find(".mud-dialog-actions button").TextContent);
        Assert.Contains("Never", cut.Find(".mud-dialog-actions label").TextContent);
    }

    [Fact]
    public void CultureSetsTheLayoutDirection()
    {
        // The test expects "fa" to switch the layout to right to left.
        var cut = this.Render<AnnouncementText>(p => p.Add(x => x.DefaultCulture, new("fa")));
        Assert.Contains("mud-application-layout-rtl", cut.Markup);

        // The test expects a name that is not a culture to leave DefaultCulture at en-US.
        cut.Instance.SetDefaultCulture("not a culture!");
        Assert.Equal("en-US", cut.Instance.DefaultCulture.Name);
    }

    /// <summary>
    /// Answers every request with the JSON payload.
    /// </summary>
    private sealed class PayloadHandler(string json) : HttpMessageHandler
    {
        /// <summary>
        /// A new response defaults to status 200, so the component reads the JSON as a success.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(new HttpResponseMessage { Content = new StringContent(json, Encoding.UTF8, "application/json") });
    }
}
