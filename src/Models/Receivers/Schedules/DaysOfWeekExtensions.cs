/*
 * Builds a short localized label for a DaysOfWeek flag set. It tests each day flag from Monday to
 * Sunday and joins the matching short names from the Common resources.
 */
using RENLABEX.CloudFlex.Resources;
using System.Collections.Generic;
using System.Linq;

namespace RENLABEX.CloudFlex.Models.Receivers.Schedules
{
    public static class DaysOfWeekExtensions
    {
        public static string GetShortDisplayName(this DaysOfWeek value)
        {
            List<string> c = new List<string>(7);

            if ((value & DaysOfWeek.Monday) != 0)
                c.Add(Resources.Common.MondayShort);

            if ((value & DaysOfWeek.Tuesday) != 0)
                c.Add(Resources.Common.TuesdayShort);

            if ((value & DaysOfWeek.Wednesday) != 0)
                c.Add(Resources.Common.WednesdayShort);

            if ((value & DaysOfWeek.Thursday) != 0)
                c.Add(Resources.Common.ThursdayShort);

            if ((value & DaysOfWeek.Friday) != 0)
                c.Add(Resources.Common.FridayShort);

            if ((value & DaysOfWeek.Saturday) != 0)
                c.Add(Resources.Common.SaturdayShort);

            if ((value & DaysOfWeek.Sunday) != 0)
                c.Add(Resources.Common.SundayShort);

            // Example: Monday | Friday yields the two short names joined by one space, always in
            // Monday-to-Sunday order. A single day returns its name alone, and no day flag set
            // returns "-". Bits outside the seven day flags are ignored.
            if (c.Count == 1)
                return c[0];
            else if (c.Count > 1)
                return string.Join(" ", c);
            else
                return "-";
        }
    }
}
