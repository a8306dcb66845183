/*
 * Price list selection component holding a reference date, defaulting to today, and a flag named
 * Excel.
 */
using Microsoft.AspNetCore.Components;

namespace Jaldafen.Client.Pages.Components
{
    public partial class PreislisteSelComp : JaldafenComponentBase
    {
        public PreislisteSelComp() : base("PreislisteSelComp") { }

        public DateTime PerDatum { get; set; } = DateTime.Today;

        public bool Excel { get; set; }
    }
}
