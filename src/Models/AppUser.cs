/*
 * Holds a user's contact data, account state, language and linked receivers, plus the default role
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Models.Receivers;


namespace RENLABEX.CloudFlex.Models
{
    public class AppUser
    {
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime? LastLoginTime { get; set; }
        public String InteractionToken { get; set; }

        public bool IsActive { get; set; }
        public AppLanguage Language { get; set; }

        public virtual ICollection<Receiver> Receivers { get; set; }

        /// <summary>
        /// Builds a new array on each access, so a caller changing it does not affect other
        /// callers.
        /// </summary>
        public static string[] DefaultRoles { get { return new string[] { "User" }; } }
    }
}
