// Stand-in for DevExpress IPopupElementInfo: the context of DxPopup's body and footer templates.
// The Jaldafen templates use none of its members, so it has none.
namespace DevExpress.Blazor;

public interface IPopupElementInfo { }
