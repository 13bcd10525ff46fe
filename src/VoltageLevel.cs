/// <summary>
/// LOW is 0 and HIGH is 1, so chips can combine levels with bitwise operators.
/// </summary>
public enum VoltageLevel
{
    LOW = 0,
    HIGH = 1
}
