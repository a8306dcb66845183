// Stand-in for Tewr.Blazor.FileReader (not served here): the types and members that Jaldafen's
// upload components call, reading the chosen files of an <input type=file> through
// wwwroot/fileReader.js (load it as _content/Tewr.Blazor.FileReader/fileReader.js).
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;

namespace Tewr.Blazor.FileReader
{
    /// <summary>Hands out readers for input elements.</summary>
    public interface IFileReaderService
    {
        /// <summary>A reader for the chosen files of the given &lt;input type=file&gt;.</summary>
        IFileReaderRef CreateReference(ElementReference element);
    }

    /// <summary>A reader bound to one &lt;input type=file&gt;.</summary>
    public interface IFileReaderRef
    {
        /// <summary>The files chosen in the input right now, in order.</summary>
        Task<IEnumerable<IFileReference>> EnumerateFilesAsync();

        /// <summary>Empties the input's value, so no file is chosen any more.</summary>
        Task ClearValue();
    }

    /// <summary>One chosen file.</summary>
    public interface IFileReference
    {
        Task<IFileInfo> ReadFileInfoAsync();

        /// <summary>Reads the whole content at once; the stream keeps it after the input changes.</summary>
        Task<AsyncDisposableStream> OpenReadAsync();
    }

    /// <summary>What the browser says about a chosen file.</summary>
    public interface IFileInfo
    {
        string Name { get; }

        /// <summary>Size in bytes.</summary>
        long Size { get; }

        /// <summary>MIME type as the browser guesses it; empty when unknown.</summary>
        string Type { get; }
    }

    /// <summary>A read-only stream over a file's content, held in memory.</summary>
    public class AsyncDisposableStream : MemoryStream
    {
        public AsyncDisposableStream(byte[] content) : base(content, writable: false) { }
    }

    public static class FileReaderServiceCollectionExtensions
    {
        /// <summary>Registers IFileReaderService (scoped, it uses IJSRuntime).</summary>
        public static IServiceCollection AddFileReaderService(this IServiceCollection services)
        {
            services.AddScoped<IFileReaderService, FileReaderService>();
            return services;
        }
    }

    internal sealed class FileReaderService(IJSRuntime js) : IFileReaderService
    {
        public IFileReaderRef CreateReference(ElementReference element) => new FileReaderRef(js, element);
    }

    internal sealed class FileReaderRef(IJSRuntime js, ElementReference element) : IFileReaderRef
    {
        public async Task<IEnumerable<IFileReference>> EnumerateFilesAsync()
        {
            var infos = await js.InvokeAsync<BrowserFileInfo[]>("tewrFileReader.files", element);
            return infos.Select((info, index) => (IFileReference)new FileReference(js, element, index, info)).ToList();
        }

        public async Task ClearValue() => await js.InvokeVoidAsync("tewrFileReader.clear", element);
    }

    internal sealed class FileReference(IJSRuntime js, ElementReference element, int index, BrowserFileInfo info) : IFileReference
    {
        public Task<IFileInfo> ReadFileInfoAsync() => Task.FromResult<IFileInfo>(info);

        public async Task<AsyncDisposableStream> OpenReadAsync()
            => new AsyncDisposableStream(await js.InvokeAsync<byte[]>("tewrFileReader.read", element, index));
    }

    /// <summary>Filled from the JSON that fileReader.js returns (camelCase names).</summary>
    internal sealed class BrowserFileInfo : IFileInfo
    {
        public string Name { get; set; } = "";
        public long Size { get; set; }
        public string Type { get; set; } = "";

        /// <summary>Milliseconds since 1970-01-01 UTC; the callers do not read it.</summary>
        public long LastModified { get; set; }
    }
}
