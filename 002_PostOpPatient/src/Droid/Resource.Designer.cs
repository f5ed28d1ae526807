#pragma warning disable 1591

namespace PostOp.Patient.Droid
{
	/// <summary>Avoid using this class, it exist only to support a build process on Xamarin!</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f0b00b2
			public const int ActionBarTextSize = 2131165362;
			
			// aapt resource value: 0x7f0b009f
			public const int AddressScrollBarWidth = 2131165343;
			
			// aapt resource value: 0x7f0b0070
			public const int BasicPaddingSize = 2131165296;
			
			// aapt resource value: 0x7f0b0078
			public const int BigTextSize = 2131165304;
			
			// aapt resource value: 0x7f0b0084
			public const int ButtonCornerSize = 2131165316;
			
			// aapt resource value: 0x7f0b00c1
			public const int ChatAvatarWrapSize = 2131165377;
			
			// aapt resource value: 0x7f0b008e
			public const int ChattingContentMinHeight = 2131165326;
			
			// aapt resource value: 0x7f0b0094
			public const int ChattingFootEditMaxHeigh = 2131165332;
			
			// aapt resource value: 0x7f0b0095
			public const int ChattingFootEditMinHeigh = 2131165333;
			
			// aapt resource value: 0x7f0b0092
			public const int ChattingFootPaddingBottom = 2131165330;
			
			// aapt resource value: 0x7f0b0096
			public const int ChattingFootSendHeight = 2131165334;
			
			// aapt resource value: 0x7f0b0093
			public const int ChattingFootSendMargin = 2131165331;
			
			// aapt resource value: 0x7f0b0099
			public const int ChattingFootSendMinWidth = 2131165337;
			
			// aapt resource value: 0x7f0b0098
			public const int ChattingFootSmallerPadding = 2131165336;
			
			// aapt resource value: 0x7f0b0091
			public const int ChattingFootSwitcherWidth = 2131165329;
			
			// aapt resource value: 0x7f0b0097
			public const int ChattingFootVoiceHeight = 2131165335;
			
			// aapt resource value: 0x7f0b0090
			public const int CheckBoxHeight = 2131165328;
			
			// aapt resource value: 0x7f0b008f
			public const int CheckBoxWidth = 2131165327;
			
			// aapt resource value: 0x7f0b00af
			public const int ContactAvatarSize = 2131165359;
			
			// aapt resource value: 0x7f0b00b0
			public const int ContactListHeight = 2131165360;
			
			// aapt resource value: 0x7f0b0086
			public const int DefaultActionbarHeightLand = 2131165318;
			
			// aapt resource value: 0x7f0b0085
			public const int DefaultActionbarHeightPort = 2131165317;
			
			// aapt resource value: 0x7f0b007b
			public const int DefaultTabbarHeight = 2131165307;
			
			// aapt resource value: 0x7f0b007f
			public const int DividerHeight = 2131165311;
			
			// aapt resource value: 0x7f0b00c3
			public const int Emoji_icon_size = 2131165379;
			
			// aapt resource value: 0x7f0b009e
			public const int FixedTitleWidth = 2131165342;
			
			// aapt resource value: 0x7f0b0072
			public const int HintTextSize = 2131165298;
			
			// aapt resource value: 0x7f0b006f
			public const int InputEditTextMinHeight = 2131165295;
			
			// aapt resource value: 0x7f0b0081
			public const int LargePadding = 2131165313;
			
			// aapt resource value: 0x7f0b0080
			public const int LargerPadding = 2131165312;
			
			// aapt resource value: 0x7f0b0089
			public const int LargestListHeight = 2131165321;
			
			// aapt resource value: 0x7f0b0075
			public const int LargestPadding = 2131165301;
			
			// aapt resource value: 0x7f0b009d
			public const int LittlePadding = 2131165341;
			
			// aapt resource value: 0x7f0b00b1
			public const int MediumListHeight = 2131165361;
			
