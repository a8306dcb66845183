// Stand-in for Tewr.Blazor.FileReader: reads the chosen files of an <input type=file>.
window.tewrFileReader = {
    // name, size, type and last-modified (ms since 1970) of each chosen file, in order
    files: function (input) {
        return Array.from(input.files || []).map(function (f) {
            return { name: f.name, size: f.size, type: f.type, lastModified: f.lastModified };
        });
    },
    // the content of file number index, as a Uint8Array (arrives in .NET as byte[])
    read: async function (input, index) {
        return new Uint8Array(await input.files[index].arrayBuffer());
    },
    // empties the input, so no file is chosen any more
    clear: function (input) {
        input.value = "";
    }
};
