/*
 * Checks that the license form has one link label per package in the embedded
 * OpenSourcePackageInfo JSON, in the same order, each naming its package and linking its project
 * and licence URLs.
 */
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Gartenia.ConwinConnect.WinForms.Tests;

public class LicenseFormTests
{
    [Fact]
    public void EachEmbeddedPackageGetsALabelLinkingItsProjectAndLicence()
    {
        var assembly = typeof(LicenseForm).Assembly;
        using var reader = new StreamReader(assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().Single(name => name.Contains("OpenSourcePackageInfo"))));
        var packages = JArray.Parse(reader.ReadToEnd());

        FormDriver.OnUiThread(() =>
        {
            using var form = new LicenseForm();
            var labels = UIHelper.FindControlsOfTypeRecursively<LinkLabel>(form);

            // Only the label's first line is compared, without a trailing \r, so further lines and
            // either line-break style pass.
            Assert.Equal(packages.Select(package => package.Value<string>("Name")), labels.Select(label => label.Text.Split('\n')[0].TrimEnd('\r')));
            Assert.Equal(packages.Select(package => new[] { package.Value<string>("ProjectUrl"), package.Value<string>("LicenseUrl") }),
                labels.Select(label => label.Links.Cast<LinkLabel.Link>().Select(link => (string)link.LinkData).ToArray()));
        });
    }
}