			// aapt resource value: 0x7f0b00bc
			public const int MinDialogWidth = 2131165372;
			
			// aapt resource value: 0x7f0b008b
			public const int NormalAvatarSize = 2131165323;
			
			// aapt resource value: 0x7f0b0087
			public const int NormalAvatarWrapSize = 2131165319;
			
			// aapt resource value: 0x7f0b007e
			public const int NormalButtonHeight = 2131165310;
			
			// aapt resource value: 0x7f0b00bb
			public const int NormalButtonWidth = 2131165371;
			
			// aapt resource value: 0x7f0b00b7
			public const int NormalIconSize = 2131165367;
			
			// aapt resource value: 0x7f0b0088
			public const int NormalListHeight = 2131165320;
			
			// aapt resource value: 0x7f0b0071
			public const int NormalPadding = 2131165297;
			
			// aapt resource value: 0x7f0b006e
			public const int NormalTextSize = 2131165294;
			
			// aapt resource value: 0x7f0b008c
			public const int OneDPPadding = 2131165324;
			
			// aapt resource value: 0x7f0b00c2
			public const int SmallAvatarSize = 2131165378;
			
			// aapt resource value: 0x7f0b0083
			public const int SmallButtonHeight = 2131165315;
			
			// aapt resource value: 0x7f0b0082
			public const int SmallButtonWidth = 2131165314;
			
			// aapt resource value: 0x7f0b0074
			public const int SmallListHeight = 2131165300;
			
			// aapt resource value: 0x7f0b0073
			public const int SmallPadding = 2131165299;
			
			// aapt resource value: 0x7f0b0076
			public const int SmallTextSize = 2131165302;
			
			// aapt resource value: 0x7f0b008a
			public const int SmallerPadding = 2131165322;
			
			// aapt resource value: 0x7f0b008d
			public const int SmallerTextSize = 2131165325;
			
			// aapt resource value: 0x7f0b0079
			public const int SmallestPadding = 2131165305;
			
			// aapt resource value: 0x7f0b007a
			public const int SmallestTextSize = 2131165306;
			
			// aapt resource value: 0x7f0b00ad
			public const int TitleTextSize = 2131165357;
			
			// aapt resource value: 0x7f0b0026
			public const int abc_action_bar_content_inset_material = 2131165222;
			
			// aapt resource value: 0x7f0b0067
			public const int abc_action_bar_default_height = 2131165287;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_action_bar_default_height_material = 2131165211;
			
			// aapt resource value: 0x7f0b001c
			public const int abc_action_bar_default_padding_material = 2131165212;
			
			// aapt resource value: 0x7f0b0068
			public const int abc_action_bar_icon_vertical_padding = 2131165288;
			
			// aapt resource value: 0x7f0b002a
			public const int abc_action_bar_icon_vertical_padding_material = 2131165226;
			
			// aapt resource value: 0x7f0b0027
			public const int abc_action_bar_navigation_padding_start_material = 2131165223;
			
			// aapt resource value: 0x7f0b0028
			public const int abc_action_bar_overflow_padding_end_material = 2131165224;
			
			// aapt resource value: 0x7f0b002b
			public const int abc_action_bar_overflow_padding_start_material = 2131165227;
			
			// aapt resource value: 0x7f0b001d
			public const int abc_action_bar_progress_bar_size = 2131165213;
			
			// aapt resource value: 0x7f0b002c
			public const int abc_action_bar_stacked_max_height = 2131165228;
			
			// aapt resource value: 0x7f0b002d
			public const int abc_action_bar_stacked_tab_max_width = 2131165229;
			
			// aapt resource value: 0x7f0b006c
			public const int abc_action_bar_subtitle_bottom_margin = 2131165292;
			
			// aapt resource value: 0x7f0b002e
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165230;
			
			// aapt resource value: 0x7f0b006a
			public const int abc_action_bar_subtitle_text_size = 2131165290;
			
