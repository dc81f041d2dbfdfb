/*
 * Describes a window reached through UI Automation, exposing its handle, class name, bounds,
 * visibility, enabled state and root element, plus value setting and condition-based element
 * search.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using xMv;

namespace WindowAutomation
{
    internal interface IAutomationWindow
    {
        nint WindowHandle();
        string ClassName();
        Rect BoundingRectangle();
        Rect ClientRectangle();
        bool IsVisible();
        bool IsEnabled();
        AutomationElement RootElement();
        void SetValue(string format, string name);
        /// <summary>
        /// Callers get a ConditionBuilder and return the Condition to match.
        /// </summary>
        AutomationElement FindFirstElement(Func<ConditionBuilder, System.Windows.Automation.Condition> builder);
        AutomationElement FindFirstDescendant(Func<ConditionBuilder, System.Windows.Automation.Condition> builder);
    }
}
