/*
 * Splits a nullable TimeSpan into whole minutes, seconds and tenths of a second for input fields,
 * and rebuilds a TimeSpan from them; all three parts are null when no span is given.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace RENLABEX.CloudFlex.Models
{
    public class ActivationTimeSpan
    {

        public ActivationTimeSpan() { }

        public ActivationTimeSpan(TimeSpan? timespan)
        {
            if (timespan != null)
            {
                TimeSpan t = (TimeSpan)timespan;
                // Minutes takes total minutes, so hours fold in: 1h 2m 3.45s gives Minutes 62,
                // Seconds 3 and DSeconds 4 (450 ms / 100, remainder dropped). Negative spans make
                // Convert.ToUInt16 throw OverflowException.
                this.Minutes = Convert.ToUInt16(Math.Truncate(t.TotalMinutes));
                this.Seconds = Convert.ToUInt16(t.Seconds);
                this.DSeconds = Convert.ToUInt16(t.Milliseconds / 100);
            }
        }

        public TimeSpan? ToTimeSpan()
        {
            // Null only when all three parts are empty; any missing part otherwise counts as zero.
            if(this.Minutes == null && this.Seconds == null && this.DSeconds == null) {
                return null;
            }
            return new TimeSpan(days: 0, hours: 0, minutes: this.Minutes ?? 0, seconds: this.Seconds ?? 0, milliseconds: this.DSeconds == null ? 0 : (int)this.DSeconds * 100);
        }

        [RegularExpression(@"^-*[0-9]+$")]
        [Range(0, 109)]
        public ushort? Minutes { get; set; }

        [RegularExpression(@"^-*[0-9]+$")]
        [Range(0, 59)]
        public ushort? Seconds { get; set; }

        [RegularExpression(@"^-*[0-9]+$")]
        [Range(0, 9)]
        public ushort? DSeconds { get; set; }
    }
}