			// aapt resource value: 0x7f0b006b
			public const int abc_action_bar_subtitle_top_margin = 2131165291;
			
			// aapt resource value: 0x7f0b002f
			public const int abc_action_bar_subtitle_top_margin_material = 2131165231;
			
			// aapt resource value: 0x7f0b0069
			public const int abc_action_bar_title_text_size = 2131165289;
			
			// aapt resource value: 0x7f0b0030
			public const int abc_action_button_min_height_material = 2131165232;
			
			// aapt resource value: 0x7f0b006d
			public const int abc_action_button_min_width = 2131165293;
			
			// aapt resource value: 0x7f0b0031
			public const int abc_action_button_min_width_material = 2131165233;
			
			// aapt resource value: 0x7f0b0032
			public const int abc_action_button_min_width_overflow_material = 2131165234;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_alert_dialog_button_bar_height = 2131165210;
			
			// aapt resource value: 0x7f0b0033
			public const int abc_button_inset_horizontal_material = 2131165235;
			
			// aapt resource value: 0x7f0b0034
			public const int abc_button_inset_vertical_material = 2131165236;
			
			// aapt resource value: 0x7f0b0035
			public const int abc_button_padding_horizontal_material = 2131165237;
			
			// aapt resource value: 0x7f0b0036
			public const int abc_button_padding_vertical_material = 2131165238;
			
			// aapt resource value: 0x7f0b0020
			public const int abc_config_prefDialogWidth = 2131165216;
			
			// aapt resource value: 0x7f0b0037
			public const int abc_control_corner_material = 2131165239;
			
			// aapt resource value: 0x7f0b0038
			public const int abc_control_inset_material = 2131165240;
			
			// aapt resource value: 0x7f0b0039
			public const int abc_control_padding_material = 2131165241;
			
			// aapt resource value: 0x7f0b003a
			public const int abc_dialog_list_padding_vertical_material = 2131165242;
			
			// aapt resource value: 0x7f0b003b
			public const int abc_dialog_min_width_major = 2131165243;
			
			// aapt resource value: 0x7f0b003c
			public const int abc_dialog_min_width_minor = 2131165244;
			
			// aapt resource value: 0x7f0b003d
			public const int abc_dialog_padding_material = 2131165245;
			
			// aapt resource value: 0x7f0b003e
			public const int abc_dialog_padding_top_material = 2131165246;
			
			// aapt resource value: 0x7f0b003f
			public const int abc_disabled_alpha_material_dark = 2131165247;
			
			// aapt resource value: 0x7f0b0040
			public const int abc_disabled_alpha_material_light = 2131165248;
			
			// aapt resource value: 0x7f0b0041
			public const int abc_dropdownitem_icon_width = 2131165249;
			
			// aapt resource value: 0x7f0b0042
			public const int abc_dropdownitem_text_padding_left = 2131165250;
			
			// aapt resource value: 0x7f0b0043
			public const int abc_dropdownitem_text_padding_right = 2131165251;
			
			// aapt resource value: 0x7f0b0044
			public const int abc_edit_text_inset_bottom_material = 2131165252;
			
			// aapt resource value: 0x7f0b0045
			public const int abc_edit_text_inset_horizontal_material = 2131165253;
			
			// aapt resource value: 0x7f0b0046
			public const int abc_edit_text_inset_top_material = 2131165254;
			
			// aapt resource value: 0x7f0b0047
			public const int abc_floating_window_z = 2131165255;
			
			// aapt resource value: 0x7f0b0048
			public const int abc_list_item_padding_horizontal_material = 2131165256;
			
			// aapt resource value: 0x7f0b0049
			public const int abc_panel_menu_list_width = 2131165257;
			
			// aapt resource value: 0x7f0b004a
			public const int abc_search_view_preferred_width = 2131165258;
			
			// aapt resource value: 0x7f0b0021
			public const int abc_search_view_text_min_width = 2131165217;
			
