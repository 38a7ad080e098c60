/*
 * Holds fixed licensing and feature values for the program as static read-only fields.
 * CanonSerials and TrialPeriod are left null, and DaysLeft is the only member that code can
 * change.
 */
using System;

namespace CommonResource
{
    static class Constants
    {
        /// <summary>
        /// An auto-property that starts at 0 until code in this assembly assigns it.
        /// </summary>
        internal static int DaysLeft { get; set; }

        internal static readonly string CustomerName = "Jane Doe - lab.example | Vendor Support";
        internal static readonly string HardwareIDs = "C0B1B66275651EC8B73DB40DE3326026";
        internal static readonly string CanonSerials = null;
        internal static readonly DateTime? ExpirationDate = new DateTime(2027, 2, 27, 0, 0, 0, DateTimeKind.Local);
        internal static readonly int? TrialPeriod = null;
        /// <summary>
        /// The UTC time is converted to local time when the class is initialized, so the stored
        /// value depends on the machine's time zone. ExpirationDate, by contrast, is declared as
        /// local.
        /// </summary>
        internal static readonly DateTime? BuildTime = new DateTime(2026, 2, 27, 20, 30, 44, DateTimeKind.Utc).ToLocalTime();
        internal static readonly string Email = "support@vendor.example";
        internal static readonly bool ShowTrialMessage = true;
        internal static readonly string ExtraText = "Jane Doe | lab.example | https://vendor.example/jdoe | Vendor Support";
        internal static readonly bool VoiceCommands = true;
        internal static readonly bool PedalCommands = true;

    }
}
