using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace MauiApp1
{
    /// <summary>
    /// The page document, the part that wwwroot/index.html plays in a BlazorWebView: MudBlazor's
    /// css and js, and Main rendered interactive on the server. There is no prerender, which would
    /// run Index's OnInitializedAsync, and its dialogs, twice.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<!DOCTYPE html>\n<html lang=\"en\">\n<head>\n"
                + "<meta charset=\"utf-8\" />\n<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />\n"
                + "<title>MauiApp1</title>\n<base href=\"/\" />\n"
                + "<link href=\"_content/MudBlazor/MudBlazor.min.css\" rel=\"stylesheet\" />\n</head>\n<body>\n");
            builder.OpenComponent<Main>(1);
            builder.AddComponentRenderMode(new InteractiveServerRenderMode(prerender: false));
            builder.CloseComponent();
            builder.AddMarkupContent(2, "\n<script src=\"_framework/blazor.web.js\"></script>\n"
                + "<script src=\"_content/MudBlazor/MudBlazor.min.js\"></script>\n</body>\n</html>\n");
        }
    }
}
