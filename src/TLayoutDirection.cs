/// <summary>
/// The axis along which TLayout places its items.
/// </summary>
public enum TLayoutDirection
{
    Horizontal = 0,
    Vertical = 1,
}
