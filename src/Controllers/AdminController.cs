/*
 * Serves the pages that edit and summarize translations kept in one JSON file. Every action
 * reloads that file, so the file on disk is the only state the actions share. The editor's post
 * rewrites one culture's entries, then redirects to the statistics, which count filled
 * translations per culture and category.
 */
using System.Globalization;
using DataLocalization.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace DataLocalization.Controllers;

[Area("OrchardCore.DataLocalization")]
public class AdminController(IConfiguration configuration, IWebHostEnvironment environment) : Controller
{
    /// <summary>
    /// Path.Combine returns the configured path unchanged when it is absolute, so a full path such
    /// as a temp file replaces the default.
    /// </summary>
    private string FilePath => Path.Combine(environment.ContentRootPath, configuration["TranslationsPath"] ?? "src/App_Data/translations.json");

    public IActionResult Index(string culture)
    {
        var file = TranslationsFile.Load(FilePath);
        // A missing or unlisted culture falls back to the first listed one, or to null when none
        // are listed.
        ViewBag.Culture = file.Cultures.Contains(culture) ? culture : file.Cultures.FirstOrDefault();
        return View(file);
    }

    [HttpPost]
    [ValidateAntiForgeryToken]
    public IActionResult Index(string culture, IFormCollection form)
    {
        var file = TranslationsFile.Load(FilePath);
        // This replaces the culture's whole map. Only fields keyed "category|text" with non-blank
        // values are kept, so blanked entries are deleted.
        file.Translations[culture] = form
            .Where(field => field.Key.Contains('|') && !string.IsNullOrWhiteSpace(field.Value))
            .ToDictionary(field => field.Key, field => field.Value.ToString());
        file.Save(FilePath);
        return RedirectToAction(nameof(Statistics));
    }

    public IActionResult Statistics()
    {
        var file = TranslationsFile.Load(FilePath);
        var byCulture = file.Cultures.Select(culture =>
        {
            var categories = file.Strings.Select(strings => new CategoryProgress(
                strings.Key,
                strings.Value.Count(text => !string.IsNullOrWhiteSpace(file.Get(culture, strings.Key, text))),
                strings.Value.Count)).ToList();
            return new CultureProgress(culture, new CultureInfo(culture).DisplayName, categories.Sum(c => c.Translated), categories.Sum(c => c.Total), categories);
        }).ToList();
        return View(new TranslationStatisticsViewModel(new Progress(byCulture.Sum(c => c.Translated), byCulture.Sum(c => c.Total)), byCulture));
    }
}
