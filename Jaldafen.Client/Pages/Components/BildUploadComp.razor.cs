/*
 * Lets the user upload one image and stores it on the service as the picture of either an article
 * group or an article subgroup, depending on which parameter the parent passes. OnParametersSet
 * picks the target by setting Mode. The file picker's send callback runs OnUploadClicked, which
 * hands the first chosen file to the matching save method. Each save method sends the image with
 * the session token, shows any error, hides the spinner and reports the result to the parent
 * through OnFileSaved.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Jaldafen.Client.Helper;
using OfosProto;

namespace Jaldafen.Client.Pages.Components
{
    public class BildUploadComp : JaldafenComponentBase
    {
        [Parameter] public OFArtikelgruppe? Artikelgruppe { get; set; }
        [Parameter] public OFArtikelSubgruppe? ArtikelSubgruppe { get; set; }
        [Parameter] public EventCallback<bool> OnFileSaved { get; set; }
        /// <summary>
        /// Holds "G" for group or "S" for subgroup; it starts as "G" and keeps its last value when
        /// a parameter set passes neither object.
        /// </summary>
        string Mode { get; set; } = "G";

        public BildUploadComp() : base("BildUploadComp")
        {
        }

        /// <summary>
        /// The subgroup is checked second, so when both parameters are given Mode ends up "S" and
        /// the group is not used.
        /// </summary>
        protected override void OnParametersSet()
        {
            if (Artikelgruppe != null)
            {
                Mode = "G";
            }
            if (ArtikelSubgruppe != null)
            {
                Mode = "S";
            }

            base.OnParametersSet();
        }

        /// <summary>
        /// Returns without doing anything for a null or empty file list, and only docs[0] is saved.
        /// Example: three files picked in group mode store just the first one under
        /// Artikelgruppe.Id.
        /// </summary>
        private async void OnUploadClicked(List<FileTransfer>? docs)
        {
            if (docs == null)
            {
                return;
            }
            if (docs.Count == 0)
            {
                return;
            }

            // Group mode also needs a non-empty group Id; without one nothing is sent and
            // OnFileSaved is not raised.
            if (Mode == "G")
            {
                if (Artikelgruppe == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(Artikelgruppe.Id))
                {
                    return;
                }
                await SaveGruppenBild(Artikelgruppe.Id, docs[0]);
            }

            if (Mode == "S")
            {
                if (ArtikelSubgruppe == null)
                {
                    return;
                }
                await SaveSubGruppenBild(ArtikelSubgruppe.ArtikelKatId, ArtikelSubgruppe.Id, docs[0]);
            }
        }

        /// <summary>
        /// The result starts as true and turns false either on a Success flag of false or on an
        /// exception, so the parent's OnFileSaved gets false in both failure cases and true only
        /// when the service accepted the image.
        /// </summary>
        private async Task<bool> SaveGruppenBild(string id, FileTransfer bild)
        {
            bool ritorno = true;
            WriteArtikelGruppenBildRequest request = new WriteArtikelGruppenBildRequest { Token = _AppDataManager.C7Token, Id = id, Bild = bild };
            WriteArtikelgruppenBildResponse antwort = new WriteArtikelgruppenBildResponse();
            try
            {
                antwort = await _JaldafenServiceClient.WriteArtikelGruppenBildAsync(request);

                if (antwort.Success == false)
                {
                    ritorno = false;
                    ShowError(antwort.Message);
                }
            }
            catch (Exception es)
            {
                ritorno = false;
                ShowError(es.Message);
            }
            finally
            {
                // Runs after success, service error and exception alike, so the spinner is hidden
                // whatever the outcome.
                ShowSpinner = false;
            }

            await OnFileSaved.InvokeAsync(ritorno);
            return ritorno;
        }

        /// <summary>
        /// Same flow as SaveGruppenBild, but the request also carries the subgroup's ArtikelKatId
        /// next to its Id.
        /// </summary>
        private async Task<bool> SaveSubGruppenBild(string artikel_kat_id, string id, FileTransfer bild)
        {
            bool ritorno = true;
            WriteArtikelSubGruppenBildRequest request = new WriteArtikelSubGruppenBildRequest { Token = _AppDataManager.C7Token, ArtikelKatId = artikel_kat_id, Id = id, Bild = bild };
            WriteArtikelSubgruppenBildResponse antwort = new WriteArtikelSubgruppenBildResponse();
            try
            {
                antwort = await _JaldafenServiceClient.WriteArtikelSubGruppenBildAsync(request);

                if (antwort.Success == false)
                {
                    ritorno = false;
                    ShowError(antwort.Message);
                }
            }
            catch (Exception es)
            {
                ritorno = false;
                ShowError(es.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            await OnFileSaved.InvokeAsync(ritorno);
            return ritorno;
        }

        /// <summary>
        /// The sequence numbers are fixed literals so the renderer can match frames between
        /// renders; each must stay constant and unique within this method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">\r\n\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "d-flex flex-fill pt-1 pb-2 w-100");
            builder.AddAttribute(3, "style", "font-family: 'Assistant',sans-serif !important;");
            builder.OpenComponent<DxFormLayout>(4);
            builder.AddComponentParameter(5, "CssClass", "w-100");
            builder.AddComponentParameter(6, "SizeMode", SizeMode.Large);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayoutItem>(8);
                layoutBuilder.AddComponentParameter(9, "Caption", Translator.Translate(PageName, "TXT_LOGIN", "Upload"));
                layoutBuilder.AddComponentParameter(10, "CaptionPosition", CaptionPosition.Horizontal);
                layoutBuilder.AddComponentParameter(11, "ColSpanMd", 12);
                layoutBuilder.AddAttribute(12, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                {
                    itemBuilder.OpenComponent<FileReaderCommon>(13);
                    itemBuilder.AddComponentParameter(14, "AllowDoubleFile", false);
                    // The async void handler is bound as an Action, so the callback does not wait
                    // for the save to finish.
                    itemBuilder.AddComponentParameter(15, "SendClicked", EventCallback.Factory.Create<List<FileTransfer>>(this, OnUploadClicked));
                    itemBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
