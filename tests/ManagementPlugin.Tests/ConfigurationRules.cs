/*
 * Exercises the configuration view models, the validator and the C3ServerConfiguration item
 * mapping directly, mostly without the admin client. Create runs once with bad input, to check
 * that each field group reports its own message while nothing is saved and no error question is
 * asked, and once with a wrong password, where the answer to the error interaction decides whether
 * anything is saved. One test shows a Windows Forms dialog twice to check that the loading picture
 * box stays hidden after the view is activated again. The last maps a full configuration to a VMS
 * item, saves and reloads it, and checks that every property survives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using RENMETIX.Milestone.Common;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.Models.Validation;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration;
using RENMETIX.Milestone.ManagementPlugin.Views.Configuration;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Interfaces;
using VideoOS.Platform;
using Xunit;

namespace ManagementPlugin.Tests
{
    /// <summary>
    /// The rules the configuration jobs rest on: validation messages per field group, the retry/cancel
    /// path after a failed check, and how a configuration is kept in a VMS item.
    /// </summary>
    [Collection(PluginCollection.Name)]
    public class ConfigurationRules
    {
        private readonly PluginFixture fixture;

        public ConfigurationRules(PluginFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public async Task Create_ShowsValidationMessagesPerGroupAndCreatesNothing()
        {
            var general = new GeneralConfigurationViewModel(false);
            // Host and port are both bad here, and the expected networking message is the first
            // error followed by ", [...]", the form a group takes when it holds more than one
            // error.
            var c3 = new C3ConfigurationViewModel(false) { C3Host = "ftp://server", C3Port = "0" };
            var milestone = new MilestoneConfigurationViewModel(false) { EventPort = "70000" };
            var viewModel = new ConfigurationViewModel(general, c3, milestone, false);
            var errorsRaised = 0;
            // The handler counts calls and answers CANCEL; the zero count asserted below shows
            // that failed validation ends Create before the error interaction is raised.
            viewModel.HandleCreateError.RegisterHandler(context => { errorsRaised++; context.SetOutput(ErrorRecoveryOption.CANCEL); });

            await viewModel.Create.Execute().DefaultIfEmpty();

            // ToSave stays null, so a failed Create leaves the caller nothing to save.
            Assert.Null(viewModel.ToSave);
            Assert.Equal(0, errorsRaised);
            Assert.Equal(Strings.ServerValidationNameError, general.NameErrorMessage);
            Assert.Equal(Strings.ServerValidationHostError + ", [...]", c3.NetworkingErrorMessage);
            Assert.Equal(Strings.ServerValidationUsernameError + ", [...]", c3.CredentialsErrorMessage);
            Assert.Equal(Strings.ServerValidationMilestoneHostError, milestone.NetworkingErrorMessage);
            Assert.Equal(Strings.ServerValidationPortError, milestone.EventPortErrorMessage);

            // While editing, a group is checked on its own once touched.
            general.Name = "Server";
            Assert.Empty(general.NameErrorMessage);
            // A name made only of whitespace counts as missing and brings the name error back.
            general.Name = " ";
            Assert.Equal(Strings.ServerValidationNameError, general.NameErrorMessage);
        }

        [Fact]
        public async Task Validator_LeavesUntouchedCredentialsUncheckedUntilEdited()
        {
            var config = new C3ServerConfiguration { Name = "Server", C3Host = "http://platform", C3Port = "44444", MilestonePort = "80", AnalyticsEventPort = "9090" };
            // The validator is built over a ChangeObserver of this same config, so with username
            // and password never set, the first validation still returns no errors.
            var validator = new ServerConfigValidator(new ChangeObserver(config));

            Assert.Empty(await validator.ValidateAsync(config));

            // Setting the username, even to whitespace, makes the credentials count as edited, and
            // the result then holds only the C3CredentialsError key.
            config.C3Username = " ";
            Assert.Equal(new[] { ServerConfigValidator.C3CredentialsError }, (await validator.ValidateAsync(config)).Keys);
        }

        [Fact]
        public Task MilestoneTestSpinner_StaysHiddenWhenTheViewIsShownAgain() => fixture.OnUi(() =>
        {
            // Closing a dialog destroys its handles (deactivation); showing it again activates the view again.
            using (var form = new Form())
            {
                var view = new MilestoneConfigurationView(false);
                form.Controls.Add(view);
                // The spinner is found by its control name, so renaming it in the designer breaks
                // this lookup.
                var spinner = PluginFixture.Find<PictureBox>(view).Single(p => p.Name == "pbMilestoneLoading");
                var shown = new List<bool>();
                form.VisibleChanged += (s, e) =>
                {
                    if (form.Visible)
                    {
                        // BeginInvoke defers the reading and the close until the dialog's message
                        // loop runs, so visibility is recorded after the view has been shown, not
                        // during the show.
                        form.BeginInvoke((Action)(() => { shown.Add(spinner.Visible); form.Close(); }));
                    }
                };

                // Each ShowDialog blocks until the queued close runs; the second call shows the
                // same form and view again.
                form.ShowDialog();
                form.ShowDialog();

                // One entry per showing, and both must be false.
                Assert.Equal(new[] { false, false }, shown);
            }
            // Nothing is awaited here, but OnUi takes a delegate that returns a task.
            return Task.CompletedTask;
        });

        [Theory]
        [InlineData(ErrorRecoveryOption.RETRY)]
        [InlineData(ErrorRecoveryOption.CANCEL)]
        public async Task Create_WithWrongPassword_AsksAndSavesOnlyOnRetry(ErrorRecoveryOption answer)
        {
            var general = new GeneralConfigurationViewModel(false) { Name = "Server" };
            // Only the password is wrong, so validation passes and the failure comes from the
            // login against the fixture's server.
            var c3 = new C3ConfigurationViewModel(false) { C3Host = fixture.Host, C3Port = fixture.Port.ToString(), C3Username = "admin", C3Password = "wrong" };
            var milestone = new MilestoneConfigurationViewModel(false) { Host = "localhost", Username = "vms", Password = "secret" };
            var viewModel = new ConfigurationViewModel(general, c3, milestone, false);
            string message = null;
            // Answers as the error dialog's user would; RETRY saves anyway, as the add dialog does.
            viewModel.HandleCreateError.RegisterHandler(async context =>
            {
                // Input carries the error text the dialog would show.
                message = context.Input;
                context.SetOutput(answer);
                if (answer == ErrorRecoveryOption.RETRY)
                {
                    await viewModel.ForceCreate.Execute();
                }
            });

            await viewModel.Create.Execute().DefaultIfEmpty();

            Assert.Contains("Wrong user name or password", message);
            // ToSave is set only when the handler ran ForceCreate, that is, only for RETRY.
            Assert.Equal(answer == ErrorRecoveryOption.RETRY, viewModel.ToSave != null);
        }

        [Fact]
        public void ServerConfiguration_RoundTripsThroughItemProperties()
        {
            var config = new C3ServerConfiguration
            {
                Name = "Server", C3Host = "http://platform", C3Port = "44444", C3APIToken = "token", C3Username = "user", C3Password = "pass",
                MilestoneHost = "vms", MilestonePort = "80", MilestoneUsername = "vmsuser", MilestonePassword = "vmspass", AnalyticsEventPort = "9090",
                AuthenticationKind = MilestoneAuthenticationKind.Windows, NodeId = 3, DeviceId = 4
            };

            // The round trip goes through the platform's configuration store, not just the two
            // mapping methods.
            var item = C3ServerConfiguration.ToMilestoneItem(config);
            Configuration.Instance.SaveItemConfiguration(MilestoneGuids.C3ManagementPluginId, item);
            var stored = Configuration.Instance.GetItemConfiguration(MilestoneGuids.C3ManagementPluginId, MilestoneGuids.C3ServerKind, item.FQID.ObjectId);
            var loaded = new C3ServerConfiguration();
            loaded.SetPropertiesFromMilestoneItem(stored);

            // The alarm plug-in reads these three keys itself.
            Assert.Equal(new[] { "http://platform", "44444", "token" }, new[] { stored.Properties["c3Host"], stored.Properties["c3Port"], stored.Properties["c3APIToken"] });
            // ObjectId is not taken from config but from the saved item's FQID, so it is checked
            // here and left out of the loop.
            Assert.Equal(item.FQID.ObjectId.ToString(), loaded.ObjectId);
            // Reflection compares every property declared on C3ServerConfiguration itself and
            // skips inherited ones, so a property added there must survive the round trip or this
            // loop fails.
            foreach (var property in typeof(C3ServerConfiguration).GetProperties().Where(p => p.DeclaringType == typeof(C3ServerConfiguration) && p.Name != "ObjectId"))
            {
                Assert.Equal(property.GetValue(config), property.GetValue(loaded));
            }

            // A blank configuration still gives a URL the REST client can be built with.
            var blank = new C3ServerConfiguration().ToConnectionConfiguration();
            Assert.Equal("http://localhost", blank.Host);
            Assert.Equal(44444, blank.Port);
            Assert.NotNull(new C3Proxy(blank));
        }
    }
}
