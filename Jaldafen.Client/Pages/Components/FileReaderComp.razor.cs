/*
 * Blazor component that lets the user pick or drop files, keeps each accepted file open as a
 * stream, and on upload reads the files into protobuf FileTransfer messages for the parent through
 * SendClicked. After the first render, the captured input element becomes a file reader reference.
 * Each input change enumerates the selected files, accepts those up to MaxAllowedSize and records
 * a message for larger ones. The upload button reads every open stream, raises SendClicked, and
 * then disposes the streams and clears both the list and the input; the remove button only clears.
 * The drop area's class list gains a highlight class on drag enter and loses it on leave or
 * change.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Google.Protobuf;
using DevExpress.Blazor;
using Jaldafen.Shared.BOS;
using Jaldafen.Client.Helper;
using OfosProto;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using Tewr.Blazor.FileReader;
using Microsoft.AspNetCore.Components.Forms;
using Google.Protobuf.WellKnownTypes;
using System.Net.Http.Headers;

namespace Jaldafen.Client.Pages.Components
{
    public class FileReaderCommon : JaldafenComponentBase
    {
        /// <summary>
        /// Filled by the element reference capture in BuildRenderTree, so it is usable only after
        /// the first render; this is why the reader reference is created in OnAfterRenderAsync.
        /// </summary>
        ElementReference dropTargetInput;
        Tewr.Blazor.FileReader.IFileReaderRef m_FileReaderReference;

        [Inject]
        private IFileReaderService _FileReaderService { get; set; }

        /// <summary>
        /// Holds the size error shown in red above the drop area. RefreshFileList resets it, and
        /// each oversize file overwrites it, so only the last such file is named.
        /// </summary>
        private string FileZuGross { get; set; } = String.Empty;

        [Parameter]
        public bool AllowDoubleFile { get; set; } = false;

        /// <summary>
        /// Pairs a file's metadata with the stream opened for it; the stream stays open until
        /// ClearAsync disposes it.
        /// </summary>
        private class FileWithStream
        {
            public IFileInfo FileInfo { get; set; }
            public AsyncDisposableStream Stream { get; set; } = null;
        }

        public FileReaderCommon() : base("FileReaderCommon")
        {

        }

        /// <summary>
        /// ReadFile clears and refills this same list object and passes it to SendClicked, so a
        /// receiver holding the reference sees it emptied on the next read. The setter replaces the
        /// list outright.
        /// </summary>
        private List<OfosProto.FileTransfer> _FilesToSend = new List<OfosProto.FileTransfer>();
        public List<OfosProto.FileTransfer> FilesToSend
        {
            get => _FilesToSend;
            set
            {
                _FilesToSend = value;
            }
        }

        [Parameter]
        public EventCallback<List<OfosProto.FileTransfer>> SendClicked { get; set; }


        /// <summary>
        /// The event args are not read; the parent receives the FilesToSend list itself, not a
        /// copy.
        /// </summary>
        async Task OnSendClicked(ChangeEventArgs e)
        {
            await SendClicked.InvokeAsync(this.FilesToSend);
        }

        /// <summary>
        /// Runs once the input element exists, so dropTargetInput is populated;
        /// m_FileReaderReference stays null until then, and every method that uses it relies on
        /// this having run.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool isFirstRender)
        {
            if (isFirstRender)
            {
                this.m_FileReaderReference = _FileReaderService.CreateReference(this.dropTargetInput);
            }
        }
       
        

        /// <summary>
        /// Accepted files in selection order; the rendered file lines inside the drop area come
        /// from this list.
        /// </summary>
        List<FileWithStream> _FileList { get; } = new List<FileWithStream>();
        /// <summary>
        /// In bytes, with an inclusive check: a 512000-byte file is accepted and a 512001-byte file
        /// is rejected.
        /// </summary>
        public long MaxAllowedSize { get; } = 512000;

        public const string dropTargetDragClass = "droptarget-drag";
        public const string dropTargetClass = "droptarget";

        /// <summary>
        /// Starts with the base class only; while dragging it holds both classes, which IpDropClass
        /// joins with spaces into "droptarget droptarget-drag" for the class attribute.
        /// </summary>
        private List<string> _ipdropClasses = new() { FileReaderCommon.dropTargetClass };
        private string IpDropClass => string.Join(" ", _ipdropClasses);


        /// <summary>
        /// Removes the drag highlight and re-renders first, then reads the new selection;
        /// RefreshFileList adds to the entries already in _FileList rather than replacing them.
        /// </summary>
        public async Task OnInputChange(EventArgs e)
        {
            _ipdropClasses.Remove(dropTargetDragClass);
            await InvokeAsync(StateHasChanged);
            await RefreshFileList();
        }

        /// <summary>
        /// Each enter adds one copy of the drag class, and each leave or change removes one copy
        /// through List.Remove.
        /// </summary>
        public void OnIpDragEnter(EventArgs e)
        {
            _ipdropClasses.Add(dropTargetDragClass);
        }

        public void OnIpDragLeave(EventArgs e)
        {
            _ipdropClasses.Remove(dropTargetDragClass);
        }

        /// <summary>
        /// Asks the input for its current files, reads each one's info, and opens a read stream for
        /// every file within MaxAllowedSize. Example: with files of 100000 and 600000 bytes, the
        /// first is added and FileZuGross names the second along with the 512000 limit.
        /// </summary>
        async Task RefreshFileList()
        {            
            FileZuGross = String.Empty;

            foreach (var file in await m_FileReaderReference.EnumerateFilesAsync())
            {
                var info = await file.ReadFileInfoAsync();

                if (info.Size <= this.MaxAllowedSize)
                {
                    _FileList.Add(new()
                    {
                        FileInfo = info,
                        Stream = await file.OpenReadAsync(),
                    });
                }
                else
                {
                    FileZuGross = String.Format("{0} ist zu gross. Maximal {1} Bytes.", info.Name, this.MaxAllowedSize);
                }
            }

           await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Streams are disposed and the list emptied before the input value is cleared; the final
        /// RefreshFileList then reads the emptied input, which resets FileZuGross and re-renders.
        /// </summary>
        public async Task OnClearClick()
        {
            await ClearAsync();
            await m_FileReaderReference.ClearValue();
            await RefreshFileList();
        }

        /// <summary>
        /// Disposes every open stream before dropping the entries, so no entry is removed while its
        /// stream is still open.
        /// </summary>
        async Task ClearAsync()
        {
            foreach (var stream in _FileList.Select(x => x.Stream))
            {
                await stream.DisposeAsync();
            }
            _FileList.Clear();
        }

        /// <summary>
        /// Files are sent first and the list is cleared afterwards; if reading or the callback
        /// throws, the clear is skipped, the list stays as it was and the error is shown.
        /// </summary>
        public async Task OnReadClick()
        {
            try
            {
                await ReadFile(m_FileReaderReference);

                await OnClearClick();

                await InvokeAsync(StateHasChanged);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The fileReaderRef argument is not read; the files come from _FileList. FilesToSend is
        /// emptied first, so each send carries only this round's files.
        /// </summary>
        public async Task ReadFile(IFileReaderRef fileReaderRef)
        {
            this.FilesToSend.Clear();

            foreach (var pair in _FileList)
            {
                // The buffer is sized from the stream length; the repeated limit check keeps the
                // Convert.ToInt32 call well inside int range.
                byte[] file_data = new byte[pair.Stream.Length]; 
                if (pair.Stream.Length <= this.MaxAllowedSize)
                {
                    // Reads until the buffer is full, however many chunks the stream returns.
                    await pair.Stream.ReadExactlyAsync(file_data, 0, Convert.ToInt32(pair.Stream.Length));
                }

                // Each file gets a fresh GUID string as Id and a copy of its bytes as a
                // ByteString. Timestamp.FromDateTime accepts only UTC DateTime values, hence
                // DateTime.UtcNow. Betreff is the fixed text "Not set".
                OfosProto.FileTransfer fileTransfer = new OfosProto.FileTransfer()
                {
                    Id = Convert.ToString(Guid.NewGuid()),
                    Inhalt = Google.Protobuf.ByteString.CopyFrom(file_data),
                    Filetype = pair.FileInfo.Type,
                    Betreff = "Not set",
                    Filename = pair.FileInfo.Name,
                    Gesendet = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(DateTime.UtcNow)
                };

                this.FilesToSend.Add(fileTransfer);
                StateHasChanged();
            }

            // Raised once after all files are converted, even when _FileList is empty; in that
            // case the parent receives an empty list.
            await this.OnSendClicked(new ChangeEventArgs { Value = this.FilesToSend });
        }

        /// <summary>
        /// The markup is built by hand. Sequence numbers are tied to code positions, so the loop's
        /// repeated 28 and 29 are expected and must stay constant for the renderer's diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">");

            builder.OpenElement(1, "style");
            builder.AddMarkupContent(2, ".");
            builder.AddContent(3, dropTargetClass);
            // The style text is assembled around the two class constants, so the CSS selectors
            // match the names that IpDropClass emits.
            builder.AddMarkupContent(4, " { display: block; padding: 25px; margin-bottom: 10px; border: 2px solid #666666; border-radius: 5px; position: relative; background-color: #4f81bd; } .");
            builder.AddContent(5, dropTargetDragClass);
            builder.AddMarkupContent(6, " { border-color: orangered; } input.clickable { position: absolute; width: 100%; height: 100%; opacity: 0; margin-top: -20px; margin-left: -20px; cursor: pointer; }");
            builder.CloseElement();

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "align", "right");
            builder.AddAttribute(10, "style", "color:red;");
            builder.AddContent(11, FileZuGross);
            builder.CloseElement();

            // The file input inside this div is absolutely positioned, full size and transparent,
            // so clicks and drops on the area land on the input.
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", IpDropClass);

            builder.OpenElement(15, "input");
            builder.AddAttribute(16, "type", "file");
            builder.AddAttribute(17, "class", "clickable");
            builder.AddAttribute(18, "tabindex", "8");
            builder.AddAttribute(19, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnInputChange));
            builder.AddAttribute(20, "ondragenter", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.DragEventArgs>(this, OnIpDragEnter));
            builder.AddAttribute(21, "ondragleave", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.DragEventArgs>(this, OnIpDragLeave));
            builder.AddAttribute(22, "multiple");
            builder.AddElementReferenceCapture(23, reference => dropTargetInput = reference);
            builder.CloseElement();

            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "style", "color: white; font-size: 15px;");
            builder.AddContent(27, Translator.Translate(PageName, "Ziehen", "Dokumente hierher ziehen oder klicken."));
            builder.CloseElement();

            // Lists each accepted file as its name, a translated size label and its size in bytes,
            // each after a line break.
            foreach (var entry in _FileList)
            {
                string fileText = String.Format("{0} / {1} {2}", entry.FileInfo.Name, Translator.Translate(PageName, "Groesse", "Grösse"), entry.FileInfo.Size);
                builder.AddMarkupContent(28, "<br>");
                builder.AddContent(29, fileText);
            }
            builder.CloseElement();

            builder.AddMarkupContent(30, "<div style=\"height:10px;\"></div>");

            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "style", "display:flex");

            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "col-md-2");
            builder.AddAttribute(35, "style", "max-width:170px; min-width: 170px;");
            builder.OpenComponent<DxButton>(36);
            builder.AddAttribute(37, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddAttribute(38, "RenderStyleMode", ButtonRenderStyleMode.Outline);
            // The upload button reads, sends and then clears through OnReadClick.
            builder.AddAttribute(39, "Click", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OnReadClick));
            builder.AddAttribute(40, "Text", Translator.Translate(PageName, "Absenden", "Upload"));
            builder.AddAttribute(41, "title", Translator.Translate(PageName, "DOC_ADD", "Dokument(e) der Person zuordnen."));
            builder.AddAttribute(42, "IconCssClass", "hl_absendenpicture");
            builder.AddAttribute(43, "CssClass", "button_c7_green");
            builder.AddAttribute(44, "Visible", true);
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "col-md-2");
            builder.AddAttribute(48, "style", "max-width:170px; min-width: 170px;");
            builder.OpenComponent<DxButton>(49);
            builder.AddAttribute(50, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddAttribute(51, "RenderStyleMode", ButtonRenderStyleMode.Outline);
            // The remove button disposes the streams and clears the list and input without sending
            // anything.
            builder.AddAttribute(52, "Click", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OnClearClick));
            builder.AddAttribute(53, "Text", Translator.Translate(PageName, "Loeschen", "Entfernen"));
            builder.AddAttribute(54, "title", Translator.Translate(PageName, "DOC_REMOVE", "Dokument(e) aus Liste entfernen."));
            builder.AddAttribute(55, "IconCssClass", "hl_abbrechenpictureblack");
            builder.AddAttribute(56, "CssClass", "button_c7_neutral");
            builder.AddAttribute(57, "Visible", true);
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
