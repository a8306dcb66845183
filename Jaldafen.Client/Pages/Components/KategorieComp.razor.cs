/*
 * Renders one clickable card for an article group, showing its picture, title and description plus
 * a list box of the group's subcategories with their pictures. OnParametersSet derives the text,
 * turns the group and subcategory pictures into base64 data URIs, and loads the subcategories from
 * _AppDataManager. A click on the card or the picture stores the group as the selected one in
 * _AppDataManager. It then raises OnKategorieSet with the group id and the id of the first
 * subcategory picked in the list box, or an empty id when none is picked.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using Jaldafen.Client.Helper;
using Jaldafen.Shared.BOS;
using OfosProto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldafen.Client.Pages.Components
{
    public class KategorieComp : JaldafenComponentBase
    {
        [Parameter] public OFArtikelgruppe Artikelgruppe { get; set; } = new OFArtikelgruppe();
        [Parameter] public EventCallback<OFKAtSubKat> OnKategorieSet { get; set; }

        /// <summary>
        /// CSS classes applied to the outer card element that carries the click handler.
        /// </summary>
        public string CardBehavior { get; set; } = "col-md-4 containerx cardsizeangemeldet";
        /// <summary>
        /// OnParametersSet replaces this with a data URI built from the group's picture; until then
        /// it holds its initial text.
        /// </summary>
        public string KategorieBild { get; set; } = "col-md-4 containerx cardsizeangemeldet";
        public string KategorieTitel { get; set; } = string.Empty;
        public string KategorieBeschrieb { get; set; } = string.Empty;

        List<OfosProto.OFArtikelgruppe> _Artikelgruppen = new List<OFArtikelgruppe> { };
        /// <summary>
        /// Reloaded from _AppDataManager on every parameter set and bound to the list box as its
        /// data.
        /// </summary>
        public List<OFArtikelSubgruppe> ArtikelSubGruppen { get; set; } = new List<OFArtikelSubgruppe>();
        public KategorieComp() : base("KategorieComp")
        {

        }

        /// <summary>
        /// Nothing to prepare here; all state is derived in OnParametersSet.
        /// </summary>
        protected override void OnJaldafenInitialized()
        {

        }

        /// <summary>
        /// Runs on every parameter update, so the title, description, picture and subcategories
        /// follow the current Artikelgruppe; with a null group every value keeps its previous
        /// content.
        /// </summary>
        protected override void OnParametersSet()
        {
            if (Artikelgruppe == null) return;
            KategorieTitel = Artikelgruppe.Bezeichnung;
            KategorieBeschrieb = Artikelgruppe.Beschrieb;
            KategorieBild = string.Empty;

            // ToByteArray returns the picture's bytes, and the data URI is the prefix followed by
            // their base64 text; for example, 3 bytes become 4 base64 characters. The MIME type is
            // always given as image/gif.
            var bild_bytes = Artikelgruppe.Bild.ToByteArray();
            if (bild_bytes != null)
            {
                string base64 = Convert.ToBase64String(bild_bytes);
                KategorieBild = string.Format("data:image/gif;base64,{0}", base64);
            }

            this.ArtikelSubGruppen = _AppDataManager.GetArtikelSubkategorien(Artikelgruppe.Id);
            // Each subcategory gets its own data URI in KategorieBild. One without a Bild keeps
            // whatever KategorieBild it already had, which its list item then uses as the img src.
            foreach (var subKategorie in this.ArtikelSubGruppen)
            {
                if (subKategorie.Bild != null)
                {
                    string base64 = Convert.ToBase64String(subKategorie.Bild.ToByteArray());
                    subKategorie.KategorieBild = string.Format("data:image/gif;base64,{0}", base64);
                }
            }
        }

        /// <summary>
        /// Bound two-way to the list box selection; it stays null until the list box reports a
        /// change.
        /// </summary>
        IEnumerable<OFArtikelSubgruppe> SelectedSubKategorie { get; set; }

        /// <summary>
        /// Sets the selected group on _AppDataManager before raising OnKategorieSet, so the handler
        /// can read it. Example: with nothing picked, ArtikelSubKategorieId is empty; with several
        /// picked, the first item in the selection's enumeration is used.
        /// </summary>
        async protected void OnSelectClicked(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
        {
            _AppDataManager.SelectedArtikelGruppe = Artikelgruppe;
            string actualSubKategorieId = String.Empty;
            if (SelectedSubKategorie != null)
            {
                var kat = SelectedSubKategorie.FirstOrDefault();
                if (kat != null)
                {
                    actualSubKategorieId = kat.Id;
                }
            }
            OFKAtSubKat kAtSubKat = new OFKAtSubKat()
            {
                ArtikelKategorieId = Artikelgruppe.Id,
                ArtikelSubKategorieId = actualSubKategorieId,
            };

            await this.OnKategorieSet.InvokeAsync(kAtSubKat);
            await InvokeAsync(StateHasChanged);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">");
            builder.AddMarkupContent(1, "<style>"
                + " .of-kategorielist-item { font-size: 20px; font-weight: bold; opacity: 0.65; }"
                + " .listbox-item-template { display: flex; align-items: center; }"
                + " .listbox-item-template > img { border-radius: 50%; width: 3.5rem; height: 3.5rem; }"
                + " img + .listbox-item-template-text { margin-left: 1rem; }"
                + " .listbox-item-template-text { display: flex; flex-flow: column; }"
                + " </style>");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "d-flex flex-fill w-100");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "row");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", CardBehavior);
            // The card and the picture pass OnSelectClicked as a plain Action, so the renderer
            // does not await the handler's asynchronous work.
            builder.AddAttribute(8, "onclick", (Action<Microsoft.AspNetCore.Components.Web.MouseEventArgs>)OnSelectClicked);

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "cardwithhover");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "c7_Cardbigger");
            builder.AddMarkupContent(13, "<div style=\"height:15px\"></div>");

            builder.OpenElement(14, "img");
            builder.AddAttribute(15, "class", "card-img-top");
            builder.AddAttribute(16, "style", "height: auto; width: -webkit-fill-available; overflow: hidden; max-width: 300px; max-height: 300px;");
            builder.AddAttribute(17, "src", KategorieBild);
            builder.AddAttribute(18, "onclick", (Action<Microsoft.AspNetCore.Components.Web.MouseEventArgs>)OnSelectClicked);
            builder.AddAttribute(19, "alt", "Artikel-Bild");
            // The card around the picture has the same handler; one click selects once.
            Microsoft.AspNetCore.Components.Web.WebRenderTreeBuilderExtensions.AddEventStopPropagationAttribute(builder, 20, "onclick", true);
            builder.CloseElement();

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "card-body");

            builder.OpenElement(23, "h5");
            builder.AddAttribute(24, "class", "card-title");
            builder.AddAttribute(25, "style", "font-weight: bold;");
            builder.AddContent(26, KategorieTitel);
            builder.CloseElement();

            builder.OpenElement(28, "h6");
            builder.OpenElement(29, "p");
            builder.AddAttribute(30, "class", "card-text");
            builder.AddAttribute(31, "style", "height: auto; padding-bottom: 20px;");
            builder.AddContent(32, KategorieBeschrieb);
            builder.CloseElement();
            builder.CloseElement();

            // The list box sits inside the clickable card and gets no stop-propagation here, so
            // its clicks can bubble up to the card's handler, which reads SelectedSubKategorie as
            // it stands at that moment.
            builder.OpenComponent<DxListBox<OFArtikelSubgruppe, OFArtikelSubgruppe>>(34);
            builder.AddAttribute(35, "Data", this.ArtikelSubGruppen);
            builder.AddAttribute(36, "TextFieldName", "Bezeichnung");
            builder.AddAttribute(37, "Height", "350px");
            builder.AddAttribute(38, "style", "opacity: 1 !important; --dxbl-list-box-border-color: transparent; --dxbl-list-box-bg: transparent;");
            builder.AddAttribute(39, "CssClass", "of-kategorielist-item");
            // Values, ValuesChanged and ValuesExpression together form the two-way binding to
            // SelectedSubKategorie.
            builder.AddAttribute(40, "Values", SelectedSubKategorie);
            builder.AddAttribute(41, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<OFArtikelSubgruppe>>(this, values => SelectedSubKategorie = values));
            builder.AddAttribute(42, "ValuesExpression", (System.Linq.Expressions.Expression<Func<IEnumerable<OFArtikelSubgruppe>>>)(() => SelectedSubKategorie));
            // Each item shows its picture, using the data URI set in OnParametersSet, next to its
            // Bezeichnung.
            builder.AddAttribute(43, "ItemTemplate", (RenderFragment<OFArtikelSubgruppe>)(subKategorie => itemBuilder =>
            {
                itemBuilder.OpenElement(44, "div");
                itemBuilder.AddAttribute(45, "class", "listbox-item-template");

                itemBuilder.OpenElement(46, "img");
                itemBuilder.AddAttribute(47, "src", subKategorie.KategorieBild);
                itemBuilder.CloseElement();

                itemBuilder.OpenElement(49, "div");
                itemBuilder.AddAttribute(50, "class", "listbox-item-template-text");
                itemBuilder.OpenElement(51, "span");
                itemBuilder.AddContent(52, subKategorie.Bezeichnung);
                itemBuilder.CloseElement();
                itemBuilder.CloseElement();

                itemBuilder.CloseElement();
            }));
            builder.CloseComponent();

            // Closes the card-body div.
            builder.CloseElement();

            builder.AddMarkupContent(54, "<div><br></div>");

            // These five calls close, in order, the c7_Cardbigger, cardwithhover, card, row and
            // outer flex divs.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
