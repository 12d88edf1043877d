using System;

namespace LANTATRA.Mobile.Core.Enums
{
    [Flags]
    public enum PointMenuValue
    {
        Enabled = 1,
        Disabled = 2,
        Green = 4,
        Red = 8,
        Orange = 16,
        Gray = 32,
        BlueLight = 64,
        Blue = 128,
        Violet = 256,
        Rose = 512,
        Dune = 1024,
        Green2 = 2048 // LANTATRA_990
    }
}
