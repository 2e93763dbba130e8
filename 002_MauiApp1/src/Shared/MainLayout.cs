/*
 * Builds the app's Blazor layout in code: a dark-mode MudBlazor theme provider with a custom
 * theme, then dialog, snackbar and popover providers, then a MudLayout that nests MudMainContent
 * and MudContainer around the page Body. The theme is created once in the constructor and passed
 * as the Theme attribute on each render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace MauiApp1.Shared
{
    public class MainLayout : LayoutComponentBase
    {
        bool _drawerOpen = false;
        MudTheme? MyCustomTheme;

        public MainLayout()
        {
            // Only the drawer widths and the H4 font weight are customised; the empty PaletteDark
            // keeps MudBlazor's default dark colours, which take effect because IsDarkMode is set
            // to true in BuildRenderTree.
            MyCustomTheme = new MudTheme()
            {
                PaletteDark = new PaletteDark()
                {
                },
                LayoutProperties = new LayoutProperties()
                {
                    DrawerWidthLeft = "260px",
                    DrawerWidthRight = "300px"
                },
                Typography = new Typography()
                {
                    H4 = new H4()
                    {
                        FontWeight = 600
                    }
                }
            };

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudThemeProvider>(0);
            builder.AddAttribute(1, "IsDarkMode", true);
            builder.AddAttribute(2, "Theme", MyCustomTheme);
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");

            builder.OpenComponent<MudDialogProvider>(4);
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\r\n");

            builder.OpenComponent<MudSnackbarProvider>(6);
            builder.CloseComponent();
            builder.OpenComponent<MudPopoverProvider>(17);
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\r\n\r\n");

            builder.OpenComponent<MudLayout>(8);
            // Each ChildContent is a RenderFragment lambda that gets its own builder, so the tree
            // nests from layout to main content to container.
            builder.AddAttribute(9, "ChildContent", new RenderFragment(layout =>
            {
                layout.OpenComponent<MudMainContent>(10);
                layout.AddAttribute(11, "Class", "pt-0 mb-3 mt-0");
                layout.AddAttribute(12, "ChildContent", new RenderFragment(mainContent =>
                {
                    mainContent.OpenComponent<MudContainer>(13);
                    mainContent.AddAttribute(14, "class", "mt-1 pa-1");
                    mainContent.AddAttribute(15, "ChildContent", new RenderFragment(container =>
                    {
                        // Body is the routed page content that LayoutComponentBase supplies, and
                        // it is rendered innermost, inside the container.
                        container.AddContent(16, Body);
                    }));
                    mainContent.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        void DrawerToggle()
        {
            _drawerOpen = !_drawerOpen;
        }
    }
}
