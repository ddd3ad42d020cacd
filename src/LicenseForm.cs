/*
 * Shows a Windows Forms dialog that lists open-source packages as clickable link labels, built
 * from a JSON resource embedded in the assembly. The constructor first creates the designer
 * controls. It then reads and deserializes the package list and adds one label per package to the
 * flow panel. Each label carries two links, one on the package name and one on the license text,
 * and a single shared click handler opens the URL stored in the clicked link.
 */
using System.Reflection;
using System.Runtime.Versioning;
using Newtonsoft.Json;

namespace Gartenia.ConwinConnect.WinForms;

/// <summary>
/// Stellt das Formular für die Lizenzinformationen zuvor ausgewählter Pakete dar.
/// </summary>
[SupportedOSPlatform("windows")]
public class LicenseForm : Form
{
    /// <summary>
    /// Erstellt eine neue Instanz von <see cref="LicenseForm"/>.
    /// </summary>
    /// <remarks>
    /// Der Konstruktor instanziiert die Steuerelemente des Formulars und fügt diesen die zu anzeigenden Informationen hinzu.
    /// </remarks>
    public LicenseForm()
    {
        // This must run first, because it creates flPnlLicenseInformation, which the population
        // step below adds labels to.
        InitializeComponent();

        List<NugetPackageInformation> packageInformation = ExtractPackageInformation();
        PopulateFormWithPackageInformation(packageInformation);
    }

    /// <summary>
    /// Ermittelt die für die Lizenzinformationen benötigten im Projektpaket eingebetteten Ressourcen.
    /// </summary>
    /// <returns>Eine Liste von <see cref="NugetPackageInformation"/> Objekten.</returns>
    static List<NugetPackageInformation> ExtractPackageInformation()
    {
        // The resource is looked up in the assembly of the code that called this method.
        Assembly assembly = Assembly.GetCallingAssembly();
        // Single throws if no resource name, or more than one, contains the substring, so exactly
        // one matching resource must be embedded.
        string resourceName = assembly.GetManifestResourceNames()
            .Where(name => name.Contains("OpenSourcePackageInfo"))
            .Single();

        List<NugetPackageInformation> packageInformation;
        using (Stream? jsonStream = assembly.GetManifestResourceStream(resourceName))
        using (StreamReader jsonReader = new(jsonStream!))
        {
            // A null result, for example from a JSON literal null, becomes an empty list, so the
            // form then shows no labels.
            packageInformation = JsonConvert.DeserializeObject<List<NugetPackageInformation>>(jsonReader.ReadToEnd()) ?? [];
        }
        
        return packageInformation;
    }

    /// <summary>
    /// Legt von der Zahl der übergebenen Pakete <see cref="LinkLabel"/>-Steuerelemente an und füt diese
    /// dem <see cref="FlowLayoutPanel"/> dieses Formulars hinzu.
    /// </summary>
    /// <param name="packageInformation">Eine Liste von <see cref="NugetPackageInformation"/> Objekten</param>
    void PopulateFormWithPackageInformation(List<NugetPackageInformation> packageInformation)
    {
        // Labels are added in list order; the panel flows top-down without wrapping, so they stack
        // vertically and scroll when they overflow.
        foreach (NugetPackageInformation package in packageInformation)
        {
            LinkLabel newLabel = BuildLinkLabelFor(package);
            this.flPnlLicenseInformation.Controls.Add(newLabel);
        }
    }

    /// <summary>
    /// Fügt einem <see cref="LinkLabel"/> die entsprechenden <see cref="LinkLabel"/>-<see cref="LinkLabel.Link"/>-Objekte
    /// mit aus der Projektdatei extrahierten Informationen hnzu.
    /// </summary>
    /// <param name="packageInformation">Ein <see cref="NugetPackageInformation"/> Objekt</param>
    /// <returns>Ein konfiguriertes <see cref="LinkLabel"/> Steuerelement.</returns>
    LinkLabel BuildLinkLabelFor(NugetPackageInformation packageInformation)
    {
        string name = packageInformation.Name;
        string version = packageInformation.Version;
        string license = packageInformation.License;

        string text = name + Environment.NewLine + "Version: " + version + ", Lizenz: " + license;

        // Searching from name.Length skips a license string that also appears inside the name.
        // With name "MIT.Lib" (length 7) and license "MIT", the match at index 0 is skipped and
        // the one after "Lizenz: " is found.
        int positionOfLicense = text.IndexOf(license, name.Length);

        LinkLabel label = new()
        {
            AutoSize = true,
            Name = "lnklbl" + name,
            Text = text,
            Margin = new Padding(3, 0, 3, 10),
        };

        // The name link covers characters 0 to name.Length, and its LinkData is the project URL
        // that the click handler later reads.
        label.Links.Add(new LinkLabel.Link(0, name.Length, packageInformation.ProjectUrl));
        // The license link covers the license text at the position found above, and carries the
        // license URL.
        label.Links.Add(new LinkLabel.Link(positionOfLicense, license.Length, packageInformation.LicenseUrl));

        // Every label uses the same handler, which tells the links apart through e.Link.
        label.LinkClicked += OnLinkLabelLinkClicked;

        return label;
    }

