using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// Settings of the sign-in domain.
    /// </summary>
    public class DomainSettings
    {
        /// <summary>
        /// Failed sign-ins allowed when the domain names none.
        /// </summary>
        public const int DefaultFailedLoginAttempts = 5;

        public string DomainCode { get; set; }
        public string AgentNamePolicy { get; set; }
        public string AgentNamePolicyText { get; set; }
        public string PasswordPolicy { get; set; }
        public string PasswordPolicyText { get; set; }
        public int MaxFailedLoginAttempts { get; set; }
    }
}
