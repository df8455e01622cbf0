/*
 * Holds serializable code-signing choices: whether signing is automatic, plus the provisioning
 * profile's UUID and name.
 */
namespace Agens.Stickers
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SigningSettings
    {
        public bool AutomaticSigning = false;
        [Tooltip("The UUID of the provisioning profile")]
        public string ProvisioningProfile;
        [Tooltip("The name of the provisioning profile")]
        public string ProvisioningProfileSpecifier;
    }
}
