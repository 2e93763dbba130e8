/*
 * Renders a Router over this assembly. Its Found fragment shows the matched page through a
 * RouteView whose default layout is MainLayout. No NotFound content is passed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using MauiApp1.Shared;

namespace MauiApp1
{
    /// <summary>
    /// Root component: routes to the pages of this assembly, each in MainLayout.
    /// </summary>
    public class Main : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(Main).Assembly);
            // The fragment is curried: given the RouteData it returns a RenderFragment, whose own
            // builder takes sequence numbers 3 to 5.
            builder.AddAttribute(2, "Found", (RenderFragment<Microsoft.AspNetCore.Components.RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(3);
                found.AddAttribute(4, "RouteData", routeData);
                found.AddAttribute(5, "DefaultLayout", typeof(MainLayout));
                found.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
