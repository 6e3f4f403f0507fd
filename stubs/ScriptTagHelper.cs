// Stands in for the host's resource tag helper: writes the script's src.
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace DataLocalization;

[HtmlTargetElement("script", Attributes = "asp-name")]
[HtmlTargetElement("script", Attributes = "asp-src")]
public class ScriptTagHelper : TagHelper
{
    [HtmlAttributeName("asp-name")]
    public string Name { get; set; }

    [HtmlAttributeName("debug-src")]
    public string DebugSrc { get; set; }

    /// <summary>
    /// Names are not looked up in a resource manager here. "vuejs" maps to one fixed file, and any
    /// other script gets its debug-src with "~" cut, ignoring the path base the host resolves it
    /// against.
    /// </summary>
    public override void Process(TagHelperContext context, TagHelperOutput output) =>
        output.Attributes.SetAttribute("src", Name == "vuejs" ? "/node_modules/vue/dist/vue.global.prod.js" : DebugSrc.TrimStart('~'));
}
