// Stand-in for the Android host: the platform's own resource ids (android.R), those the code names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StatePressed = 16842919;
            public const int StateChecked = 16842912;
            public const int StateSelected = 16842913;
            public const int StateFocused = 16842908;
            public const int StateEnabled = 16842910;
        }

        public sealed class Color
        {
            public const int Transparent = 17170445;
            public const int White = 17170443;
            public const int Black = 17170444;
        }

        public sealed class Id
        {
            public const int Content = 16908290;
        }

        public sealed class Style
        {
            public const int ThemeTranslucentNoTitleBar = 16973840;
        }
    }
}
