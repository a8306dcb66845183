/*
 * Root-route page that redirects to /LandingPage as soon as it initializes. Until the redirect
 * takes effect, it renders a description meta tag from PageDescription into the document head and
 * a static heading.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Jaldafen.Client.Pages
{
    [Route("/")]
    public class Index : JaldafenComponentBase
    {
        public Index() : base("Index") {}

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Passing false as forceLoad keeps this a client-side route change instead of a full
            // browser reload.
            this._NavigationManager.NavigateTo("/LandingPage", false);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<HeadContent>(0);
            // HeadContent renders its ChildContent fragment into the document head instead of the
            // page body.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(headBuilder =>
            {
                headBuilder.OpenElement(2, "meta");
                headBuilder.AddAttribute(3, "name", "description");
                headBuilder.AddAttribute(4, "content", PageDescription);
                headBuilder.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\r\n\r\n");
            builder.AddMarkupContent(6, "<html lang=\"de\"><body><h1>Jaldafen</h1></body></html>");
        }
    }
}
