/*
 * Carries translation counts for the statistics page. Percentage rounds down and is 0 when Total
 * is 0: 2 of 8 gives 25, and 1 of 3 gives 33.
 */
namespace DataLocalization.ViewModels;

public record TranslationStatisticsViewModel(Progress Overall, List<CultureProgress> ByCulture);

public record Progress(int Translated, int Total)
{
    public int Percentage => Total == 0 ? 0 : Translated * 100 / Total;
}

public record CultureProgress(string Culture, string DisplayName, int Translated, int Total, List<CategoryProgress> Categories)
    : Progress(Translated, Total);

public record CategoryProgress(string Category, int Translated, int Total) : Progress(Translated, Total);
