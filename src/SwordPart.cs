/// <summary>
/// Enumerates three sword parts, whose values run 0 to 2 in declaration order.
/// </summary>
public enum SwordPart
{
    hanlde, guard, blade
}
