// Stand-in for the DevExpress.Blazor enums the Jaldafen pages use (only the members they use,
// plus a None/default where a parameter needs one).
namespace DevExpress.Blazor;

public enum SizeMode { Small, Medium, Large }

public enum CaptionPosition { Horizontal, Vertical }

public enum ButtonRenderStyle { Primary, Secondary, Link, Dark }

public enum ButtonRenderStyleMode { Contained, Outline, Text }

public enum HorizontalAlignment { Center, Right }

public enum VerticalAlignment { Top }

public enum RelativePosition { Outside }

public enum DataEditorClearButtonDisplayMode { Auto }

public enum DataGridFilteringMode { StartsWith, Contains }

public enum GridEditMode { EditForm }

public enum GridEditorRenderMode { Integrated }

public enum GridColumnSortOrder { None, Ascending, Descending }

public enum GridTextAlignment { Center }

public enum GridElementType { DataRow, HeaderCell }

public enum GridSummaryItemType { Sum }
