using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    /// <summary>
    /// Base for per-network mediation settings. Subclasses fill Extras and name the native builder
    /// class for each platform.
    /// </summary>
    public abstract class MediationExtras
    {
        public Dictionary<string, string> Extras { get; protected set; }

        public MediationExtras()
        {
            // Extras starts empty rather than null. Only subclasses can replace it.
            this.Extras = new Dictionary<string, string>();
        }

        /// <summary>
        /// Get the full class name of the corresponding AndroidMediationExtrasBuilder.
        /// </summary>
        public abstract string AndroidMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Get the full class name of the corresponding IOSMediationExtrasBuilder.
        /// </summary>
        public abstract string IOSMediationExtraBuilderClassName { get; }
    }
}
