/*
 * Runs the early container that EarlyScope builds and checks what it sets up before the
 * application starts. It covers the stored culture applied by the synchronous bootstrappers, the
 * early log file in the trusted storage folder, and ModuleHelper's flags from the command line,
 * runtime features and edition. It also covers the edition chosen by
 * ProductTypeConfiguration.GetAxiomMode. Thread cultures and the runtime log explorer flag outlive
 * a test, so each test that changes them puts them back in a finally block. MakeCase is shared
 * with other test classes as a case folder whose schema is accepted.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Globalization;
using System.Threading;
using Autofac;
using Xunit;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.Features;
using Zaldaro.Features.RuntimeFeatures;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Licensing.ProductTypeConfigurations;
using Zaldaro.IEF.Examine.Modules;

namespace Zaldaro.IEF.Examine.Tests
{
    public class EarlyContainerTests
    {
        /// <summary>
        /// en-GB is kept as stored, while a stored en-AU is expected to come out as en-US, both as
        /// the UI culture and written back to the settings.
        /// </summary>
        [Theory]
        [InlineData("en-GB", "en-GB")]
        [InlineData("en-AU", "en-US")]
        public void SynchronousBootstrappersApplyTheStoredCultureAndSetUpFeatures(string stored, string applied)
        {
            // Saved so the finally block can restore this thread after the bootstrappers change
            // it.
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var first = new EarlyScope())
                {
                    first.Resolve<IApplicationSettings>().Set(SettingsKey.Culture, stored);
                    // The second scope reuses the first one's data folder, so it reads the culture
                    // the first stored as a new start would; it does not own that folder, and only
                    // the outer scope deletes it.
                    using (var scope = new EarlyScope(first.DataFolder, new string[0]))
                    {
                        scope.Resolve<IApplicationBootstrapper>().BootstrapAllSynchronous();

                        Assert.Equal(applied, CultureInfo.CurrentUICulture.Name);
                        Assert.Equal(applied, scope.Resolve<IApplicationSettings>().Get<string>(SettingsKey.Culture));
                        var features = scope.Resolve<IFeatureManager>();
                        Assert.True(features[ExamineFeatureFlags.PASSWARE_FEATURE_FLAG].Enabled);
                        Assert.True(features[ExamineFeatureFlags.NCF_FEATURE_FLAG].Enabled);
                        Assert.False(features[ExamineFeatureFlags.EXAMINE_FULL_FEATURE_FLAG].Enabled);
                    }
                }
            }
            finally
            {
                // The default cultures apply process-wide to new threads; null returns them to the
                // system culture.
                CultureInfo.DefaultThreadCurrentCulture = null;
                CultureInfo.DefaultThreadCurrentUICulture = null;
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void TheEarlyLoggerWritesToALogFileInTheTrustedStorageFolderBesideTheIoLog()
        {
            using (var scope = new EarlyScope())
            {
                var logger = scope.Resolve<Zaldaro.Logging.ILoggerFactory>().CreateLoggerForType(typeof(EarlyContainerTests));
                logger.Info("a line for the log file");

                // EarlyScope points the trusted storage variable at its own DataFolder, so this is
                // the temporary folder of the scope.
                var folder = scope.Resolve<IAppSettingsGlobalDataStoreFactory>().GetTrustedStorageLocation();
                Assert.Equal(folder, Path.GetDirectoryName(logger.CurrentLogPath));
                Assert.Contains("INFO EarlyContainerTests: a line for the log file", File.ReadAllText(logger.CurrentLogPath));
                Assert.True(File.Exists(Path.Combine(folder, "AXIOMExamine.IO.log")));
            }
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void ModuleHelperReadsTheEditionCommandLineAndLicence(bool portable, bool logExplorer)
        {
            // The flag lives beyond this provider instance, so the finally block sets it back to
            // false for later tests.
            var runtimeFeatures = new RuntimeFeatureProvider();
            runtimeFeatures.SetFeature(ExamineFeatureFlags.LOG_EXPLORER, logExplorer);
            var caseFolder = portable ? MakeCase() : null;
            try
            {
                // Neither argument is a string array, so this picks the params constructor: the
                // case folder and --portable-case become the command line, and the data folder is
                // a new temporary one.
                using (var scope = portable ? new EarlyScope(caseFolder, "--portable-case") : new EarlyScope())
                {
                    // Without a corporate licence the edition is law enforcement, whatever the setting says.
                    scope.Resolve<IApplicationSettings>().Set(SettingsKey.EnhancedCyberMode, true);

                    var helper = new ModuleHelper(scope.Container);

                    Assert.Equal(portable, helper.IsPortableCase);
                    Assert.Equal(logExplorer, helper.IsLogExplorerEnabled);
                    Assert.True(helper.IsLawEnforcementFeaturesEnabled);
                    Assert.False(helper.IsCorporateAxiom);
                    Assert.False(helper.IsBasicCorporateAxiom);
                    Assert.False(helper.IsEmailExplorerEnabled);
                }
            }
            finally
            {
                runtimeFeatures.SetFeature(ExamineFeatureFlags.LOG_EXPLORER, false);
                if (caseFolder != null)
                    Directory.Delete(caseFolder, true);
            }
        }

        /// <summary>A case folder whose database has a schema this program opens.</summary>
        internal static string MakeCase()
        {
            // The caller deletes the folder; user_version 3 is a schema the command-line tests
            // also accept.
            var dir = Path.Combine(Path.GetTempPath(), "examine-case-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(dir, "Case.mfdb")))
            {
                connection.Open();
                using (var command = new SQLiteCommand("CREATE TABLE t(x); PRAGMA user_version = 3", connection))
                    command.ExecuteNonQuery();
            }
            return dir;
        }

        /// <summary>
        /// Rows of mode, law enforcement, corporate and basic corporate: Corporate alone counts as
        /// basic corporate, and EnhancedCorporate has law enforcement features and is corporate but
        /// not basic.
        /// </summary>
        public static IEnumerable<object[]> Editions()
        {
            yield return new object[] { AxiomMode.LawEnforcement, true, false, false };
            yield return new object[] { AxiomMode.Corporate, false, true, true };
            yield return new object[] { AxiomMode.EnhancedCorporate, true, true, false };
        }

        [Theory]
        [MemberData(nameof(Editions))]
        public void ModuleHelperFlagsFollowTheEdition(AxiomMode mode, bool lawEnforcement, bool corporate, bool basicCorporate)
        {
            // The child scope registers FixedMode, and a child's own registrations win over the
            // parent's for resolves from it, so ModuleHelper sees the fixed edition plus the rest
            // of the early container.
            using (var scope = new EarlyScope())
            using (var withMode = scope.Container.BeginLifetimeScope(b => b.RegisterInstance<IAxiomModeProvider>(new FixedMode(mode))))
            {
                var helper = new ModuleHelper(withMode);

                Assert.Equal(lawEnforcement, helper.IsLawEnforcementFeaturesEnabled);
                Assert.Equal(corporate, helper.IsCorporateAxiom);
                Assert.Equal(basicCorporate, helper.IsBasicCorporateAxiom);
            }
        }

        /// <summary>
        /// Without a corporate licence the edition is always LawEnforcement; with one, the enhanced
        /// cyber setting chooses between Corporate and EnhancedCorporate.
        /// </summary>
        [Theory]
        [InlineData(false, false, "LawEnforcement")]
        [InlineData(false, true, "LawEnforcement")]
        [InlineData(true, false, "Corporate")]
        [InlineData(true, true, "EnhancedCorporate")]
        public void EditionComesFromTheCorporateLicenceAndTheEnhancedCyberSetting(bool corporateLicensed, bool enhancedCyber, string mode)
        {
            Assert.Equal(mode, ProductTypeConfiguration.GetAxiomMode(corporateLicensed, enhancedCyber).ToString());
        }

        private sealed class FixedMode : IAxiomModeProvider
        {
            private readonly AxiomMode _mode;
            public FixedMode(AxiomMode mode) => _mode = mode;
            public AxiomMode GetAxiomMode() => _mode;
        }
    }
}
