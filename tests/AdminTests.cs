/*
 * Runs the app against a temp translations file rewritten for each test. It checks the statistics
 * figures in a headless browser, and the editor's antiforgery check, filtering and saving over
 * HTTP.
 */
using System.Diagnostics;
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace DataLocalization.Tests;

public class AdminTests : IDisposable
{
    private const string Area = "/OrchardCore.DataLocalization";
    private readonly string path = Path.GetTempFileName();
    private readonly WebApplicationFactory<Program> factory;

    public AdminTests()
    {
        // Each culture has 4 texts. fr-FR fills Home and News while About is blank, giving fr-FR 2
        // / 4, Menu 1 / 3 and 2 / 8 overall.
        File.WriteAllText(path, """
            {"Cultures": ["fr-FR", "de-DE"], "Strings": {"Menu": ["Home", "About", "Blog"], "Tags": ["News"]},
             "Translations": {"fr-FR": {"Menu|Home": "Accueil", "Menu|About": " ", "Tags|News": "Info"}}}
            """);
        factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseSetting("TranslationsPath", path));
        // Chromium runs as a separate process and cannot reach the in-memory test server, so the
        // app listens on a real loopback socket, with port 0 letting the OS choose.
        factory.UseKestrel(options => options.Listen(IPAddress.Loopback, 0));
        factory.StartServer();
    }

    [Fact]
    public void StatisticsPageShowsComputedFigures()
    {
        // --dump-dom prints the DOM after the page's scripts have run, so figures that scripts
        // render are included.
        var chromium = Process.Start(new ProcessStartInfo("chromium",
            $"--headless --no-sandbox --disable-gpu --disable-background-networking --user-data-dir={Directory.CreateTempSubdirectory()} --dump-dom {factory.ClientOptions.BaseAddress}{Area[1..]}/Admin/Statistics")
        { RedirectStandardOutput = true });
        var dom = chromium.StandardOutput.ReadToEnd();
        chromium.WaitForExit();

        Assert.Contains("<strong>2</strong> / 8", dom);
        Assert.Matches(@"French \(France\)[\s\S]*2 / 4", dom);
        Assert.Matches(@"Menu[\s\S]*1 / 3", dom);
        Assert.Contains($"href=\"{Area}?culture=de-DE\"", dom);
        Assert.Contains($"href=\"{Area}\">Dynamic Translations", dom);
    }

    [Fact]
    public async Task EditorSavesFilledTranslationsOnly()
    {
        var client = factory.CreateClient();
        // xx-XX is not a listed culture, so the editor falls back to fr-FR and shows its values.
        var page = await client.GetStringAsync($"{Area}?culture=xx-XX");
        Assert.Contains("value=\"Accueil\"", page);
        var form = new Dictionary<string, string> { ["culture"] = "de-DE", ["Menu|Home"] = "Startseite", ["Menu|Blog"] = "Blog", ["Tags|News"] = " " };
        Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsync(Area, new FormUrlEncodedContent(form))).StatusCode);

        // The client keeps the antiforgery cookie from the GET, so reposting with the page's
        // hidden token passes validation.
        form["__RequestVerificationToken"] = page.Split("Token\" type=\"hidden\" value=\"")[1].Split('"')[0];
        var response = await client.PostAsync(Area, new FormUrlEncodedContent(form));

        // The redirect is followed to the statistics. de-DE gains Home and Blog, while blank News
        // and the fields without "|" are dropped: 4 of 8 overall and 2 stored entries.
        Assert.Contains("\"overall\":{\"translated\":4,\"total\":8", WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync()));
        Assert.Equal(2, TranslationsFile.Load(path).Translations["de-DE"].Count);
    }

    public void Dispose() => factory.Dispose();
}
