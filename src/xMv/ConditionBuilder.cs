namespace xMv
{
    /// <summary>
    /// What the callers of IAutomationWindow build their search conditions from. None of its members
    /// is called yet, so it has none.
    /// </summary>
    internal class ConditionBuilder
    {
    }
}
