/*
 * Wraps FileReaderCommon in a DevExpress form layout and saves the first file it sends as either
 * the picture or the factsheet of the article in Artikel, through the service client's gRPC calls.
 * Mode chooses the call. Each attempted save reports its result to the parent through OnFileSaved,
 * and errors are shown with ShowError.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using Grpc.Core;
using Jaldafen.Shared.BOS; 
using System;
using Microsoft.AspNetCore.Authorization;
using System.Collections.Generic;      
using System.Threading.Tasks;          
using Jaldafen.Client.Helper;
using OfosProto;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace Jaldafen.Client.Pages.Components
{
    public class FileUploadComp : JaldafenComponentBase
    {
        [Parameter] public OFArtikelStammItemGUI Artikel { get; set; } = new OFArtikelStammItemGUI();
        [Parameter] public EventCallback<bool> OnFileSaved { get; set; } = new EventCallback<bool>();
        /// <summary>
        /// Only the exact value "B" selects the picture call; any other value, not just "F", goes
        /// to the factsheet call.
        /// </summary>
        [Parameter] public string Mode { get; set; } = "B"; // "B" = Bild, "F" = Fackblatt
        public FileUploadComp() : base("FileUploadComp")
        {

        }

        /// <summary>
        /// Returns without saving or raising OnFileSaved when the list or the article is null, or
        /// when the article id is empty. Only docs[0] is used and any further files are ignored; an
        /// empty list passes null as the file. Because this method returns void, the reader's await
        /// of SendClicked does not wait for the save to finish.
        /// </summary>
        async private void OnUploadClicked(List<FileTransfer> docs)
        {
            if (docs == null) return;
            if (Artikel == null) return;
            if (String.IsNullOrEmpty(Artikel.ArtikelId)) return;

            if (Mode == "B")
            {
                if (docs.Count > 0)
                    await SaveArtikelBild(Artikel.ArtikelId, docs[0]);
                else
                    await SaveArtikelBild(Artikel.ArtikelId, null);
            }
            else
            {
                if (docs.Count > 0)
                    await SaveArtikelFactsheet(Artikel.ArtikelId, docs[0]);
                else
                    await SaveArtikelFactsheet(Artikel.ArtikelId, null);
            }
        }

        /// <summary>
        /// Returns true only when the call completes and response.Success is set. A false Success
        /// shows the server message, an exception shows its own message, and both give false. The
        /// spinner is reset in finally, and OnFileSaved is then raised with the same result,
        /// whether the save succeeded or failed.
        /// </summary>
        private async Task<bool> SaveArtikelBild(string artikel_id, FileTransfer bild)
        {
            var ritorno = true;

            // The request carries _AppDataManager.C7Token along with the article id and the file,
            // which may be null.
            OfosProto.WriteArtikelBildRequest args = new OfosProto.WriteArtikelBildRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelId = artikel_id,
                Bild = bild
            };

            OfosProto.WriteArtikelBildResponse response = new OfosProto.WriteArtikelBildResponse();
            try
            {
                response = await _JaldafenServiceClient.WriteArtikelBildAsync(args);

                if (!response.Success)
                {
                    ritorno = false;
                    ShowError(response.Message);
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
            await this.OnFileSaved.InvokeAsync(ritorno);
            return ritorno;
        }

        /// <summary>
        /// Follows the same flow as SaveArtikelBild, using the factsheet request, the factsheet
        /// field and the factsheet call.
        /// </summary>
        private async Task<bool> SaveArtikelFactsheet(string artikel_id, FileTransfer factsheet)
        {
            var ritorno = true;

            OfosProto.WriteArtikelFactsheetRequest args = new OfosProto.WriteArtikelFactsheetRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelId = artikel_id,
                Factsheet = factsheet
            };

            OfosProto.WriteArtikelFactsheetResponse response = new OfosProto.WriteArtikelFactsheetResponse();
            try
            {
                response = await _JaldafenServiceClient.WriteArtikelFactsheetAsync(args);

                if (!response.Success)
                {
                    ritorno = false;
                    ShowError(response.Message);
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
            await this.OnFileSaved.InvokeAsync(ritorno);
            return ritorno;
        }

        /// <summary>
        /// Only defers to the base; nothing in this component reacts to parameter changes.
        /// </summary>
        protected override void OnParametersSet()
        {
            base.OnParametersSet();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">");

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "d-flex flex-fill pt-1 pb-2 w-100");
            builder.AddAttribute(3, "style", "font-family: 'Assistant',sans-serif !important;");

            builder.OpenComponent<DxFormLayout>(4);
            builder.AddAttribute(5, "CssClass", "w-100");
            builder.AddAttribute(6, "SizeMode", SizeMode.Large);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayoutItem>(8);
                layoutBuilder.AddAttribute(9, "Caption", Translator.Translate(PageName, "TXT_LOGIN", "Upload"));
                layoutBuilder.AddAttribute(10, "CaptionPosition", CaptionPosition.Horizontal);
                layoutBuilder.AddAttribute(11, "ColSpanMd", 12);
                // The item's context argument is not read; the content is always one
                // FileReaderCommon whose SendClicked goes to OnUploadClicked.
                layoutBuilder.AddAttribute(12, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
                {
                    itemBuilder.OpenComponent<FileReaderCommon>(13);
                    itemBuilder.AddAttribute(14, "AllowDoubleFile", false);
                    itemBuilder.AddAttribute(15, "SendClicked", EventCallback.Factory.Create<List<FileTransfer>>(this, OnUploadClicked));
                    itemBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }
    }
}
