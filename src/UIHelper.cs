/*
 * Gathers every control of the given type below a parent by depth-first search, excluding the
 * parent itself. Each match is listed before its own descendants.
 */
namespace Gartenia.ConwinConnect.WinForms;

public static class UIHelper
{
    public static List<TControl> FindControlsOfTypeRecursively<TControl>(Control parent) where TControl : Control
    {
        var controls = new List<TControl>();

        foreach (Control childControl in parent.Controls)
        {
            if (childControl is TControl targetControl)
            {
                controls.Add(targetControl);
            }

            // Matching controls are searched too, so nested controls of the same type are also
            // found.
            if (childControl.HasChildren)
            {
                controls.AddRange(FindControlsOfTypeRecursively<TControl>(childControl));
            }
        }

        return controls;
    }
}
