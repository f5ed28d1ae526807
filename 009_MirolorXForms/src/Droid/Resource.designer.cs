#pragma warning disable 1591

namespace Mirolor.XForms.Droid {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        static Resource() {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        public partial class Animation {
            
            // aapt resource value: 0x7f040000
            public static int abc_fade_in = 2130968576;
            
            // aapt resource value: 0x7f040001
            public static int abc_fade_out = 2130968577;
            
            // aapt resource value: 0x7f040002
            public static int abc_grow_fade_in_from_bottom = 2130968578;
            
            // aapt resource value: 0x7f040003
            public static int abc_popup_enter = 2130968579;
            
            // aapt resource value: 0x7f040004
            public static int abc_popup_exit = 2130968580;
            
            // aapt resource value: 0x7f040005
            public static int abc_shrink_fade_out_from_bottom = 2130968581;
            
            // aapt resource value: 0x7f040006
            public static int abc_slide_in_bottom = 2130968582;
            
            // aapt resource value: 0x7f040007
            public static int abc_slide_in_top = 2130968583;
            
            // aapt resource value: 0x7f040008
            public static int abc_slide_out_bottom = 2130968584;
            
            // aapt resource value: 0x7f040009
            public static int abc_slide_out_top = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public static int base_slide_remain = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public static int base_slide_right_in = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public static int base_slide_right_out = 2130968588;
            
            // aapt resource value: 0x7f04000d
            public static int fab_in = 2130968589;
            
            // aapt resource value: 0x7f04000e
            public static int fab_out = 2130968590;
            
            // aapt resource value: 0x7f04000f
            public static int snackbar_in = 2130968591;
            
            // aapt resource value: 0x7f040010
            public static int snackbar_out = 2130968592;
            
            // aapt resource value: 0x7f040011
            public static int umeng_socialize_fade_in = 2130968593;
            
            // aapt resource value: 0x7f040012
            public static int umeng_socialize_fade_out = 2130968594;
            
            // aapt resource value: 0x7f040013
            public static int umeng_socialize_shareboard_animation_in = 2130968595;
            
            // aapt resource value: 0x7f040014
            public static int umeng_socialize_shareboard_animation_out = 2130968596;
            
            // aapt resource value: 0x7f040015
            public static int umeng_socialize_slide_in_from_bottom = 2130968597;
            
