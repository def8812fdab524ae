/*
 * Four schedule actions with fixed values 0 to 3, each labelled through the aliased schedule
 * resource class.
 */
using ScheduleResources = RENLABEX.CloudFlex.Areas.Receivers.Resources.Schedules;

using System.ComponentModel.DataAnnotations;

namespace RENLABEX.CloudFlex.Models.Receivers.Schedules
{
    public enum ReceiverScheduleAction
    {
        /// <summary>
        /// Label keys add an Action prefix to the member name, so keys and members are renamed
        /// separately.
        /// </summary>
        [Display(Name = "ActionDisable", ResourceType = typeof(ScheduleResources))]
        Disable = 0,

        [Display(Name = "ActionEnable", ResourceType = typeof(ScheduleResources))]
        Enable = 1,

        [Display(Name = "ActionUnlock", ResourceType = typeof(ScheduleResources))]
        Unlock = 2,

        [Display(Name = "ActionLock", ResourceType = typeof(ScheduleResources))]
        Lock = 3
    }
}
