// Stands in for the host's breadcrumb item: a link to its action; the permission is not checked.
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace DataLocalization;

[HtmlTargetElement("breadcrumb-item")]
public class BreadcrumbItemTagHelper(LinkGenerator linkGenerator) : TagHelper
{
    public string Action { get; set; }

    public string Controller { get; set; }

    public string Area { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "a";
        output.Attributes.SetAttribute("href", linkGenerator.GetPathByAction(Action, Controller, new { area = Area }));
    }
}
