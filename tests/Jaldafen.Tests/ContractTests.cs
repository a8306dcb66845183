/*
 * Checks the contract that client and server share, without any page involved: the gRPC service
 * descriptor is compared with the generated message classes, and the BOS GUI classes are converted
 * to proto and back. Each round trip builds a GUI object and calls ConvertToProto and then
 * ConvertToGUI on the same instance. It then asserts on the copy that comes back. DateMgr is
 * pinned for missing timestamps and RoundMgr for rounding to five hundredths, each with fixed
 * inputs.
 */
using Google.Protobuf.Reflection;
using Jaldafen.Shared.BOS;
using Jaldafen.Shared.Helper;
using Google.Protobuf;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// The shared contract: the descriptor of OfosReflection against the generated messages, and the
/// GUI &lt;-&gt; proto conversions of the BOS classes.
/// </summary>
public class ContractTests
{
    [Fact]
    public void Descriptor_HatAlle64MethodenMitDenGeneriertenNachrichten()
    {
        ServiceDescriptor service = OfosGrpcService.Descriptor;

        Assert.Equal("ofospackage.OfosGrpcService", service.FullName);
        // The method count is pinned, so adding or removing an rpc makes this fail until the
        // number is changed.
        Assert.Equal(64, service.Methods.Count);
        foreach (MethodDescriptor methode in service.Methods)
        {
            Assert.NotNull(methode.InputType.ClrType);
            Assert.NotNull(methode.OutputType.ClrType);
            // Each message name must equal its CLR class name, so a type mapped to the wrong
            // message shows up here.
            Assert.Equal(methode.InputType.Name, methode.InputType.ClrType.Name);
            Assert.Equal(methode.OutputType.Name, methode.OutputType.ClrType.Name);
            // Every field of the descriptor reaches a property of the generated message.
            foreach (FieldDescriptor feld in methode.OutputType.Fields.InFieldNumberOrder())
            {
                Assert.NotNull(feld.Accessor);
            }
        }
        // WriteSettings answers with WriteettingsResponse, spelled as it stands; this ties that
        // class to the method.
        Assert.Equal(typeof(WriteettingsResponse), service.FindMethodByName("WriteSettings").OutputType.ClrType);
    }

    [Fact]
    public void Preis_OhneGueltigBis_BleibtOhneGueltigBis()
    {
        var gui = new OFArtikelPreisGUI { KdgrpId = "A", GueltigVon = new DateTime(2024, 3, 1), Preis = 12.35m, RowId = 7 };

        OFArtikelPreis proto = gui.ConvertToProto(gui);
        // GueltigBis was never set, so the proto field must stay unset rather than carry a default
        // date.
        Assert.Null(proto.GueltigBis);

        // Going through ToByteArray and Parser checks that the missing date survives
        // serialization, not only the object in memory.
        OFArtikelPreisGUI zurueck = gui.ConvertToGUI(OFArtikelPreis.Parser.ParseFrom(proto.ToByteArray()));
        Assert.Null(zurueck.GueltigBis);
        Assert.Equal(new DateTime(2024, 3, 1), zurueck.GueltigVon);
        Assert.Equal(12.35m, zurueck.Preis);
        Assert.Equal(7, zurueck.RowId);
    }

    [Fact]
    public void Rabatt_UndSteuersatz_DatenUndBetraegeUeberlebenDenHinUndRueckweg()
    {
        var rabatt = new OFRabattGUI { Id = 3, KundeId = "K1", Prozent = 7.5m, GueltigVon = new DateTime(2023, 1, 1), GueltigBis = new DateTime(2023, 12, 31) };
        OFRabattGUI rabattZurueck = rabatt.ConvertToGUI(rabatt.ConvertToProto(rabatt));
        Assert.Equal(7.5m, rabattZurueck.Prozent);
        Assert.Equal(new DateTime(2023, 12, 31), rabattZurueck.GueltigBis);

        var satz = new OFSteuerSatzGUI { SteuerId = "N", SteuerSatz = 8.1m, GueltigVon = new DateTime(2024, 1, 1) };
        OFSteuerSatzGUI satzZurueck = satz.ConvertToGUI(satz.ConvertToProto(satz));
        Assert.Equal(8.1m, satzZurueck.SteuerSatz);
        Assert.Equal(new DateTime(2024, 1, 1), satzZurueck.GueltigVon);
        // No GueltigBis was given, so it must come back null, as for the price above.
        Assert.Null(satzZurueck.GueltigBis);
    }

    [Fact]
    public void KomplettBestellung_BehaeltZeilenDatumUndTotal()
    {
        var bestellung = new OFKomplettBestellungGUI { Id = 4, KundeId = "K1", Datum = new DateTime(2024, 5, 6) };
        bestellung.Zeilen.Add(new OFBestellZeileGUI { ArtikelId = "P1", Menge = 3, Preis = 4.5m, Total = 12.50m });
        bestellung.Zeilen.Add(new OFBestellZeileGUI { ArtikelId = "P2", Menge = 1, Preis = 7.5m, Total = 7.50m });

        OFKomplettBestellungGUI zurueck = bestellung.ConvertToGUI(bestellung.ConvertToProto(bestellung));

        Assert.Equal(new DateTime(2024, 5, 6), zurueck.Datum);
        Assert.Equal(2, zurueck.Zeilen.Count);
        // 20.00 is 12.50 + 7.50, the sum of the line Total values; Menge × Preis would give 13.50
        // + 7.50 = 21.00, so the order total follows the lines' totals.
        Assert.Equal(20.00m, zurueck.Total);
        // Status was never set, so this pins the short text for the order's default status.
        Assert.Equal("best.", zurueck.StatusShort);
    }

    [Fact]
    public void DateMgr_FehlenderTimestampGibtNullOderDenVorgabewert()
    {
        Assert.Null(DateMgr.ConvertToTimestamp((DateTime?)null));
        Assert.Null(DateMgr.ConvertToNullableDateTime(null));
        // A missing timestamp becomes null for the nullable variant but 1 January 1900 for the
        // non-nullable one.
        Assert.Equal(new DateTime(1900, 1, 1), DateMgr.ConvertToDateTime(null));
    }

    [Theory]
    [InlineData(10.02, 10.00)]
    [InlineData(10.03, 10.05)]
    [InlineData(10.075, 10.10)]
    public void RoundTo5_RundetAufFuenfRappen(decimal betrag, decimal erwartet)
    {
        // Amounts go to the nearest 0.05: 10.02 is 200.4 steps and drops to 10.00, 10.03 is 200.6
        // and rises to 10.05, and the midpoint 10.075 (201.5 steps) is expected at 10.10.
        Assert.Equal(erwartet, RoundMgr.RoundTo5(betrag));
    }
}
