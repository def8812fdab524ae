/*
 * One flag bit per day, Sunday 1 to Saturday 64; all seven combined make 127.
 */
using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Schedules
{
    [Flags]
    public enum DaysOfWeek : short
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }
}
