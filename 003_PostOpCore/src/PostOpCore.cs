namespace PostOp.Core
{
    /// <summary>
    /// The platform project calls Init at start, so this assembly, whose converters, cells and
    /// controls the XAML pages name, is loaded and kept with the app.
    /// </summary>
    public static class PostOpCore
    {
        public static void Init()
        {
        }
    }
}
