/*
 * Each test starts the licence activator as a program start would, against a licence server that
 * refuses everything, and checks the trial, refusal, user-file, list and update results. The
 * server and its environment settings are set up once for the whole run; a new GUID share folder
 * gives each test a fresh user file. Passing a test's folder to Start again reads that same file
 * back, which is how a later program start is tested. Several tests edit the user file directly
 * with WebUserInformation.Encryption before that restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using LinkToolUv.Tests.Support;
using ServiceTool.WebActivation;
using ServiceTool.WebActivation.Manager;
using ServiceTool.WebActivation.Models;
using Xunit;

namespace LinkToolUv.Tests.WebActivation
{
    // WebLicenseActivator is static: its tests share one class so that they run one after another.
    public class WebLicenseActivatorTests
    {
        const string AppName = "Link Tool UV";

        // A start of the program with its own user file: TopWindow's CheckWebActivation.
        static string Start(string shareFolder = null)
        {
            // Reading Address starts the server and sets its environment variables before
            // Initialize can read them.
            _ = LicenseServerStandIn.Address;
            shareFolder ??= Guid.NewGuid().ToString("N");
            WebLicenseActivator.Initialize(AppName, shareFolder, null);
            return shareFolder;
        }

        [Fact]
        public void FirstStartGivesTheThirtyDayTrialWhichThenEnds()
        {
            var folder = Start();

            Assert.Equal(30, WebLicenseActivator.RemainDays);
            Assert.True(WebLicenseActivator.CanUsage);
            Assert.Equal(ApprovalMessageStatus.TrialPeriod, WebLicenseActivator.ApprovalMessageState);

            var user = WebLicenseActivator.GetUserInformation();
            // Backdating the creation by 31 days and saving it makes the next start see an expired
            // 30-day trial.
            user.Created = DateTime.Now.AddDays(-31);
            WebUserInformation.Encryption(WebLicenseActivator.UserInforFilePath, user);
            Start(folder);

            Assert.Equal(0, WebLicenseActivator.RemainDays);
            Assert.False(WebLicenseActivator.CanUsage);
        }

        [Fact]
        public async Task RefusingServerMakesARegisteredUserRefusedForGood()
        {
            var folder = Start();
            var user = WebLicenseActivator.GetUserInformation();
            // A registration ID makes the user count as registered.
            user.RegistrationID = "12345";
            WebUserInformation.Encryption(WebLicenseActivator.UserInforFilePath, user);
            // The controller checks the user that the last registration sent (here a refused re-application).
            await Assert.ThrowsAsync<AggregateException>(() => WebLicenseActivator.UserRegistration(user));

            // The refused registration makes the login fail and leaves the user refused.
            Assert.False(await WebLicenseActivator.GetLogin());
            Assert.True(WebLicenseActivator.Refused);
            Assert.False(WebLicenseActivator.CanUsage);

            // The refusal survives a restart because it was stored in the user file.
            Start(folder);
            Assert.True(WebLicenseActivator.GetUserInformation().IsRefused);
            Assert.True(WebLicenseActivator.Refused);
            Assert.Equal(0, WebLicenseActivator.RemainDays);
            Assert.False(WebLicenseActivator.CanUsage);
        }

        [Fact]
        public async Task RegistrationFailsWithTheServersMessage()
        {
            Start();
            var user = WebLicenseActivator.RegistCommonUserImformation(WebLicenseActivator.GetUserInformation(), "none");
            user.CompanyName = "Calsanor";
            user.Country = "España";

            var ex = await Assert.ThrowsAsync<AggregateException>(() => WebLicenseActivator.UserRegistration(user));

            // The exception text starts with the message the server sent.
            Assert.StartsWith("Refused by the stand-in licence server", ex.Message);
            Assert.False(WebLicenseActivator.GetUserInformation().HasRegistrationID);
            Assert.False(WebLicenseActivator.CanDirectUserInformation);
        }

        [Fact]
        public void UserFileReadsBackWhatWasWrittenAndADamagedOneGivesNoTrial()
        {
            var folder = Start();
            var path = WebLicenseActivator.UserInforFilePath;
            var created = new DateTime(2025, 7, 10, 8, 30, 0);
            WebUserInformation.Encryption(path, new WebUserInformation { CompanyName = "Calsanor", Country = "España", RegistrationID = "42", Status = "WatingForApproval", Created = created });

            var read = WebUserInformation.Decryption(path, true);

            // The company name must not appear as plain text in the written file.
            Assert.DoesNotContain("Calsanor", File.ReadAllText(path));
            Assert.Equal(("Calsanor", "España", "42", created), (read.CompanyName, read.Country, read.RegistrationID, read.Created));
            Assert.True(read.IsWatingForApproval);

            File.WriteAllText(path, "damaged");
            // Content that cannot be decrypted makes Decryption throw.
            Assert.ThrowsAny<Exception>(() => WebUserInformation.Decryption(path, true));
            // On restart the damaged file gives no trial days.
            Start(folder);
            Assert.Equal(0, WebLicenseActivator.RemainDays);
            Assert.False(WebLicenseActivator.CanUsage);
        }

        [Fact]
        public void CountryAndRegionListsLoadFromTheResources()
        {
            var countries = ComboBoxItemProvider.CountryComboItems();
            var regions = ComboBoxItemProvider.RegionComboItems();

            // These counts are the numbers of entries loaded from the resources.
            Assert.Equal(246, countries.Length);
            Assert.Contains(new KeyValuePair<string, string>("Baréin", "Baréin"), countries);
            Assert.Equal(8, regions.Length);
            Assert.Contains(new KeyValuePair<string, string>("NorthAmerica", "Área United North America"), regions);
        }

        [Fact]
        public void ReleaseNotesShowTheSavedListAndDropVersionsNotInstalled()
        {
            Start();
            UpdateListItemManager.Write(new[] {
                new UpdateListItem { version = "2.54.0.0", DetailContents = new[] { new UpdateDetailContent { content = "new" } }, DetailHelpContents = new[] { new UpdateDetailContent { content = "新" } } },
                new UpdateListItem { version = "2.53.0.0", DetailContents = new[] { new UpdateDetailContent { content = "old" } } },
            });

            // With false, the DetailContents of both items come back, newer version first.
            Assert.Equal(new[] { "new", "old" }, WebLicenseActivator.GetUpdateInformations(false).Select(x => x.content));
            // With true only DetailHelpContents are read, and the older item has none.
            Assert.Equal(new[] { "新" }, WebLicenseActivator.GetUpdateInformations(true).Select(x => x.content));

            WebLicenseActivator.RollbackUpdateHistory("2.53.0.0");
            Assert.Equal(new[] { "old" }, WebLicenseActivator.GetUpdateInformations(false).Select(x => x.content));
        }

        [Fact]
        public async Task UpdateCheckOffersNothingAndTheDownloadIsRefused()
        {
            Start();

            Assert.False(await WebLicenseActivator.GetUpdate());
            // The refusing server answers the download request with 403 Forbidden.
            Assert.Equal(HttpStatusCode.Forbidden, (await WebLicenseActivator.GetUpdateFileResponse()).StatusCode);
        }
    }
}