			// aapt resource value: 0x7f0b0029
			public const int abc_switch_padding = 2131165225;
			
			// aapt resource value: 0x7f0b004b
			public const int abc_text_size_body_1_material = 2131165259;
			
			// aapt resource value: 0x7f0b004c
			public const int abc_text_size_body_2_material = 2131165260;
			
			// aapt resource value: 0x7f0b004d
			public const int abc_text_size_button_material = 2131165261;
			
			// aapt resource value: 0x7f0b004e
			public const int abc_text_size_caption_material = 2131165262;
			
			// aapt resource value: 0x7f0b004f
			public const int abc_text_size_display_1_material = 2131165263;
			
			// aapt resource value: 0x7f0b0050
			public const int abc_text_size_display_2_material = 2131165264;
			
			// aapt resource value: 0x7f0b0051
			public const int abc_text_size_display_3_material = 2131165265;
			
			// aapt resource value: 0x7f0b0052
			public const int abc_text_size_display_4_material = 2131165266;
			
			// aapt resource value: 0x7f0b0053
			public const int abc_text_size_headline_material = 2131165267;
			
			// aapt resource value: 0x7f0b0054
			public const int abc_text_size_large_material = 2131165268;
			
			// aapt resource value: 0x7f0b0055
			public const int abc_text_size_medium_material = 2131165269;
			
			// aapt resource value: 0x7f0b0056
			public const int abc_text_size_menu_material = 2131165270;
			
			// aapt resource value: 0x7f0b0057
			public const int abc_text_size_small_material = 2131165271;
			
			// aapt resource value: 0x7f0b0058
			public const int abc_text_size_subhead_material = 2131165272;
			
			// aapt resource value: 0x7f0b001e
			public const int abc_text_size_subtitle_material_toolbar = 2131165214;
			
			// aapt resource value: 0x7f0b0059
			public const int abc_text_size_title_material = 2131165273;
			
			// aapt resource value: 0x7f0b001f
			public const int abc_text_size_title_material_toolbar = 2131165215;
			
			// aapt resource value: 0x7f0b0065
			public const int activity_horizontal_margin = 2131165285;
			
			// aapt resource value: 0x7f0b0066
			public const int activity_vertical_margin = 2131165286;
			
			// aapt resource value: 0x7f0b00ce
			public const int alphabet_size = 2131165390;
			
			// aapt resource value: 0x7f0b0008
			public const int appbar_elevation = 2131165192;
			
			// aapt resource value: 0x7f0b0077
			public const int big_horizontal_progress_height = 2131165303;
			
			// aapt resource value: 0x7f0b00b8
			public const int bladeview_fontsize = 2131165368;
			
			// aapt resource value: 0x7f0b00b9
			public const int bladeview_popup_fontsize = 2131165369;
			
			// aapt resource value: 0x7f0b00ba
			public const int bladeview_popup_height = 2131165370;
			
			// aapt resource value: 0x7f0b00d1
			public const int btn_corner_radius = 2131165393;
			
			// aapt resource value: 0x7f0b00a8
			public const int btn_topbar_layout_minwidth = 2131165352;
			
			// aapt resource value: 0x7f0b00a9
			public const int btn_topbar_marginHorizontal = 2131165353;
			
			// aapt resource value: 0x7f0b00aa
			public const int btn_topbar_minwidth = 2131165354;
			
			// aapt resource value: 0x7f0b00ab
			public const int btn_topbar_paddingHorizontal = 2131165355;
			
			// aapt resource value: 0x7f0b005f
			public const int calendar_day_headers_paddingbottom = 2131165279;
			
			// aapt resource value: 0x7f0b0064
			public const int calendar_day_headers_paddingtop = 2131165284;
			
			// aapt resource value: 0x7f0b0061
			public const int calendar_month_title_bottommargin = 2131165281;
			
			// aapt resource value: 0x7f0b0060
			public const int calendar_month_topmargin = 2131165280;
			
