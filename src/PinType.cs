/// <summary>
/// Inputs sit on a chip's left edge, outputs on its right.
/// </summary>
public enum PinType
{
    INPUT,
    OUTPUT
}
