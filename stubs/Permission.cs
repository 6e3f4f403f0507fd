// Stands in for the host's permission type.
namespace DataLocalization;

public record Permission(string Name);
