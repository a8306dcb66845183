/*
 * Renders the /Stammdaten page by hand-building its Blazor render tree. It adds a meta description
 * to the document head, then a DevExpress form layout. That layout shows either a single spinner
 * item or a heading followed by a grid of link cards to the master-data pages. Initialization
 * raises and then clears the spinner flag and asks for a re-render. Button clicks toggle the
 * injected view option service. Visible texts go through Translator under PageName, each with a
 * German default.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Services;
using Jaldafen.Shared;

namespace Jaldafen.Client.Pages
{
    [Route("/Stammdaten")]

    public class Stammdaten : JaldafenComponentBase
    {
        /// <summary>
        /// Filled in by dependency injection; OnButtonClick dereferences it with the null-forgiving
        /// operator, so it must be set before any click arrives.
        /// </summary>
        [Inject]
        private ViewOptionService? _ViewOption { get; set; }

        public Stammdaten() : base("Stammdaten")
        {

        }

        /// <summary>
        /// The flag is raised and cleared within one call with nothing awaited in between, so by
        /// the time the re-render is requested ShowSpinner is false and the card grid is what gets
        /// drawn.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            try
            {
                ShowSpinner = true;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                ShowSpinner = false;
                // InvokeAsync runs StateHasChanged on the component's dispatcher, which this async
                // void method cannot otherwise guarantee it is on.
                await InvokeAsync(StateHasChanged);
            }
        }

        protected void OnButtonClick(MouseEventArgs args)
        {
            _ViewOption!.Toggle();
        }

        /// <summary>
        /// Sequence numbers are fixed literals so the renderer's diff can match frames between
        /// renders; this method uses 0 to 9 and the layout content continues from 10.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\"></head>\r\n\r\n");
            // HeadContent moves its child, the description meta tag filled from PageDescription,
            // into the document head.
            builder.OpenComponent<HeadContent>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(head =>
            {
                head.OpenElement(3, "meta");
                head.AddAttribute(4, "name", "description");
                head.AddAttribute(5, "content", PageDescription);
                head.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(6, "\r\n\r\n");
            builder.OpenComponent<DxFormLayout>(7);
            builder.AddComponentParameter(8, "ItemSizeMode", SizeMode.Medium);
            builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildLayoutItems);
            builder.CloseComponent();
        }

        /// <summary>
        /// The spinner branch (10 to 14) and the content branch (15 onward) use disjoint sequence
        /// numbers, so switching between them replaces frames instead of patching one into the
        /// other.
        /// </summary>
        private void BuildLayoutItems(RenderTreeBuilder layout)
        {
            if (ShowSpinner)
            {
                layout.OpenComponent<DxFormLayoutItem>(10);
                layout.AddComponentParameter(11, "CaptionPosition", CaptionPosition.Vertical);
                layout.AddComponentParameter(12, "ColSpanMd", 12);
                // The template's context argument is not used; only the fixed spinner markup is
                // emitted.
                layout.AddAttribute(13, "Template", (RenderFragment<object>)(context => spinner =>
                {
                    spinner.AddMarkupContent(14, "<div class=\"spinner\"></div>");
                }));
                layout.CloseComponent();
                return;
            }

            layout.OpenComponent<DxFormLayoutItem>(15);
            layout.AddComponentParameter(16, "CaptionPosition", CaptionPosition.Vertical);
            layout.AddComponentParameter(17, "ColSpanMd", 12);
            layout.AddAttribute(18, "ChildContent", (RenderFragment<object>)(context => title =>
            {
                title.OpenElement(19, "h1");
                title.AddContent(20, Translator.Translate(PageName, "TITEL_TEXT", "Stammdaten"));
                title.CloseElement();
            }));
            layout.CloseComponent();

            // Each card gets its own outer sequence number, 21 to 29; the order of these calls is
            // the order the cards appear.
            AddCard(layout, 21, "settings.svg", "Generelle Einstellungen verwalten", "/Einstellungen", "ME_SETTINGS", "Einstellungen");
            AddCard(layout, 22, "mail.svg", "E-Mail Einstellungen verwalten", "/EmailSettings", "ME_EMSETTS", "E-Mails");
            AddCard(layout, 23, "artikelgruppe.svg", "Artikel-Gruppen-Stammdaten verwalten", "/ArtikelGruppen", "ME_ARTGRP", "Gruppen");
            AddCard(layout, 24, "artikelsubgruppe.svg", "Artikel-Subgruppen-Stammdaten verwalten", "/ArtikelSubGruppen", "ME_ASUBGRP", "Subgruppen");
            AddCard(layout, 25, "artikel.svg", "Artikel-Stammdaten verwalten", "/ArtikelStamm", "ME_ARTSTAMM", "Artikel");
            AddCard(layout, 26, "person.svg", "Benutzer-/Kunden-Stammdaten verwalten", "/BenutzerStamm", "ME_USERSTAMM", "Benutzer");
            AddCard(layout, 27, "cart.svg", "Bestellungen verwalten", "/Bestellungen", "ME_ORDERS", "Bestellungen");
            AddCard(layout, 28, "reporting.svg", "Diverse Auswertungen", "/ReportViewer", "ME_REPORTING", "Reporting");
            AddCard(layout, 29, "anmeldung.svg", "Neue Kunden-Anmeldungen", "/AnmeldungTakeOver", "ME_ANMELD", "Anmeldungen");
        }

        /// <summary>
        /// Wraps the card in a region opened at the given sequence, so the inner numbers 0 to 14
        /// restart per region and nine cards share them without clashing. For example, sequence 21
        /// opens one region and sequence 22 opens another with the same inner numbering.
        /// </summary>
        private void AddCard(RenderTreeBuilder layout, int sequence, string image, string altText, string href, string textKey, string defaultText)
        {
            layout.OpenRegion(sequence);
            layout.OpenComponent<DxFormLayoutItem>(0);
            layout.AddComponentParameter(1, "CaptionPosition", CaptionPosition.Vertical);
            // A card spans 4 of 12 columns on medium screens (three per row) and 3 on large
            // screens (four per row).
            layout.AddComponentParameter(2, "ColSpanMd", 4);
            layout.AddComponentParameter(3, "ColSpanLg", 3);
            layout.AddAttribute(4, "ChildContent", (RenderFragment<object>)(context => card =>
            {
                card.OpenElement(5, "div");
                card.AddAttribute(6, "class", "card");
                card.AddAttribute(7, "style", "min-width:fit-content; background-color: #e8e0cb;");
                // The image file name is appended to /images/; for example, "settings.svg" becomes
                // src "/images/settings.svg".
                card.AddMarkupContent(8, "<div class=\"text-center\"><img src=\"/images/" + image + "\" class=\"card-img filter-pigreenstamm\" alt=\"" + altText + "\"></div>\r\n                ");
                card.OpenElement(9, "div");
                card.AddAttribute(10, "class", "card-body text-center");
                card.OpenElement(11, "a");
                card.AddAttribute(12, "href", href);
                card.AddAttribute(13, "class", "btn btn btn-outline-dark orientbutton");
                // The link caption is looked up under textKey, with defaultText passed along as
                // the German fallback.
                card.AddContent(14, Translator.Translate(PageName, textKey, defaultText));
                card.CloseElement();
                card.CloseElement();
                card.CloseElement();
            }));
            layout.CloseComponent();
            layout.CloseRegion();
        }
    }
}
