/*
 * Flags enum choosing which parts a backup covers; each member is one bit, so selections combine
 * with |.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Reviewed. Suppression is OK here.")]
    [Flags]
    public enum BackupContents
    {
        /// <summary>
        /// Zero means no parts. HasFlag(Nothing) is true for every value, so test for it with ==
        /// instead.
        /// </summary>
        [Display(Name = "Nothing", ResourceType = typeof(EnumFiles))]
        Nothing = 0,

        [Display(Name = "ReceiverSettings", ResourceType = typeof(EnumFiles))]
        ReceiverSettings = 1,

        /// <summary>
        /// Example: Channels | Events is 2 | 16 = 18; the display attributes name only single
        /// members.
        /// </summary>
        [Display(Name = "Channels", ResourceType = typeof(EnumFiles))]
        Channels = 1 << 1,

        [Display(Name = "ManualControllers", ResourceType = typeof(EnumFiles))]
        ManualControllers = 1 << 2, // 0b100

        [Display(Name = "RemoteControllers", ResourceType = typeof(EnumFiles))]
        RemoteControllers = 1 << 3, // 0b1000

        [Display(Name = "Events", ResourceType = typeof(EnumFiles))]
        Events = 1 << 4,

        [Display(Name = "VirtualControllers", ResourceType = typeof(EnumFiles))]
        VirtualControllers = 1 << 5,

        [Display(Name = "Schedules", ResourceType = typeof(EnumFiles))]
        Schedules = 1 << 6,

        /// <summary>
        /// PhoneControllers is the highest bit, 128, so all members together make 255.
        /// </summary>
        [Display(Name = "PhoneControllers", ResourceType = typeof(EnumFiles))]
        PhoneControllers = 1 << 7,
    }
}
