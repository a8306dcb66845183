// Stand-in for DevExpress XtraReport and its PrintingSystem: a report is the document that
// PrintingSystem.LoadDocument read (the Jaldafen backend sends PDF bytes); DxReportViewer shows it.
namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        public DevExpress.XtraPrinting.PrintingSystemBase PrintingSystem { get; } = new();
    }
}

namespace DevExpress.XtraPrinting
{
    public class PrintingSystemBase
    {
        /// <summary>The bytes of the last loaded document.</summary>
        internal byte[]? Document { get; private set; }

        public void LoadDocument(Stream stream)
        {
            using var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            Document = buffer.ToArray();
        }
    }
}
