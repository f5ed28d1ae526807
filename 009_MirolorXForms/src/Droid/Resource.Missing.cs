namespace Mirolor.XForms.Droid
{
    /// <summary>
    /// The resource ids this library's code names that its Resource designer pieces lack (the
    /// Style and Xml pieces are not in the repo). The values are those PostOp.Core.Droid's
    /// Resource (part 004), which merges this library's resources, gives the same names.
    /// </summary>
    public partial class Resource
    {
        public partial class Style
        {
            public static int ChattingUISplit = 2131165218;
        }

        public partial class Xml
        {
            public static int mimetypes = 2131034112;
        }
    }
}