			// aapt resource value: 0x7f0b0062
			public const int calendar_text_medium = 2131165282;
			
			// aapt resource value: 0x7f0b0063
			public const int calendar_text_small = 2131165283;
			
			// aapt resource value: 0x7f0b007c
			public const int ccp_button_text_size = 2131165308;
			
			// aapt resource value: 0x7f0b00c4
			public const int default_circle_indicator_radius = 2131165380;
			
			// aapt resource value: 0x7f0b00c5
			public const int default_circle_indicator_stroke_width = 2131165381;
			
			// aapt resource value: 0x7f0b00c6
			public const int default_title_indicator_clip_padding = 2131165382;
			
			// aapt resource value: 0x7f0b00c8
			public const int default_title_indicator_footer_indicator_height = 2131165384;
			
			// aapt resource value: 0x7f0b00c9
			public const int default_title_indicator_footer_indicator_underline_padding = 2131165385;
			
			// aapt resource value: 0x7f0b00c7
			public const int default_title_indicator_footer_line_height = 2131165383;
			
			// aapt resource value: 0x7f0b00ca
			public const int default_title_indicator_footer_padding = 2131165386;
			
			// aapt resource value: 0x7f0b00cb
			public const int default_title_indicator_text_size = 2131165387;
			
			// aapt resource value: 0x7f0b00cc
			public const int default_title_indicator_title_padding = 2131165388;
			
			// aapt resource value: 0x7f0b00cd
			public const int default_title_indicator_top_padding = 2131165389;
			
			// aapt resource value: 0x7f0b00b5
			public const int dialog_edittext_height = 2131165365;
			
			// aapt resource value: 0x7f0b0022
			public const int dialog_fixed_height_major = 2131165218;
			
			// aapt resource value: 0x7f0b0023
			public const int dialog_fixed_height_minor = 2131165219;
			
			// aapt resource value: 0x7f0b0024
			public const int dialog_fixed_width_major = 2131165220;
			
			// aapt resource value: 0x7f0b0025
			public const int dialog_fixed_width_minor = 2131165221;
			
			// aapt resource value: 0x7f0b00b4
			public const int dialog_padding = 2131165364;
			
			// aapt resource value: 0x7f0b00b3
			public const int dialog_round_radius = 2131165363;
			
			// aapt resource value: 0x7f0b005a
			public const int disabled_alpha_material_dark = 2131165274;
			
			// aapt resource value: 0x7f0b005b
			public const int disabled_alpha_material_light = 2131165275;
			
			// aapt resource value: 0x7f0b009b
			public const int emoji_largh_item_height = 2131165339;
			
			// aapt resource value: 0x7f0b009a
			public const int emoji_panel_tab_height = 2131165338;
			
			// aapt resource value: 0x7f0b009c
			public const int emoji_panel_tab_image_size = 2131165340;
			
			// aapt resource value: 0x7f0b0009
			public const int fab_border_width = 2131165193;
			
			// aapt resource value: 0x7f0b000a
			public const int fab_content_size = 2131165194;
			
			// aapt resource value: 0x7f0b000b
			public const int fab_elevation = 2131165195;
			
			// aapt resource value: 0x7f0b000c
			public const int fab_size_mini = 2131165196;
			
			// aapt resource value: 0x7f0b000d
			public const int fab_size_normal = 2131165197;
			
			// aapt resource value: 0x7f0b000e
			public const int fab_translation_z_pressed = 2131165198;
			
			// aapt resource value: 0x7f0b00c0
			public const int message_editor_hight = 2131165376;
			
			// aapt resource value: 0x7f0b000f
			public const int navigation_elevation = 2131165199;
			
			// aapt resource value: 0x7f0b0010
			public const int navigation_icon_padding = 2131165200;
			
			// aapt resource value: 0x7f0b0011
			public const int navigation_icon_size = 2131165201;
			
