/*
 * Lists four gauge orientations: two vertical values and two horizontal values.
 */
namespace NorneLor.Controls
{
    public enum GaugeOrientation
    {
        VertTop,
        VertBottom,
        HorLeft,
        HorRight,
        };
}
