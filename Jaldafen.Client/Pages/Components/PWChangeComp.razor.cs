/*
 * Password change component holding two password fields, of which only the first can be set as a
 * parameter.
 */
using Microsoft.AspNetCore.Components;

namespace Jaldafen.Client.Pages.Components
{
    public partial class PWChangeComp : JaldafenComponentBase
    {
        [Parameter]
        public string Passwort_1 { get; set; } = string.Empty;
        public string Passwort_2 { get; set; } = string.Empty;

        public PWChangeComp() : base("PWChangeComp")
        {

        }
    }
}
