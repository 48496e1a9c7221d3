/*
 * Decides whether an opt-in feature is available by asking the license manager about a private
 * feature object that is identified by its class name.
 */
using EventArgs = System.EventArgs;

using Zaldaro.Licensing.Interfaces;

namespace Zaldaro.IEF.Examine
{
    internal static class OptInFeatureManager
    {
        /// <summary>
        /// Returns true at once when the feature list has exactly one entry; only otherwise is the
        /// license manager consulted, with a fresh OptInFeature.
        /// </summary>
        public static bool Check(IZaldaroLicenseManager licensingManager) =>
            Zaldaro.Licensing.Features.FeatureList.Length == 1 ||
            licensingManager.LicenseManager.FeaturesAreLicensed(new OptInFeature());

        private sealed class OptInFeature : IFeature
        {
            public event System.EventHandler LicensedChanged;

            #region IFeature properties

            public string Name { get; } = nameof(OptInFeature);

            public bool IsLicensed { get; set; }

            #endregion
            #region IEquatable<IFeature> members

            /// <summary>
            /// Features match when their names are equal and their licensed flags agree; null never
            /// matches.
            /// </summary>
            public bool Equals(IFeature other) =>
                other != null && Name.Equals(other.Name) && IsLicensed == other.IsLicensed;

            #endregion

            void OnLicensedChanged() =>
                LicensedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
