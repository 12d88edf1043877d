/*
 * Bit flags for a menu point: the low bits carry the enabled state and the color, and bits 12 to
 * 31 carry the action. Site is 1 << 31, which is the int sign bit, so its value is negative.
 * Enable and Disable are aliases of Enabled and Disabled.
 */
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
        Green2 = 2048, // LANTATRA_990
        Object = 1 << 12, Pickup = 1 << 13, Cash = 1 << 14, Comment = 1 << 15, Partial = 1 << 16, End = 1 << 17,
        OpeningScan = 1 << 18, ClosingScan = 1 << 19, Loading = 1 << 20, ReverseLoading = 1 << 21, Register = 1 << 22, Send = 1 << 23, RouteSelection = 1 << 24,
        Resynchronize = 1 << 25, Threshold = 1 << 26, CodToSubscribe = 1 << 27, CoDModPay_CB = 1 << 28, CashPayment = 1 << 29, ClosureOfRoute = 1 << 30, Site = 1 << 31,
        Enable = Enabled, Disable = Disabled
    }
}