            // aapt resource value: 0x7f040016
            public static int umeng_socialize_slide_out_from_bottom = 2130968598;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public partial class Attribute {
            
            // aapt resource value: 0x7f010109
            public static int CCPactionMenuTextAppearance = 2130772233;
            
            // aapt resource value: 0x7f01010a
            public static int CCPactionMenuTextColor = 2130772234;
            
            // aapt resource value: 0x7f010097
            public static int actionBarDivider = 2130772119;
            
            // aapt resource value: 0x7f010098
            public static int actionBarItemBackground = 2130772120;
            
            // aapt resource value: 0x7f010091
            public static int actionBarPopupTheme = 2130772113;
            
            // aapt resource value: 0x7f010096
            public static int actionBarSize = 2130772118;
            
            // aapt resource value: 0x7f010093
            public static int actionBarSplitStyle = 2130772115;
            
            // aapt resource value: 0x7f010092
            public static int actionBarStyle = 2130772114;
            
            // aapt resource value: 0x7f01008d
            public static int actionBarTabBarStyle = 2130772109;
            
            // aapt resource value: 0x7f01008c
            public static int actionBarTabStyle = 2130772108;
            
            // aapt resource value: 0x7f01008e
            public static int actionBarTabTextStyle = 2130772110;
            
            // aapt resource value: 0x7f010094
            public static int actionBarTheme = 2130772116;
            
            // aapt resource value: 0x7f010095
            public static int actionBarWidgetTheme = 2130772117;
            
            // aapt resource value: 0x7f0100b1
            public static int actionButtonStyle = 2130772145;
            
            // aapt resource value: 0x7f0100ad
            public static int actionDropDownStyle = 2130772141;
            
            // aapt resource value: 0x7f010064
            public static int actionLayout = 2130772068;
            
            // aapt resource value: 0x7f010099
            public static int actionMenuTextAppearance = 2130772121;
            
            // aapt resource value: 0x7f01009a
            public static int actionMenuTextColor = 2130772122;
            
            // aapt resource value: 0x7f01009d
            public static int actionModeBackground = 2130772125;
            
            // aapt resource value: 0x7f01009c
            public static int actionModeCloseButtonStyle = 2130772124;
            
            // aapt resource value: 0x7f01009f
            public static int actionModeCloseDrawable = 2130772127;
            
            // aapt resource value: 0x7f0100a1
            public static int actionModeCopyDrawable = 2130772129;
            
            // aapt resource value: 0x7f0100a0
            public static int actionModeCutDrawable = 2130772128;
            
            // aapt resource value: 0x7f0100a5
            public static int actionModeFindDrawable = 2130772133;
            
            // aapt resource value: 0x7f0100a2
            public static int actionModePasteDrawable = 2130772130;
            
            // aapt resource value: 0x7f0100a7
            public static int actionModePopupWindowStyle = 2130772135;
            
            // aapt resource value: 0x7f0100a3
            public static int actionModeSelectAllDrawable = 2130772131;
            
            // aapt resource value: 0x7f0100a4
            public static int actionModeShareDrawable = 2130772132;
            
            // aapt resource value: 0x7f01009e
            public static int actionModeSplitBackground = 2130772126;
            
            // aapt resource value: 0x7f01009b
            public static int actionModeStyle = 2130772123;
            
            // aapt resource value: 0x7f0100a6
            public static int actionModeWebSearchDrawable = 2130772134;
            
            // aapt resource value: 0x7f01008f
            public static int actionOverflowButtonStyle = 2130772111;
            
            // aapt resource value: 0x7f010090
            public static int actionOverflowMenuStyle = 2130772112;
            
            // aapt resource value: 0x7f010066
            public static int actionProviderClass = 2130772070;
            
            // aapt resource value: 0x7f010065
            public static int actionViewClass = 2130772069;
            
            // aapt resource value: 0x7f0100b9
            public static int activityChooserViewStyle = 2130772153;
            
            // aapt resource value: 0x7f0100ff
            public static int ahBarColor = 2130772223;
            
            // aapt resource value: 0x7f010107
            public static int ahBarLength = 2130772231;
            
            // aapt resource value: 0x7f010106
            public static int ahBarWidth = 2130772230;
            
            // aapt resource value: 0x7f010104
            public static int ahCircleColor = 2130772228;
            
            // aapt resource value: 0x7f010103
            public static int ahDelayMillis = 2130772227;
            
            // aapt resource value: 0x7f010105
            public static int ahRadius = 2130772229;
            
            // aapt resource value: 0x7f010100
            public static int ahRimColor = 2130772224;
            
            // aapt resource value: 0x7f010101
            public static int ahRimWidth = 2130772225;
            
            // aapt resource value: 0x7f010102
            public static int ahSpinSpeed = 2130772226;
            
            // aapt resource value: 0x7f0100fc
            public static int ahText = 2130772220;
            
            // aapt resource value: 0x7f0100fd
            public static int ahTextColor = 2130772221;
            
            // aapt resource value: 0x7f0100fe
            public static int ahTextSize = 2130772222;
            
            // aapt resource value: 0x7f0100da
            public static int alertDialogButtonGroupStyle = 2130772186;
            
            // aapt resource value: 0x7f0100db
            public static int alertDialogCenterButtons = 2130772187;
            
            // aapt resource value: 0x7f0100d9
            public static int alertDialogStyle = 2130772185;
            
            // aapt resource value: 0x7f0100dc
            public static int alertDialogTheme = 2130772188;
            
            // aapt resource value: 0x7f010116
            public static int attrBgSelectedLetter = 2130772246;
            
            // aapt resource value: 0x7f010108
            public static int attrIconCall = 2130772232;
            
            // aapt resource value: 0x7f0100e1
            public static int autoCompleteTextViewStyle = 2130772193;
            
            // aapt resource value: 0x7f01003f
            public static int background = 2130772031;
            
            // aapt resource value: 0x7f010041
            public static int backgroundSplit = 2130772033;
            
            // aapt resource value: 0x7f010040
            public static int backgroundStacked = 2130772032;
            
            // aapt resource value: 0x7f0100fa
            public static int backgroundTint = 2130772218;
            
            // aapt resource value: 0x7f0100fb
            public static int backgroundTintMode = 2130772219;
            
            // aapt resource value: 0x7f01005e
            public static int barSize = 2130772062;
            
            // aapt resource value: 0x7f01001e
            public static int behavior_overlapTop = 2130771998;
            
            // aapt resource value: 0x7f010017
            public static int borderWidth = 2130771991;
            
            // aapt resource value: 0x7f0100b6
            public static int borderlessButtonStyle = 2130772150;
            
            // aapt resource value: 0x7f0100b3
            public static int buttonBarButtonStyle = 2130772147;
            
            // aapt resource value: 0x7f0100df
            public static int buttonBarNegativeButtonStyle = 2130772191;
            
            // aapt resource value: 0x7f0100e0
            public static int buttonBarNeutralButtonStyle = 2130772192;
            
            // aapt resource value: 0x7f0100de
            public static int buttonBarPositiveButtonStyle = 2130772190;
            
            // aapt resource value: 0x7f0100b2
            public static int buttonBarStyle = 2130772146;
            
            // aapt resource value: 0x7f010052
            public static int buttonPanelSideLayout = 2130772050;
            
            // aapt resource value: 0x7f0100e2
            public static int buttonStyle = 2130772194;
            
            // aapt resource value: 0x7f0100e3
            public static int buttonStyleSmall = 2130772195;
            
            // aapt resource value: 0x7f010123
            public static int centered = 2130772259;
            
            // aapt resource value: 0x7f0100e4
            public static int checkboxStyle = 2130772196;
            
            // aapt resource value: 0x7f0100e5
            public static int checkedTextViewStyle = 2130772197;
            
            // aapt resource value: 0x7f01012b
            public static int clipPadding = 2130772267;
            
            // aapt resource value: 0x7f01006e
            public static int closeIcon = 2130772078;
            
            // aapt resource value: 0x7f01004f
            public static int closeItemLayout = 2130772047;
            
            // aapt resource value: 0x7f0100f4
            public static int collapseContentDescription = 2130772212;
            
            // aapt resource value: 0x7f0100f3
            public static int collapseIcon = 2130772211;
            
            // aapt resource value: 0x7f01000a
            public static int collapsedTitleTextAppearance = 2130771978;
            
            // aapt resource value: 0x7f010058
            public static int color = 2130772056;
            
            // aapt resource value: 0x7f0100d3
            public static int colorAccent = 2130772179;
            
            // aapt resource value: 0x7f0100d7
            public static int colorButtonNormal = 2130772183;
            
            // aapt resource value: 0x7f0100d5
            public static int colorControlActivated = 2130772181;
            
            // aapt resource value: 0x7f0100d6
            public static int colorControlHighlight = 2130772182;
            
            // aapt resource value: 0x7f0100d4
            public static int colorControlNormal = 2130772180;
            
            // aapt resource value: 0x7f0100d1
            public static int colorPrimary = 2130772177;
            
            // aapt resource value: 0x7f0100d2
            public static int colorPrimaryDark = 2130772178;
            
            // aapt resource value: 0x7f0100d8
            public static int colorSwitchThumbNormal = 2130772184;
            
            // aapt resource value: 0x7f010073
            public static int commitIcon = 2130772083;
            
            // aapt resource value: 0x7f01004a
            public static int contentInsetEnd = 2130772042;
            
            // aapt resource value: 0x7f01004b
            public static int contentInsetLeft = 2130772043;
            
            // aapt resource value: 0x7f01004c
            public static int contentInsetRight = 2130772044;
            
            // aapt resource value: 0x7f010049
            public static int contentInsetStart = 2130772041;
            
            // aapt resource value: 0x7f01000b
            public static int contentScrim = 2130771979;
            
            // aapt resource value: 0x7f01010c
            public static int content_margin = 2130772236;
            
            // aapt resource value: 0x7f010110
            public static int content_marginBottom = 2130772240;
            
            // aapt resource value: 0x7f01010d
            public static int content_marginLeft = 2130772237;
            
            // aapt resource value: 0x7f01010e
            public static int content_marginRight = 2130772238;
            
            // aapt resource value: 0x7f01010f
            public static int content_marginTop = 2130772239;
            
            // aapt resource value: 0x7f010042
            public static int customNavigationLayout = 2130772034;
            
            // aapt resource value: 0x7f01006d
            public static int defaultQueryHint = 2130772077;
            
            // aapt resource value: 0x7f0100ab
            public static int dialogPreferredPadding = 2130772139;
            
            // aapt resource value: 0x7f0100aa
            public static int dialogTheme = 2130772138;
            
            // aapt resource value: 0x7f01007a
            public static int disableChildrenWhenDisabled = 2130772090;
            
            // aapt resource value: 0x7f010038
            public static int displayOptions = 2130772024;
            
            // aapt resource value: 0x7f01003e
            public static int divider = 2130772030;
            
            // aapt resource value: 0x7f0100b8
            public static int dividerHorizontal = 2130772152;
            
            // aapt resource value: 0x7f010062
            public static int dividerPadding = 2130772066;
            
            // aapt resource value: 0x7f0100b7
            public static int dividerVertical = 2130772151;
            
            // aapt resource value: 0x7f010111
            public static int dot_count = 2130772241;
            
            // aapt resource value: 0x7f010112
            public static int dot_selected = 2130772242;
            
            // aapt resource value: 0x7f01005a
            public static int drawableSize = 2130772058;
            
            // aapt resource value: 0x7f010033
            public static int drawerArrowStyle = 2130772019;
            
            // aapt resource value: 0x7f0100c9
            public static int dropDownListViewStyle = 2130772169;
            
            // aapt resource value: 0x7f0100ae
            public static int dropdownListPreferredItemHeight = 2130772142;
            
            // aapt resource value: 0x7f0100bf
            public static int editTextBackground = 2130772159;
            
            // aapt resource value: 0x7f0100be
            public static int editTextColor = 2130772158;
            
            // aapt resource value: 0x7f0100e6
            public static int editTextStyle = 2130772198;
            
            // aapt resource value: 0x7f01004d
            public static int elevation = 2130772045;
            
            // aapt resource value: 0x7f01011b
            public static int emojiconSize = 2130772251;
            
            // aapt resource value: 0x7f01011d
            public static int emojiconTextLength = 2130772253;
            
            // aapt resource value: 0x7f01011c
            public static int emojiconTextStart = 2130772252;
            
            // aapt resource value: 0x7f01011e
            public static int emojiconUseSystemDefault = 2130772254;
            
            // aapt resource value: 0x7f010031
            public static int errorEnabled = 2130772017;
            
            // aapt resource value: 0x7f010032
            public static int errorTextAppearance = 2130772018;
            
            // aapt resource value: 0x7f010051
            public static int expandActivityOverflowButtonDrawable = 2130772049;
            
            // aapt resource value: 0x7f010004
            public static int expandedTitleMargin = 2130771972;
            
            // aapt resource value: 0x7f010008
            public static int expandedTitleMarginBottom = 2130771976;
            
            // aapt resource value: 0x7f010007
            public static int expandedTitleMarginEnd = 2130771975;
            
            // aapt resource value: 0x7f010005
            public static int expandedTitleMarginStart = 2130771973;
            
            // aapt resource value: 0x7f010006
            public static int expandedTitleMarginTop = 2130771974;
            
            // aapt resource value: 0x7f010009
            public static int expandedTitleTextAppearance = 2130771977;
            
            // aapt resource value: 0x7f010015
            public static int fabSize = 2130771989;
            
            // aapt resource value: 0x7f010124
            public static int fillColor = 2130772260;
            
            // aapt resource value: 0x7f01012c
            public static int footerColor = 2130772268;
            
            // aapt resource value: 0x7f01012f
            public static int footerIndicatorHeight = 2130772271;
            
            // aapt resource value: 0x7f01012e
            public static int footerIndicatorStyle = 2130772270;
            
            // aapt resource value: 0x7f010130
            public static int footerIndicatorUnderlinePadding = 2130772272;
            
            // aapt resource value: 0x7f01012d
            public static int footerLineHeight = 2130772269;
            
            // aapt resource value: 0x7f010131
            public static int footerPadding = 2130772273;
            
            // aapt resource value: 0x7f01010b
            public static int foreground = 2130772235;
            
            // aapt resource value: 0x7f010115
            public static int form_hint = 2130772245;
            
            // aapt resource value: 0x7f010113
            public static int form_layout = 2130772243;
            
            // aapt resource value: 0x7f010114
            public static int form_title = 2130772244;
            
            // aapt resource value: 0x7f01005b
            public static int gapBetweenBars = 2130772059;
            
            // aapt resource value: 0x7f01006f
            public static int goIcon = 2130772079;
            
            // aapt resource value: 0x7f01001c
            public static int headerLayout = 2130771996;
            
            // aapt resource value: 0x7f010034
            public static int height = 2130772020;
            
            // aapt resource value: 0x7f010048
            public static int hideOnContentScroll = 2130772040;
            
            // aapt resource value: 0x7f010030
            public static int hintTextAppearance = 2130772016;
            
            // aapt resource value: 0x7f0100b0
            public static int homeAsUpIndicator = 2130772144;
            
            // aapt resource value: 0x7f010043
            public static int homeLayout = 2130772035;
            
            // aapt resource value: 0x7f01003c
            public static int icon = 2130772028;
            
            // aapt resource value: 0x7f01006b
            public static int iconifiedByDefault = 2130772075;
            
            // aapt resource value: 0x7f010045
            public static int indeterminateProgressStyle = 2130772037;
            
            // aapt resource value: 0x7f010050
            public static int initialActivityCount = 2130772048;
            
            // aapt resource value: 0x7f01001d
            public static int insetForeground = 2130771997;
            
            // aapt resource value: 0x7f010035
            public static int isLightTheme = 2130772021;
            
            // aapt resource value: 0x7f01001b
            public static int itemBackground = 2130771995;
            
            // aapt resource value: 0x7f010019
            public static int itemIconTint = 2130771993;
            
            // aapt resource value: 0x7f010047
            public static int itemPadding = 2130772039;
            
            // aapt resource value: 0x7f01001a
            public static int itemTextColor = 2130771994;
            
            // aapt resource value: 0x7f010119
            public static int item_accessoryType = 2130772249;
            
            // aapt resource value: 0x7f010118
            public static int item_detailText = 2130772248;
            
            // aapt resource value: 0x7f01011a
            public static int item_showDivider = 2130772250;
            
            // aapt resource value: 0x7f010117
            public static int item_titleText = 2130772247;
            
            // aapt resource value: 0x7f01000e
            public static int keylines = 2130771982;
            
            // aapt resource value: 0x7f01006a
            public static int layout = 2130772074;
            
            // aapt resource value: 0x7f010011
            public static int layout_anchor = 2130771985;
            
            // aapt resource value: 0x7f010013
            public static int layout_anchorGravity = 2130771987;
            
            // aapt resource value: 0x7f010010
            public static int layout_behavior = 2130771984;
            
            // aapt resource value: 0x7f010002
            public static int layout_collapseMode = 2130771970;
            
            // aapt resource value: 0x7f010003
            public static int layout_collapseParallaxMultiplier = 2130771971;
            
            // aapt resource value: 0x7f010012
            public static int layout_keyline = 2130771986;
            
            // aapt resource value: 0x7f010000
            public static int layout_scrollFlags = 2130771968;
            
            // aapt resource value: 0x7f010001
            public static int layout_scrollInterpolator = 2130771969;
            
            // aapt resource value: 0x7f0100d0
            public static int listChoiceBackgroundIndicator = 2130772176;
            
            // aapt resource value: 0x7f0100ac
            public static int listDividerAlertDialog = 2130772140;
            
            // aapt resource value: 0x7f010056
            public static int listItemLayout = 2130772054;
            
            // aapt resource value: 0x7f010053
            public static int listLayout = 2130772051;
            
            // aapt resource value: 0x7f0100ca
            public static int listPopupWindowStyle = 2130772170;
            
            // aapt resource value: 0x7f0100c4
            public static int listPreferredItemHeight = 2130772164;
            
            // aapt resource value: 0x7f0100c6
            public static int listPreferredItemHeightLarge = 2130772166;
            
            // aapt resource value: 0x7f0100c5
            public static int listPreferredItemHeightSmall = 2130772165;
            
            // aapt resource value: 0x7f0100c7
            public static int listPreferredItemPaddingLeft = 2130772167;
            
            // aapt resource value: 0x7f0100c8
            public static int listPreferredItemPaddingRight = 2130772168;
            
            // aapt resource value: 0x7f01003d
            public static int logo = 2130772029;
            
            // aapt resource value: 0x7f01001f
            public static int maxActionInlineWidth = 2130771999;
            
            // aapt resource value: 0x7f0100f2
            public static int maxButtonHeight = 2130772210;
            
            // aapt resource value: 0x7f010060
            public static int measureWithLargestChild = 2130772064;
            
            // aapt resource value: 0x7f010018
            public static int menu = 2130771992;
            
            // aapt resource value: 0x7f01005d
            public static int middleBarArrowSize = 2130772061;
            
            // aapt resource value: 0x7f010054
            public static int multiChoiceItemLayout = 2130772052;
            
            // aapt resource value: 0x7f0100f6
            public static int navigationContentDescription = 2130772214;
            
            // aapt resource value: 0x7f0100f5
            public static int navigationIcon = 2130772213;
            
            // aapt resource value: 0x7f010037
            public static int navigationMode = 2130772023;
            
            // aapt resource value: 0x7f010126
            public static int orientation = 2130772262;
            
            // aapt resource value: 0x7f010068
            public static int overlapAnchor = 2130772072;
            
            // aapt resource value: 0x7f0100f8
            public static int paddingEnd = 2130772216;
            
            // aapt resource value: 0x7f0100f7
            public static int paddingStart = 2130772215;
            
            // aapt resource value: 0x7f010125
            public static int pageColor = 2130772261;
            
            // aapt resource value: 0x7f0100cd
            public static int panelBackground = 2130772173;
            
            // aapt resource value: 0x7f0100cf
            public static int panelMenuListTheme = 2130772175;
            
            // aapt resource value: 0x7f0100ce
            public static int panelMenuListWidth = 2130772174;
            
            // aapt resource value: 0x7f0100bc
            public static int popupMenuStyle = 2130772156;
            
            // aapt resource value: 0x7f010079
            public static int popupPromptView = 2130772089;
            
            // aapt resource value: 0x7f01004e
            public static int popupTheme = 2130772046;
            
            // aapt resource value: 0x7f0100bd
            public static int popupWindowStyle = 2130772157;
            
            // aapt resource value: 0x7f010067
            public static int preserveIconSpacing = 2130772071;
            
            // aapt resource value: 0x7f010016
            public static int pressedTranslationZ = 2130771990;
            
            // aapt resource value: 0x7f010046
            public static int progressBarPadding = 2130772038;
            
            // aapt resource value: 0x7f010044
            public static int progressBarStyle = 2130772036;
            
            // aapt resource value: 0x7f010077
            public static int prompt = 2130772087;
            
            // aapt resource value: 0x7f010075
            public static int queryBackground = 2130772085;
            
            // aapt resource value: 0x7f01006c
            public static int queryHint = 2130772076;
            
            // aapt resource value: 0x7f0100e7
            public static int radioButtonStyle = 2130772199;
            
            // aapt resource value: 0x7f010127
            public static int radius = 2130772263;
            
            // aapt resource value: 0x7f0100e8
            public static int ratingBarStyle = 2130772200;
            
            // aapt resource value: 0x7f010014
            public static int rippleColor = 2130771988;
            
            // aapt resource value: 0x7f010071
            public static int searchHintIcon = 2130772081;
            
            // aapt resource value: 0x7f010070
            public static int searchIcon = 2130772080;
            
            // aapt resource value: 0x7f0100c3
            public static int searchViewStyle = 2130772163;
            
            // aapt resource value: 0x7f0100b4
            public static int selectableItemBackground = 2130772148;
            
            // aapt resource value: 0x7f0100b5
            public static int selectableItemBackgroundBorderless = 2130772149;
            
            // aapt resource value: 0x7f010133
            public static int selectedBold = 2130772275;
            
            // aapt resource value: 0x7f010132
            public static int selectedColor = 2130772274;
            
            // aapt resource value: 0x7f010063
            public static int showAsAction = 2130772067;
            
            // aapt resource value: 0x7f010061
            public static int showDividers = 2130772065;
            
            // aapt resource value: 0x7f010081
            public static int showText = 2130772097;
            
            // aapt resource value: 0x7f010055
            public static int singleChoiceItemLayout = 2130772053;
            
            // aapt resource value: 0x7f010128
            public static int snap = 2130772264;
            
            // aapt resource value: 0x7f010059
            public static int spinBars = 2130772057;
            
            // aapt resource value: 0x7f0100af
            public static int spinnerDropDownItemStyle = 2130772143;
            
            // aapt resource value: 0x7f010078
            public static int spinnerMode = 2130772088;
            
            // aapt resource value: 0x7f0100e9
            public static int spinnerStyle = 2130772201;
            
            // aapt resource value: 0x7f010080
            public static int splitTrack = 2130772096;
            
            // aapt resource value: 0x7f010069
            public static int state_above_anchor = 2130772073;
            
            // aapt resource value: 0x7f01000f
            public static int statusBarBackground = 2130771983;
            
            // aapt resource value: 0x7f01000c
            public static int statusBarScrim = 2130771980;
            
            // aapt resource value: 0x7f010129
            public static int strokeColor = 2130772265;
            
            // aapt resource value: 0x7f01012a
            public static int strokeWidth = 2130772266;
            
            // aapt resource value: 0x7f010076
            public static int submitBackground = 2130772086;
            
            // aapt resource value: 0x7f010039
            public static int subtitle = 2130772025;
            
            // aapt resource value: 0x7f0100ec
            public static int subtitleTextAppearance = 2130772204;
            
            // aapt resource value: 0x7f01003b
            public static int subtitleTextStyle = 2130772027;
            
            // aapt resource value: 0x7f010074
            public static int suggestionRowLayout = 2130772084;
            
            // aapt resource value: 0x7f01007e
            public static int switchMinWidth = 2130772094;
            
            // aapt resource value: 0x7f01007f
            public static int switchPadding = 2130772095;
            
            // aapt resource value: 0x7f0100ea
            public static int switchStyle = 2130772202;
            
            // aapt resource value: 0x7f01007d
            public static int switchTextAppearance = 2130772093;
            
            // aapt resource value: 0x7f010023
            public static int tabBackground = 2130772003;
            
            // aapt resource value: 0x7f010022
            public static int tabContentStart = 2130772002;
            
            // aapt resource value: 0x7f010025
            public static int tabGravity = 2130772005;
            
            // aapt resource value: 0x7f010020
            public static int tabIndicatorColor = 2130772000;
            
            // aapt resource value: 0x7f010021
            public static int tabIndicatorHeight = 2130772001;
            
            // aapt resource value: 0x7f010027
            public static int tabMaxWidth = 2130772007;
            
            // aapt resource value: 0x7f010026
            public static int tabMinWidth = 2130772006;
            
            // aapt resource value: 0x7f010024
            public static int tabMode = 2130772004;
            
            // aapt resource value: 0x7f01002f
            public static int tabPadding = 2130772015;
            
            // aapt resource value: 0x7f01002e
            public static int tabPaddingBottom = 2130772014;
            
            // aapt resource value: 0x7f01002d
            public static int tabPaddingEnd = 2130772013;
            
            // aapt resource value: 0x7f01002b
            public static int tabPaddingStart = 2130772011;
            
            // aapt resource value: 0x7f01002c
            public static int tabPaddingTop = 2130772012;
            
            // aapt resource value: 0x7f01002a
            public static int tabSelectedTextColor = 2130772010;
            
            // aapt resource value: 0x7f010028
            public static int tabTextAppearance = 2130772008;
            
            // aapt resource value: 0x7f010029
            public static int tabTextColor = 2130772009;
            
            // aapt resource value: 0x7f010057
            public static int textAllCaps = 2130772055;
            
            // aapt resource value: 0x7f0100a8
            public static int textAppearanceLargePopupMenu = 2130772136;
            
            // aapt resource value: 0x7f0100cb
            public static int textAppearanceListItem = 2130772171;
            
            // aapt resource value: 0x7f0100cc
            public static int textAppearanceListItemSmall = 2130772172;
            
            // aapt resource value: 0x7f0100c1
            public static int textAppearanceSearchResultSubtitle = 2130772161;
            
            // aapt resource value: 0x7f0100c0
            public static int textAppearanceSearchResultTitle = 2130772160;
            
            // aapt resource value: 0x7f0100a9
            public static int textAppearanceSmallPopupMenu = 2130772137;
            
            // aapt resource value: 0x7f010134
            public static int textColor = 2130772276;
            
            // aapt resource value: 0x7f0100dd
            public static int textColorAlertDialogListItem = 2130772189;
            
            // aapt resource value: 0x7f0100c2
            public static int textColorSearchUrl = 2130772162;
            
            // aapt resource value: 0x7f010135
            public static int textSize = 2130772277;
            
            // aapt resource value: 0x7f0100f9
            public static int theme = 2130772217;
            
            // aapt resource value: 0x7f01005f
            public static int thickness = 2130772063;
            
            // aapt resource value: 0x7f01007c
            public static int thumbTextPadding = 2130772092;
            
            // aapt resource value: 0x7f010036
            public static int title = 2130772022;
            
            // aapt resource value: 0x7f0100f1
            public static int titleMarginBottom = 2130772209;
            
            // aapt resource value: 0x7f0100ef
            public static int titleMarginEnd = 2130772207;
            
            // aapt resource value: 0x7f0100ee
            public static int titleMarginStart = 2130772206;
            
            // aapt resource value: 0x7f0100f0
            public static int titleMarginTop = 2130772208;
            
            // aapt resource value: 0x7f0100ed
            public static int titleMargins = 2130772205;
            
            // aapt resource value: 0x7f010136
            public static int titlePadding = 2130772278;
            
            // aapt resource value: 0x7f0100eb
            public static int titleTextAppearance = 2130772203;
            
            // aapt resource value: 0x7f01003a
            public static int titleTextStyle = 2130772026;
            
            // aapt resource value: 0x7f01000d
            public static int toolbarId = 2130771981;
            
            // aapt resource value: 0x7f0100bb
            public static int toolbarNavigationButtonStyle = 2130772155;
            
            // aapt resource value: 0x7f0100ba
            public static int toolbarStyle = 2130772154;
            
            // aapt resource value: 0x7f01005c
            public static int topBottomBarArrowSize = 2130772060;
            
            // aapt resource value: 0x7f010137
            public static int topPadding = 2130772279;
            
            // aapt resource value: 0x7f01007b
            public static int track = 2130772091;
            
            // aapt resource value: 0x7f010072
            public static int voiceIcon = 2130772082;
            
            // aapt resource value: 0x7f01011f
            public static int vpiCirclePageIndicatorStyle = 2130772255;
            
            // aapt resource value: 0x7f010121
            public static int vpiTabPageIndicatorStyle = 2130772257;
            
            // aapt resource value: 0x7f010122
            public static int vpiTabTextStyle = 2130772258;
            
            // aapt resource value: 0x7f010120
            public static int vpiTitlePageIndicatorStyle = 2130772256;
            
            // aapt resource value: 0x7f010082
            public static int windowActionBar = 2130772098;
            
            // aapt resource value: 0x7f010084
            public static int windowActionBarOverlay = 2130772100;
            
            // aapt resource value: 0x7f010085
            public static int windowActionModeOverlay = 2130772101;
            
            // aapt resource value: 0x7f010089
            public static int windowFixedHeightMajor = 2130772105;
            
            // aapt resource value: 0x7f010087
            public static int windowFixedHeightMinor = 2130772103;
            
            // aapt resource value: 0x7f010086
            public static int windowFixedWidthMajor = 2130772102;
            
            // aapt resource value: 0x7f010088
            public static int windowFixedWidthMinor = 2130772104;
            
            // aapt resource value: 0x7f01008a
            public static int windowMinWidthMajor = 2130772106;
            
            // aapt resource value: 0x7f01008b
            public static int windowMinWidthMinor = 2130772107;
            
            // aapt resource value: 0x7f010083
            public static int windowNoTitle = 2130772099;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public partial class Boolean {
            
            // aapt resource value: 0x7f0c0002
            public static int abc_action_bar_embed_tabs = 2131492866;
            
            // aapt resource value: 0x7f0c0000
            public static int abc_action_bar_embed_tabs_pre_jb = 2131492864;
            
            // aapt resource value: 0x7f0c0003
            public static int abc_action_bar_expanded_action_views_exclusive = 2131492867;
            
            // aapt resource value: 0x7f0c0004
            public static int abc_config_actionMenuItemAllCaps = 2131492868;
            
            // aapt resource value: 0x7f0c0001
            public static int abc_config_allowActionMenuItemTextWithIcon = 2131492865;
            
            // aapt resource value: 0x7f0c0005
            public static int abc_config_closeDialogWhenTouchOutside = 2131492869;
            
            // aapt resource value: 0x7f0c0006
            public static int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131492870;
            
            // aapt resource value: 0x7f0c0007
            public static int default_circle_indicator_centered = 2131492871;
            
            // aapt resource value: 0x7f0c0008
            public static int default_circle_indicator_snap = 2131492872;
            
            // aapt resource value: 0x7f0c0009
            public static int default_title_indicator_selected_bold = 2131492873;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
    }
}
#pragma warning restore 1591