			// aapt resource value: 0x7f0b0012
			public const int navigation_max_width = 2131165202;
			
			// aapt resource value: 0x7f0b0013
			public const int navigation_padding_bottom = 2131165203;
			
			// aapt resource value: 0x7f0b0007
			public const int navigation_padding_top_default = 2131165191;
			
			// aapt resource value: 0x7f0b0014
			public const int navigation_separator_vertical_padding = 2131165204;
			
			// aapt resource value: 0x7f0b005c
			public const int notification_large_icon_height = 2131165276;
			
			// aapt resource value: 0x7f0b005d
			public const int notification_large_icon_width = 2131165277;
			
			// aapt resource value: 0x7f0b005e
			public const int notification_subtext_size = 2131165278;
			
			// aapt resource value: 0x7f0b00a6
			public const int popup_menu_image_margin_bottom = 2131165350;
			
			// aapt resource value: 0x7f0b00a3
			public const int popup_menu_image_margin_left = 2131165347;
			
			// aapt resource value: 0x7f0b00a5
			public const int popup_menu_image_margin_right = 2131165349;
			
			// aapt resource value: 0x7f0b00a4
			public const int popup_menu_image_margin_top = 2131165348;
			
			// aapt resource value: 0x7f0b00a1
			public const int popup_menu_item_height = 2131165345;
			
			// aapt resource value: 0x7f0b00a2
			public const int popup_menu_item_minHeight = 2131165346;
			
			// aapt resource value: 0x7f0b00a0
			public const int popup_menu_item_width = 2131165344;
			
			// aapt resource value: 0x7f0b007d
			public const int primary_text_size = 2131165309;
			
			// aapt resource value: 0x7f0b00bf
			public const int shape_corners = 2131165375;
			
			// aapt resource value: 0x7f0b0000
			public const int snackbar_action_inline_max_width = 2131165184;
			
			// aapt resource value: 0x7f0b0001
			public const int snackbar_background_corner_radius = 2131165185;
			
			// aapt resource value: 0x7f0b0015
			public const int snackbar_elevation = 2131165205;
			
			// aapt resource value: 0x7f0b0002
			public const int snackbar_extra_spacing_horizontal = 2131165186;
			
			// aapt resource value: 0x7f0b0003
			public const int snackbar_max_width = 2131165187;
			
			// aapt resource value: 0x7f0b0004
			public const int snackbar_min_width = 2131165188;
			
			// aapt resource value: 0x7f0b0016
			public const int snackbar_padding_horizontal = 2131165206;
			
			// aapt resource value: 0x7f0b0017
			public const int snackbar_padding_vertical = 2131165207;
			
			// aapt resource value: 0x7f0b0005
			public const int snackbar_padding_vertical_2lines = 2131165189;
			
			// aapt resource value: 0x7f0b0018
			public const int snackbar_text_size = 2131165208;
			
			// aapt resource value: 0x7f0b0019
			public const int tab_max_width = 2131165209;
			
			// aapt resource value: 0x7f0b0006
			public const int tab_min_width = 2131165190;
			
			// aapt resource value: 0x7f0b00be
			public const int text_list_desc = 2131165374;
			
			// aapt resource value: 0x7f0b00bd
			public const int text_list_title = 2131165373;
			
			// aapt resource value: 0x7f0b00b6
			public const int text_view_content = 2131165366;
			
			// aapt resource value: 0x7f0b00a7
			public const int topbar_content_height = 2131165351;
			
			// aapt resource value: 0x7f0b00ac
			public const int topbar_height = 2131165356;
			
			// aapt resource value: 0x7f0b00cf
			public const int umeng_socialize_pad_window_height = 2131165391;
			
			// aapt resource value: 0x7f0b00d0
			public const int umeng_socialize_pad_window_width = 2131165392;
			
			// aapt resource value: 0x7f0b00ae
			public const int view_space = 2131165358;
			
			static Dimension()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
	}
}

#pragma warning restore 1591
