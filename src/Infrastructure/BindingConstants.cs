namespace Ident.Infrastructure
{
    /// <summary>
    /// Names of view-model properties that are raised as changed.
    /// </summary>
    public static class BindingConstants
    {
        /// <summary>The property of the environment selector that lists the standard environments.</summary>
        public const string StandardEnvironmentsGroup = "StandardEnvironmentsGroup";

        /// <summary>The property of the environment selector that lists the cycler environments.</summary>
        public const string CyclerEnvironmentsGroup = "CyclerEnvironmentsGroup";
    }
}
