/*
 * Holds one named permission as a shared static instance.
 */
namespace DataLocalization;

public static class DataLocalizationPermissions
{
    public static readonly Permission ViewDynamicTranslations = new("ViewDynamicTranslations");
}
