/*
 * Concrete Receiver with 30 schedules and 16 schedule exceptions that adds PIN, new-remote,
 * clock-sync, galactic-code, offline-event and summer-time settings. Its serialization constructor
 * and GetObjectData let the base Receiver handle the shared fields first. They then read or write
 * the device settings only when the streaming context recommends "Backup". On read, GalacticCode,
 * IsGalacticCodeActive, DoNotSendOfflineEvents and AutoSummerTimeChange fall back to defaults when
 * their entries are missing. Pin, DenyNewRemotes, IsPinActive and AutoClockSync must be present or
 * the read fails.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using RENLABEX.CloudFlex.Backend;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [Serializable]
    public class Flex868 : Receiver
    {
        public string Pin { get; set; }

        public bool DenyNewRemotes { get; set; }

        public bool IsPinActive { get; set; }

        public bool AutoClockSync { get; set; }

        public string GalacticCode { get; set; }

        public bool IsGalacticCodeActive { get; set; }

        public bool DoNotSendOfflineEvents { get; set; }

        public bool DoNotSendOfflineEventsWarning { get; set; }

        public bool IsSummerTime { get; set; }

        public bool AutoSummerTimeChange { get; set; }

        /// <summary>
        /// Gets the default galactic code.
        /// </summary>
        /// <value>The default galactic code <code>"ffff"</code>.</value>
        public static string DefaultGalacticCode => "ffff";

        /// <summary>
        /// Gets the number of schedules. <code>30</code>
        /// </summary>
        /// <value>The number of schedules.</value>
        public override int NumberOfSchedules => 30;

        /// <summary>
        /// Gets the number of schedule exceptions. <code>16</code>
        /// </summary>
        /// <value>The number of schedules exceptions.</value>
        public override int NumberOfScheduleExceptions => 16;

        #region .ctor

        public Flex868()
            : base()
        {

        }
        #endregion

        #region .ctor used with serialization
        public Flex868(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A null Context is replaced by a SerializationContextInfo recommending "Backup", so
            // serializing without a context includes these settings. A Context of any other type
            // makes the cast throw InvalidCastException. A context without that recommendation
            // leaves Pin and GalacticCode null and every flag false.
            if (((SerializationContextInfo)context.Context ?? (new SerializationContextInfo(new[] { "Backup" }))).HasRecommendation("Backup"))
            {
                Pin = info.GetString(nameof(Pin));
                DenyNewRemotes = info.GetBoolean(nameof(DenyNewRemotes));
                IsPinActive = info.GetBoolean(nameof(IsPinActive));
                AutoClockSync = info.GetBoolean(nameof(AutoClockSync));

                // if name doesnt exist use default value
                try
                {
                    // The bare catch turns any failure, not only a missing entry, into the
                    // default. The same holds for the three boolean reads below, which default to
                    // false.
                    GalacticCode = info.GetString(nameof(GalacticCode));
                }
                catch
                {
                    GalacticCode = DefaultGalacticCode;
                }

                // if name doesnt exist use default value
                try
                {
                    IsGalacticCodeActive = info.GetBoolean(nameof(IsGalacticCodeActive));
                }
                catch
                {
                    IsGalacticCodeActive = false;
                }

                // if name doesnt exist use default value
                try
                {
                    DoNotSendOfflineEvents = info.GetBoolean(nameof(DoNotSendOfflineEvents));
                }
                catch
                {
                    DoNotSendOfflineEvents = false;
                }

                // if name doesnt exist use default value
                try
                {
                    AutoSummerTimeChange = info.GetBoolean(nameof(AutoSummerTimeChange));
                }
                catch
                {
                    AutoSummerTimeChange = false;
                }
            }
        }
        #endregion

        #region Serialization
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Same test as in the serialization constructor, so the entries written here are
            // exactly the ones that constructor expects to find.
            if (((SerializationContextInfo)context.Context ?? (new SerializationContextInfo(new[] { "Backup" }))).HasRecommendation("Backup"))
            {
                info.AddValue(nameof(Pin), Pin);
                info.AddValue(nameof(DenyNewRemotes), DenyNewRemotes);
                info.AddValue(nameof(IsPinActive), IsPinActive);
                info.AddValue(nameof(AutoClockSync), AutoClockSync);
                info.AddValue(nameof(GalacticCode), GalacticCode);
                info.AddValue(nameof(IsGalacticCodeActive), IsGalacticCodeActive);
                info.AddValue(nameof(DoNotSendOfflineEvents), DoNotSendOfflineEvents);
                info.AddValue(nameof(AutoSummerTimeChange), AutoSummerTimeChange);
            }
        }
        #endregion
    }
}
