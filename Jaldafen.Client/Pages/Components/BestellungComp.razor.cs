/*
 * Shows one order line for an article in a Blazor component and keeps its discount, tax and total
 * in step with the quantity. When parameters arrive, it builds the article and discount texts and
 * then recalculates. Quantity changes from the spin editor go through OnMengeChanged, which
 * recalculates again. Results are written straight into the bound Bestellung object, so the caller
 * sees them without a callback.
 */
using Jaldafen.Shared.BOS;
using OfosProto;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Jaldafen.Shared.Helper;
using DevExpress.Blazor;
using System.Text.Json;
using Microsoft.JSInterop;

namespace Jaldafen.Client.Pages.Components
{
    public partial class BestellungComp : JaldafenComponentBase
    {
        [Parameter]
        public OFBestellungGUI Bestellung { get; set; } = new OFBestellungGUI();

        [Parameter]
        public OFArtikel Artikel { get; set; } = new OFArtikel();

        /// <summary>
        /// Null until the editor exists, which is why the first-render focus call checks it.
        /// </summary>
        public DxSpinEdit<decimal> MengeFeld;
        public decimal TotalNetto { set; get; } = 0.0M;
        public string ArtikelBezeichnung { set; get; } = string.Empty;
        public string Steuertext { set; get; } = string.Empty;
        public bool Editable { set; get; }
        public string RabattText { set; get; } = string.Empty; 

        public BestellungComp() : base("BestellungComp")
        {
        }

        protected override void OnJaldafenInitialized()
        {
        }
        protected override void OnAfterRender(bool firstRender)
        {
            base.OnAfterRender(firstRender);
            if (firstRender && MengeFeld != null)
            {
                // Only the first render puts the focus into the quantity field.
                MengeFeld.FocusAsync();
            }
        }
        protected override void OnParametersSet()
        {
            // Only Bestellung is checked here; Artikel is used unchecked below.
            if (Bestellung == null) return;
            ArtikelBezeichnung = string.Format("{0} {1}",Artikel.ArtikelId, Artikel.Bezeichnung);
            OFRabattGUI rabatt = _AppDataManager.GetKundenRabatt(DateTime.Today);
            if (rabatt != null && rabatt.Prozent > 0)
            {
                RabattText = string.Format(" Sie geniessen {0} {1}%", rabatt.Bezeichnung, rabatt.Prozent);
            }
            
            Bestellung.ArtikelBezeichnung = Artikel.Bezeichnung;
            Recalculate();
        }
        private void Recalculate()
        {
            decimal rabattbetrag = 0.0M;


            OFRabattGUI rabatt = _AppDataManager.GetKundenRabatt(DateTime.Today);
            if (rabatt!=null && rabatt.Prozent>0)
            {
                // Discount is a percentage of quantity times price: Menge 2, Preis 10.00, Prozent
                // 5 gives 1.00.
                rabattbetrag= Bestellung.Menge * Bestellung.Preis * rabatt.Prozent /100;
            }
            Bestellung.Rabatt = rabattbetrag;
            TotalNetto = Bestellung.Menge * Bestellung.Preis -rabattbetrag;
            if (!string.IsNullOrEmpty(Artikel.SteuerId))
            {
                OFSteuerSatzGUI st = _AppDataManager.GetSteuersatz(Artikel.SteuerId, DateTime.Today);
                if (st != null)
                {
                    Bestellung.SteuerSatz = st.SteuerSatz;
                    // Tax is taken on the net amount after discount. With no SteuerId or no rate
                    // found, Bestellung.Steuer keeps whatever value it already had, and that value
                    // is added to the total.
                    Bestellung.Steuer = TotalNetto * st.SteuerSatz / 100;
                    Steuertext = string.Format("{0} {1}",st.SteuerSatz.ToString("n2"), st.Bezeichnung);
                }
            }
            Bestellung.Total = TotalNetto + Bestellung.Steuer;
            // Only the gross total is rounded; net, discount and tax stay unrounded.
            Bestellung.Total = RoundMgr.RoundTo5(Bestellung.Total);
            // Needed so the new totals render after a quantity change, since this runs outside the
            // normal parameter cycle.
            StateHasChanged();
        }

        protected void OnMengeChanged(decimal menge)
        {
            Bestellung.Menge = menge;
            Recalculate(); 
        }

    }
}
