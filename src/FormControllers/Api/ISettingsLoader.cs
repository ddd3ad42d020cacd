/*
 * Contract for reading the current application settings from the service.
 */
using Gartenia.ConwinConnect.WinForms.Config;

namespace Gartenia.ConwinConnect.WinForms.FormControllers.Api;

public interface ISettingsLoader
{
    ApplicationConfig LoadCurrentApplicationSettings();
}
