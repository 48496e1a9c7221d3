/*
 * Builds a small Autofac container from EarlyCommandLineModule plus a FakeDialogService and a
 * CountingShutdown that bumps _shutdowns, then checks what the command line turns into. For an
 * accepted command line it checks the case folder, launch mode and flags; for a refusal it checks
 * the one message shown and the one shutdown request. Each test gets its own root folder under the
 * temp path, created by the constructor and deleted with its contents by Dispose. MakeCase fills a
 * subfolder with what the case should look like before Build is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Autofac;
using Autofac.Core;
using Xunit;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Modules.EarlyModules;
using Zaldaro.Localization;

namespace Zaldaro.IEF.Examine.Tests
{
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// A fresh name per instance keeps tests apart, since xUnit creates a new class instance
        /// for each test and Dispose removes the whole tree.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "examine-cli-" + Guid.NewGuid().ToString("N"));
        private readonly FakeDialogService _dialogs = new FakeDialogService();
        /// <summary>
        /// Counted by the CountingShutdown closure: 0 after an accepted command line, 1 after each
        /// refusal below.
        /// </summary>
        private int _shutdowns;

        public CommandLineTests() => Directory.CreateDirectory(_root);

        public void Dispose() => Directory.Delete(_root, true);

        /// <summary>
        /// Registers the two instances after the module; Autofac resolves a service to its last
        /// registration, so these take the place of any the module registers itself.
        /// </summary>
        private IContainer Build(params string[] args)
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new EarlyCommandLineModule(args));
            builder.RegisterInstance<IDialogService>(_dialogs);
            builder.RegisterInstance<IShutdownWrapper>(new CountingShutdown(() => _shutdowns++));
            return builder.Build();
        }

        /// <summary>
        /// Makes _root/folder and returns that folder, not the file. garbage writes a text file
        /// named Case.mfdb; otherwise a userVersion writes a real SQLite database; with neither,
        /// the folder holds no case file at all.
        /// </summary>
        private string MakeCase(string folder, long? userVersion, bool garbage = false)
        {
            var dir = Path.Combine(_root, folder);
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "Case.mfdb");
            if (garbage)
                File.WriteAllText(file, "this is not a database, just some text that is long enough to look at");
            else if (userVersion != null)
                using (var connection = new SQLiteConnection("Data Source=" + file))
                {
                    connection.Open();
                    using (var command = new SQLiteCommand("CREATE TABLE t(x); PRAGMA user_version = " + userVersion, connection))
                        command.ExecuteNonQuery();
                }
            return dir;
        }

        [Fact]
        public void NoArgumentGivesNoCaseAndDefaultModeAfterSqliteIsLoaded()
        {
            using (var container = Build())
            {
                // With no arguments the app must still resolve, and the parameters hold no case,
                // the Default mode and no message.
                Assert.NotNull(container.Resolve<IIefExamineApp>());
                var parameters = container.Resolve<ICommandLineParameters>();
                Assert.Null(parameters.CasePath);
                Assert.Equal(LaunchMode.Default, parameters.Mode);
                Assert.Empty(_dialogs.Shown);
            }
        }

        [Fact]
        public void CaseFilePathGivesItsFolderAndFlagsAreRead()
        {
            var dir = MakeCase("direct", 3);
            // The argument names the file in other letter case, and the expected CasePath is the
            // folder around it; a case with user_version 3 is accepted and nothing shuts down.
            using (var container = Build(Path.Combine(dir, "CASE.MFDB"), "--mode=filesystem", "--no-ae", "--portable-case"))
            {
                var parameters = container.Resolve<ICommandLineParameters>();
                Assert.Equal(dir, parameters.CasePath);
                Assert.Equal(LaunchMode.FileSystem, parameters.Mode);
                Assert.True(parameters.DisableAEServer);
                Assert.True(parameters.IsPortableCase);
                Assert.Equal(0, _shutdowns);
            }
        }

        [Fact]
        public void MfexUrlFindsTheCaseFileOneLevelDown()
        {
            var dir = MakeCase(Path.Combine("url", "inner"), 0);
            // The URL names the outer folder; the case file sits in its inner subfolder with
            // user_version 0, and CasePath is expected to be that inner folder.
            using (var container = Build("mfex:" + Path.Combine(_root, "url")))
            {
                var parameters = container.Resolve<ICommandLineParameters>();
                Assert.Equal(dir, parameters.CasePath);
                Assert.False(parameters.DisableAEServer);
            }
        }

        [Fact]
        public void FiveArgumentsAreRefusedWithAMessageAndShutdown()
        {
            using (var container = Build("a", "b", "c", "d", "e"))
            {
                // The provider is resolved and called directly so its null result can be checked.
                Assert.Null(container.Resolve<ICommandLineParameterProvider>().ParseCommandLineParameters());
                Assert.Equal(ExamineStrings.CommandLine_InvalidArguments, Assert.Single(_dialogs.Shown).Content);
                Assert.Equal(1, _shutdowns);
            }
        }

        [Fact]
        public void MissingCaseFolderFailsTheFirstResolve()
        {
            using (var container = Build(Path.Combine(_root, "nowhere")))
            {
                // Here the refusal surfaces as an exception from the resolve, which Autofac wraps
                // in DependencyResolutionException, yet the message and the shutdown request still
                // happen once each.
                Assert.Throws<DependencyResolutionException>(() => container.Resolve<ICommandLineParameters>());
                Assert.Equal(ExamineStrings.CommandLine_InvalidCasePath, Assert.Single(_dialogs.Shown).Content);
                Assert.Equal(1, _shutdowns);
            }
        }

        /// <summary>
        /// Rows of userVersion, garbage, expected message and title format: no case file gives
        /// NotFound, a text file gives the SQLite error, version 1 is too old and version 4 too
        /// new, while the other tests accept 0 and 3.
        /// </summary>
        public static IEnumerable<object[]> RefusedSchemas()
        {
            yield return new object[] { null, false, ExamineStrings.OpenCaseDialog_NotFound, ExamineStrings.CaseOptimization_Title };
            yield return new object[] { null, true, ExamineStrings.OpenCaseDialog_SqliteError, ExamineStrings.CaseOptimization_Title };
            yield return new object[] { 1L, false, ExamineStrings.CaseOptimization_CLI_CaseTooOld_Error, ExamineStrings.CaseOptimization_Title };
            yield return new object[] { 4L, false, ExamineStrings.OpenCase_ErrorCaseTooNew_Message, ExamineStrings.CaseOptimization_Title };
        }

        [Theory]
        [MemberData(nameof(RefusedSchemas))]
        public void RefusedSchemaShowsItsMessageAndAsksForShutdown(long? userVersion, bool garbage, string message, string title)
        {
            var dir = MakeCase("schema", userVersion, garbage);
            using (var container = Build(dir))
            {
                Assert.Null(container.Resolve<ICommandLineParameterProvider>().ParseCommandLineParameters());
                var shown = Assert.Single(_dialogs.Shown);
                Assert.Equal(message, shown.Content);
                // The title is a format string filled with the product name before comparing.
                Assert.Equal(string.Format(title, ExamineStrings.Global_Title_ProductName), shown.Title);
                Assert.Equal(1, _shutdowns);
            }
        }

        private class CountingShutdown : IShutdownWrapper
        {
            private readonly Action _onShutdown;
            public CountingShutdown(Action onShutdown) => _onShutdown = onShutdown;
            public void Shutdown() => _onShutdown();
        }
    }
}
