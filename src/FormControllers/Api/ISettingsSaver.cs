/*
 * Contract for saving a settings map whose keys are setting names.
 */
namespace Gartenia.ConwinConnect.WinForms.FormControllers.Api;

public interface ISettingsSaver
{
    void SaveApplicationSettings(Dictionary<string, string> settings);
}
