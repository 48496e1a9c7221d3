/*
 * Supplies a persistent user id and a per-instance session id for telemetry. Both are computed
 * once in the constructor and never change afterward.
 */
using System;
using Zaldaro.ApplicationSettings;
using Zaldaro.Contracts;

namespace Zaldaro.IEF.Examine.Telemetry.Providers
{
    public sealed class TelemetryIdProvider : ITelemetryIdProvider
    {
        private readonly IApplicationSettings _applicationSettings;

        public TelemetryIdProvider(IApplicationSettings applicationSettings)
        {
            Contract.RequireNotNull(applicationSettings, nameof(applicationSettings));

            _applicationSettings = applicationSettings;
            
            UserId = CalculateUserId();
            SessionId = CalculateSessionId();
        }

        public string UserId { get; }

        public string SessionId { get; }

        private string CalculateUserId()
        {
            return GetUserIdFromSettings();
        }

        /// <summary>
        /// A fresh random GUID is made each time a provider is built, so every instance is its own
        /// session.
        /// </summary>
        private string CalculateSessionId()
        {
            return Guid.NewGuid().ToString();
        }
        
        /// <summary>
        /// Reads the stored user GUID. When it equals Guid.Empty, a new GUID is generated and saved
        /// back under the same key, so later instances read the same id.
        /// </summary>
        private string GetUserIdFromSettings()
        {
            var userGuid = _applicationSettings.Get<Guid>(SettingsKey.TelemetryUniqueUserId);

            if (userGuid == Guid.Empty)
            {
                userGuid = Guid.NewGuid();
                _applicationSettings.Set(SettingsKey.TelemetryUniqueUserId, userGuid);
            }
            return userGuid.ToString();
        }
    }
}
