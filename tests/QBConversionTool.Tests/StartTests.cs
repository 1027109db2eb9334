/*
 * Tests what happens at start-up: which installed QuickBooks versions the wizard data accepts, and
 * how the update check behaves depending on the version the site offers. Fixture simulates the
 * machine, and RunScenario returns the dialogs shown, one per line.
 */
using System;
using System.Collections.Generic;
using QBConversionTool;
using TestScenarios;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QBConversionTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void WizardDataFindsTheSupportedVersionsThatAreInstalled()
        {
            // Of four installs, only Pro 2011 and the 2012 atom product (listed as Simple Start)
            // are kept; 2008 Pro and 2011 Enterprise are dropped.
            Fixture.Machine("qb 2011 pro", "qb 2012 atom", "qb 2008 pro", "qb 2011 enterprise");
            List<string> found = new List<string>();
            foreach (QBVersion version in Fixture.Wizard().data.installedQBVersions)
            {
                found.Add(version.name + " " + version.installInfo.exePath);
            }
            Assert.Equal(new[] { "QuickBooks Pro 2011 /opt/QuickBooks 2011/pro/qbw32.exe",
                "QuickBooks Simple Start 2012 /opt/QuickBooks 2012/atom/qbw32.exe" }, found);

            // With nothing installed the list is empty, not null.
            Fixture.Machine();
            Assert.Empty(Fixture.Wizard().data.installedQBVersions);
        }

        [Fact]
        public void TheUpdateCheckAsksOnlyWhenTheSiteOffersANewerVersionAndRenewsItsDate()
        {
            const string initial = "ErrorDialog: We suggest that you perform the following steps before proceeding with the QuickBooks Conversion Tool.";
            string[] lines = { "\n" };
            // When 9.9 is offered, a MessageBox asks first; answering No still goes on, and the
            // check is recorded as 0 days ago. When 1.0 is offered, no question is asked.
            Assert.Equal(new[] { "MessageBox", initial, "WizStart", "Last update check 0 days ago", "Returned" },
                Fixture.RunScenario("update", "9.9", "No").Split(lines, StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains("Last update check 0 days ago", Fixture.RunScenario("update", "9.9", "Yes"));
            Assert.Equal(new[] { initial, "WizStart", "Last update check 0 days ago", "Returned" },
                Fixture.RunScenario("update", "1.0").Split(lines, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
