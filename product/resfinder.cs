/// <summary>
/// Empty internal type that serves only as the ToolboxBitmap anchor type.
/// </summary>
internal class resfinder
{
}