    /// <summary>
    /// Öffnet im Browser des Benutzers die hinterlegte URL des Link-Objekts, welches
    /// geklickt wurde.
    /// </summary>
    /// <param name="sender">Das <see cref="LinkLabel"/>, das den Event-Handler ausgelöst hat.</param>
    /// <param name="e">Enthält Informationen über den Teil des Steuerelements, welcher die Link-Daten enthält.</param>
    void OnLinkLabelLinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
    {
        if (e.Link is not null && e.Link.LinkData is not null)
        {
            // Marks the link as visited so it is drawn in the visited-link color.
            e.Link.Visited = true;

            // The URL is passed as an argument to explorer.exe through the shell, which opens it
            // in the user's browser.
            System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo("explorer.exe", (string)e.Link.LinkData)
                    { UseShellExecute = true }
            );
        }
        else
        {
            // Reached when the clicked link has no data, for example when the package's URL was
            // null in the JSON.
            MessageBox.Show(
                "An diesem Link ist kein gültiges Ziel hinterlegt.",
                "Hoppla, da ist was schief gelaufen...",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
            );
        }
    }

    #region Designer-Code

    System.ComponentModel.IContainer? components = null;

    GroupBox gbxLicenseInformation;
    Label lblPackageReplacementNotice;
    FlowLayoutPanel flPnlLicenseInformation;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the controls are configured and resumed at the end, so the form is
    /// laid out once rather than after every property change.
    /// </summary>
    void InitializeComponent()
    {
        this.gbxLicenseInformation = new System.Windows.Forms.GroupBox();
        this.flPnlLicenseInformation = new System.Windows.Forms.FlowLayoutPanel();
        this.lblPackageReplacementNotice = new System.Windows.Forms.Label();
        this.gbxLicenseInformation.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxLicenseInformation
        // 
        this.gbxLicenseInformation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.gbxLicenseInformation.Controls.Add(this.flPnlLicenseInformation);
        this.gbxLicenseInformation.Font = new System.Drawing.Font("Segoe UI", 11F);
        this.gbxLicenseInformation.ForeColor = System.Drawing.SystemColors.ControlDark;
        this.gbxLicenseInformation.Location = new System.Drawing.Point(12, 12);
        this.gbxLicenseInformation.Name = "gbxLicenseInformation";
        this.gbxLicenseInformation.Size = new System.Drawing.Size(460, 402);
        this.gbxLicenseInformation.TabIndex = 0;
        this.gbxLicenseInformation.TabStop = false;
        this.gbxLicenseInformation.Text = "Open-Source-Pakete und -Lizenzen";
        // 
        // flPnlLicenseInformation
        // 
        this.flPnlLicenseInformation.AutoScroll = true;
        this.flPnlLicenseInformation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flPnlLicenseInformation.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.flPnlLicenseInformation.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.flPnlLicenseInformation.ForeColor = System.Drawing.SystemColors.ControlText;
        this.flPnlLicenseInformation.Location = new System.Drawing.Point(3, 23);
        this.flPnlLicenseInformation.Name = "flPnlLicenseInformation";
        this.flPnlLicenseInformation.Size = new System.Drawing.Size(454, 376);
        this.flPnlLicenseInformation.TabIndex = 0;
        this.flPnlLicenseInformation.WrapContents = false;
        // 
        // lblPackageReplacementNotice
        // 
        this.lblPackageReplacementNotice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.lblPackageReplacementNotice.ForeColor = System.Drawing.SystemColors.ControlDark;
        this.lblPackageReplacementNotice.Location = new System.Drawing.Point(12, 417);
        this.lblPackageReplacementNotice.Name = "lblPackageReplacementNotice";
        this.lblPackageReplacementNotice.Size = new System.Drawing.Size(460, 35);
        this.lblPackageReplacementNotice.TabIndex = 1;
        this.lblPackageReplacementNotice.Text = "Bitte wenden Sie sich bezüglich des Austauschs von Paketen \r\nunter der LGPL-Lizenz" +
    " an Ihren Administrator";
        this.lblPackageReplacementNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // LicenseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ControlLight;
        this.ClientSize = new System.Drawing.Size(484, 461);
        this.Controls.Add(this.lblPackageReplacementNotice);
        this.Controls.Add(this.gbxLicenseInformation);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "LicenseForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Lizenzen";
        this.gbxLicenseInformation.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
