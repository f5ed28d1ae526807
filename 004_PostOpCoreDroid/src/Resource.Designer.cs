#pragma warning disable 1591

namespace PostOp.Core.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource()
		{
		}
		
		public class Animation
		{
			
			// aapt resource value: 0x7f040000
			public static int base_slide_remain = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int base_slide_right_in = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int base_slide_right_out = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int umeng_socialize_fade_in = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int umeng_socialize_fade_out = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int umeng_socialize_shareboard_animation_in = 2130968581;
			
			// aapt resource value: 0x7f040006
			public static int umeng_socialize_shareboard_animation_out = 2130968582;
			
			// aapt resource value: 0x7f040007
			public static int umeng_socialize_slide_in_from_bottom = 2130968583;
			
			// aapt resource value: 0x7f040008
			public static int umeng_socialize_slide_out_from_bottom = 2130968584;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f01000d
			public static int CCPactionMenuTextAppearance = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public static int CCPactionMenuTextColor = 2130771982;
			
			// aapt resource value: 0x7f010003
			public static int ahBarColor = 2130771971;
			
			// aapt resource value: 0x7f01000b
			public static int ahBarLength = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public static int ahBarWidth = 2130771978;
			
			// aapt resource value: 0x7f010008
			public static int ahCircleColor = 2130771976;
			
			// aapt resource value: 0x7f010007
			public static int ahDelayMillis = 2130771975;
			
			// aapt resource value: 0x7f010009
			public static int ahRadius = 2130771977;
			
			// aapt resource value: 0x7f010004
			public static int ahRimColor = 2130771972;
			
			// aapt resource value: 0x7f010005
			public static int ahRimWidth = 2130771973;
			
			// aapt resource value: 0x7f010006
			public static int ahSpinSpeed = 2130771974;
			
			// aapt resource value: 0x7f010000
			public static int ahText = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int ahTextColor = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int ahTextSize = 2130771970;
			
			// aapt resource value: 0x7f01001a
			public static int attrBgSelectedLetter = 2130771994;
			
			// aapt resource value: 0x7f01000c
			public static int attrIconCall = 2130771980;
			
			// aapt resource value: 0x7f010027
			public static int centered = 2130772007;
			
			// aapt resource value: 0x7f01002f
			public static int clipPadding = 2130772015;
			
			// aapt resource value: 0x7f010010
			public static int content_margin = 2130771984;
			
			// aapt resource value: 0x7f010014
			public static int content_marginBottom = 2130771988;
			
			// aapt resource value: 0x7f010011
			public static int content_marginLeft = 2130771985;
			
			// aapt resource value: 0x7f010012
			public static int content_marginRight = 2130771986;
			
			// aapt resource value: 0x7f010013
			public static int content_marginTop = 2130771987;
			
			// aapt resource value: 0x7f010015
			public static int dot_count = 2130771989;
			
			// aapt resource value: 0x7f010016
			public static int dot_selected = 2130771990;
			
			// aapt resource value: 0x7f01001f
			public static int emojiconSize = 2130771999;
			
			// aapt resource value: 0x7f010021
			public static int emojiconTextLength = 2130772001;
			
			// aapt resource value: 0x7f010020
			public static int emojiconTextStart = 2130772000;
			
			// aapt resource value: 0x7f010022
			public static int emojiconUseSystemDefault = 2130772002;
			
			// aapt resource value: 0x7f010028
			public static int fillColor = 2130772008;
			
			// aapt resource value: 0x7f010030
			public static int footerColor = 2130772016;
			
			// aapt resource value: 0x7f010033
			public static int footerIndicatorHeight = 2130772019;
			
			// aapt resource value: 0x7f010032
			public static int footerIndicatorStyle = 2130772018;
			
			// aapt resource value: 0x7f010034
			public static int footerIndicatorUnderlinePadding = 2130772020;
			
			// aapt resource value: 0x7f010031
			public static int footerLineHeight = 2130772017;
			
			// aapt resource value: 0x7f010035
			public static int footerPadding = 2130772021;
			
			// aapt resource value: 0x7f01000f
			public static int foreground = 2130771983;
			
			// aapt resource value: 0x7f010019
			public static int form_hint = 2130771993;
			
			// aapt resource value: 0x7f010017
			public static int form_layout = 2130771991;
			
			// aapt resource value: 0x7f010018
			public static int form_title = 2130771992;
			
			// aapt resource value: 0x7f01001d
			public static int item_accessoryType = 2130771997;
			
			// aapt resource value: 0x7f01001c
			public static int item_detailText = 2130771996;
			
			// aapt resource value: 0x7f01001e
			public static int item_showDivider = 2130771998;
			
			// aapt resource value: 0x7f01001b
			public static int item_titleText = 2130771995;
			
			// aapt resource value: 0x7f01002a
			public static int orientation = 2130772010;
			
			// aapt resource value: 0x7f010029
			public static int pageColor = 2130772009;
			
			// aapt resource value: 0x7f01002b
			public static int radius = 2130772011;
			
			// aapt resource value: 0x7f010037
			public static int selectedBold = 2130772023;
			
			// aapt resource value: 0x7f010036
			public static int selectedColor = 2130772022;
			
			// aapt resource value: 0x7f01002c
			public static int snap = 2130772012;
			
			// aapt resource value: 0x7f01002d
			public static int strokeColor = 2130772013;
			
			// aapt resource value: 0x7f01002e
			public static int strokeWidth = 2130772014;
			
			// aapt resource value: 0x7f010038
			public static int textColor = 2130772024;
			
			// aapt resource value: 0x7f010039
			public static int textSize = 2130772025;
			
			// aapt resource value: 0x7f01003a
			public static int titlePadding = 2130772026;
			
			// aapt resource value: 0x7f01003b
			public static int topPadding = 2130772027;
			
			// aapt resource value: 0x7f010023
			public static int vpiCirclePageIndicatorStyle = 2130772003;
			
			// aapt resource value: 0x7f010025
			public static int vpiTabPageIndicatorStyle = 2130772005;
			
			// aapt resource value: 0x7f010026
			public static int vpiTabTextStyle = 2130772006;
			
			// aapt resource value: 0x7f010024
			public static int vpiTitlePageIndicatorStyle = 2130772004;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			
			// aapt resource value: 0x7f0b0000
			public static int default_circle_indicator_centered = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public static int default_circle_indicator_snap = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public static int default_title_indicator_selected_bold = 2131427330;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f080018
			public static int abc_search_url_text_normal = 2131230744;
			
			// aapt resource value: 0x7f08001a
			public static int abc_search_url_text_pressed = 2131230746;
			
			// aapt resource value: 0x7f080019
			public static int abc_search_url_text_selected = 2131230745;
			
			// aapt resource value: 0x7f080040
			public static int action_bar_tittle_color = 2131230784;
			
			// aapt resource value: 0x7f080028
			public static int actionbar_bg_color = 2131230760;
			
			// aapt resource value: 0x7f08002c
			public static int actionbar_devider_color = 2131230764;
			
			// aapt resource value: 0x7f080027
			public static int actionbar_selector_color = 2131230759;
			
			// aapt resource value: 0x7f08004f
			public static int album_ui_bg = 2131230799;
			
			// aapt resource value: 0x7f080024
			public static int background_dark = 2131230756;
			
			// aapt resource value: 0x7f080054
			public static int bg_bottom_tip = 2131230804;
			
			// aapt resource value: 0x7f080055
			public static int bg_warning = 2131230805;
			
			// aapt resource value: 0x7f080020
			public static int black = 2131230752;
			
			// aapt resource value: 0x7f08004e
			public static int blue = 2131230798;
			
			// aapt resource value: 0x7f080050
			public static int bottom_notepad_panel_bg = 2131230800;
			
			// aapt resource value: 0x7f080025
			public static int bright_foreground_light = 2131230757;
			
			// aapt resource value: 0x7f080026
			public static int bright_foreground_light_disabled = 2131230758;
			
			// aapt resource value: 0x7f08000d
			public static int calendar_active_month_bg = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public static int calendar_bg = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public static int calendar_divider = 2131230735;
			
			// aapt resource value: 0x7f080012
			public static int calendar_highlighted_day_bg = 2131230738;
			
			// aapt resource value: 0x7f080010
			public static int calendar_inactive_month_bg = 2131230736;
			
			// aapt resource value: 0x7f080011
			public static int calendar_selected_day_bg = 2131230737;
			
			// aapt resource value: 0x7f080013
			public static int calendar_selected_range_bg = 2131230739;
			
			// aapt resource value: 0x7f080015
			public static int calendar_text_active = 2131230741;
			
			// aapt resource value: 0x7f080014
			public static int calendar_text_inactive = 2131230740;
			
			// aapt resource value: 0x7f080016
			public static int calendar_text_selected = 2131230742;
			
			// aapt resource value: 0x7f080065
			public static int calendar_text_selector = 2131230821;
			
			// aapt resource value: 0x7f080017
			public static int calendar_text_unselectable = 2131230743;
			
			// aapt resource value: 0x7f08003a
			public static int ccp_attentoin_color = 2131230778;
			
			// aapt resource value: 0x7f08002f
			public static int ccp_green = 2131230767;
			
			// aapt resource value: 0x7f080032
			public static int ccp_green_alpha = 2131230770;
			
			// aapt resource value: 0x7f080037
			public static int chatroom_user_displayname_color = 2131230775;
			
			// aapt resource value: 0x7f08003c
			public static int common_popup_menu_list_divider = 2131230780;
			
			// aapt resource value: 0x7f08005f
			public static int default_circle_indicator_fill_color = 2131230815;
			
			// aapt resource value: 0x7f080060
			public static int default_circle_indicator_page_color = 2131230816;
			
			// aapt resource value: 0x7f080061
			public static int default_circle_indicator_stroke_color = 2131230817;
			
			// aapt resource value: 0x7f080062
			public static int default_title_indicator_footer_color = 2131230818;
			
			// aapt resource value: 0x7f080063
			public static int default_title_indicator_selected_color = 2131230819;
			
			// aapt resource value: 0x7f080064
			public static int default_title_indicator_text_color = 2131230820;
			
			// aapt resource value: 0x7f080052
			public static int devideline_listview = 2131230802;
			
			// aapt resource value: 0x7f08004b
			public static int dialog_backgroud_full = 2131230795;
			
			// aapt resource value: 0x7f080045
			public static int dialog_background = 2131230789;
			
			// aapt resource value: 0x7f080048
			public static int dialog_btn_normal = 2131230792;
			
			// aapt resource value: 0x7f080046
			public static int dialog_btn_press = 2131230790;
			
			// aapt resource value: 0x7f080047
			public static int dialog_divider = 2131230791;
			
			// aapt resource value: 0x7f080049
			public static int dialog_item_normal = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public static int dialog_item_press = 2131230794;
			
			// aapt resource value: 0x7f08002e
			public static int dialog_transparent = 2131230766;
			
			// aapt resource value: 0x7f08003e
			public static int edit_save_btn_color_click = 2131230782;
			
			// aapt resource value: 0x7f08003d
			public static int edit_save_btn_color_disable = 2131230781;
			
			// aapt resource value: 0x7f080036
			public static int footer_text_color = 2131230774;
			
			// aapt resource value: 0x7f080039
			public static int form_hint_text_color = 2131230777;
			
			// aapt resource value: 0x7f08001f
			public static int gray = 2131230751;
			
			// aapt resource value: 0x7f08001b
			public static int green_btn_color_disable = 2131230747;
			
			// aapt resource value: 0x7f08001d
			public static int green_btn_color_pressed = 2131230749;
			
			// aapt resource value: 0x7f080051
			public static int hint_color_white_bg = 2131230801;
			
			// aapt resource value: 0x7f08002b
			public static int hint_text_color = 2131230763;
			
			// aapt resource value: 0x7f080038
			public static int hint_text_color_dark_bg = 2131230776;
			
			// aapt resource value: 0x7f080034
			public static int last_msg_tv_color = 2131230772;
			
			// aapt resource value: 0x7f080030
			public static int launcher_tab_text_color = 2131230768;
			
			// aapt resource value: 0x7f080031
			public static int launcher_tab_text_color_press = 2131230769;
			
			// aapt resource value: 0x7f080023
			public static int light_text_color = 2131230755;
			
			// aapt resource value: 0x7f080035
			public static int lightgrey = 2131230773;
			
			// aapt resource value: 0x7f080029
			public static int list_devider_color = 2131230761;
			
			// aapt resource value: 0x7f08001c
			public static int list_divider = 2131230748;
			
			// aapt resource value: 0x7f080053
			public static int menu_pressed_color = 2131230803;
			
			// aapt resource value: 0x7f080033
			public static int navpage = 2131230771;
			
			// aapt resource value: 0x7f080022
			public static int normal_text_color = 2131230754;
			
			// aapt resource value: 0x7f08002a
			public static int progress_horizontal_green = 2131230762;
			
			// aapt resource value: 0x7f080043
			public static int red_btn_color_disable = 2131230787;
			
			// aapt resource value: 0x7f080041
			public static int red_btn_color_normal = 2131230785;
			
			// aapt resource value: 0x7f080042
			public static int red_btn_color_pressed = 2131230786;
			
			// aapt resource value: 0x7f08003f
			public static int small_line_color = 2131230783;
			
			// aapt resource value: 0x7f080044
			public static int text_content = 2131230788;
			
			// aapt resource value: 0x7f08004c
			public static int text_desc = 2131230796;
			
			// aapt resource value: 0x7f08003b
			public static int text_disabled = 2131230779;
			
			// aapt resource value: 0x7f08004d
			public static int text_title = 2131230797;
			
			// aapt resource value: 0x7f080056
			public static int text_warning = 2131230806;
			
			// aapt resource value: 0x7f080021
			public static int transparent = 2131230753;
			
			// aapt resource value: 0x7f080001
			public static int umeng_socialize_color_group = 2131230721;
			
			// aapt resource value: 0x7f080000
			public static int umeng_socialize_comments_bg = 2131230720;
			
			// aapt resource value: 0x7f080004
			public static int umeng_socialize_divider = 2131230724;
			
			// aapt resource value: 0x7f08000b
			public static int umeng_socialize_edit_bg = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public static int umeng_socialize_grid_divider_line = 2131230732;
			
			// aapt resource value: 0x7f080003
			public static int umeng_socialize_list_item_bgcolor = 2131230723;
			
			// aapt resource value: 0x7f080002
			public static int umeng_socialize_list_item_textcolor = 2131230722;
			
			// aapt resource value: 0x7f080007
			public static int umeng_socialize_text_friends_list = 2131230727;
			
			// aapt resource value: 0x7f080008
			public static int umeng_socialize_text_share_content = 2131230728;
			
			// aapt resource value: 0x7f080005
			public static int umeng_socialize_text_time = 2131230725;
			
			// aapt resource value: 0x7f080006
			public static int umeng_socialize_text_title = 2131230726;
			
			// aapt resource value: 0x7f08000a
			public static int umeng_socialize_text_ucenter = 2131230730;
			
			// aapt resource value: 0x7f080009
			public static int umeng_socialize_ucenter_bg = 2131230729;
			
			// aapt resource value: 0x7f080057
			public static int vpi__background_holo_dark = 2131230807;
			
			// aapt resource value: 0x7f080058
			public static int vpi__background_holo_light = 2131230808;
			
			// aapt resource value: 0x7f08005b
			public static int vpi__bright_foreground_disabled_holo_dark = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public static int vpi__bright_foreground_disabled_holo_light = 2131230812;
			
			// aapt resource value: 0x7f080059
			public static int vpi__bright_foreground_holo_dark = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public static int vpi__bright_foreground_holo_light = 2131230810;
			
			// aapt resource value: 0x7f08005d
			public static int vpi__bright_foreground_inverse_holo_dark = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public static int vpi__bright_foreground_inverse_holo_light = 2131230814;
			
			// aapt resource value: 0x7f080066
			public static int vpi__dark_theme = 2131230822;
			
			// aapt resource value: 0x7f080067
			public static int vpi__light_theme = 2131230823;
			
			// aapt resource value: 0x7f08001e
			public static int white = 2131230750;
			
			// aapt resource value: 0x7f08002d
			public static int white_color_disable = 2131230765;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f09005f
			public static int ActionBarTextSize = 2131296351;
			
			// aapt resource value: 0x7f09004c
			public static int AddressScrollBarWidth = 2131296332;
			
			// aapt resource value: 0x7f09001d
			public static int BasicPaddingSize = 2131296285;
			
			// aapt resource value: 0x7f090025
			public static int BigTextSize = 2131296293;
			
			// aapt resource value: 0x7f090031
			public static int ButtonCornerSize = 2131296305;
			
			// aapt resource value: 0x7f09006e
			public static int ChatAvatarWrapSize = 2131296366;
			
			// aapt resource value: 0x7f09003b
			public static int ChattingContentMinHeight = 2131296315;
			
			// aapt resource value: 0x7f090041
			public static int ChattingFootEditMaxHeigh = 2131296321;
			
			// aapt resource value: 0x7f090042
			public static int ChattingFootEditMinHeigh = 2131296322;
			
			// aapt resource value: 0x7f09003f
			public static int ChattingFootPaddingBottom = 2131296319;
			
			// aapt resource value: 0x7f090043
			public static int ChattingFootSendHeight = 2131296323;
			
			// aapt resource value: 0x7f090040
			public static int ChattingFootSendMargin = 2131296320;
			
			// aapt resource value: 0x7f090046
			public static int ChattingFootSendMinWidth = 2131296326;
			
			// aapt resource value: 0x7f090045
			public static int ChattingFootSmallerPadding = 2131296325;
			
			// aapt resource value: 0x7f09003e
			public static int ChattingFootSwitcherWidth = 2131296318;
			
			// aapt resource value: 0x7f090044
			public static int ChattingFootVoiceHeight = 2131296324;
			
			// aapt resource value: 0x7f09003d
			public static int CheckBoxHeight = 2131296317;
			
			// aapt resource value: 0x7f09003c
			public static int CheckBoxWidth = 2131296316;
			
			// aapt resource value: 0x7f09005c
			public static int ContactAvatarSize = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public static int ContactListHeight = 2131296349;
			
			// aapt resource value: 0x7f090033
			public static int DefaultActionbarHeightLand = 2131296307;
			
			// aapt resource value: 0x7f090032
			public static int DefaultActionbarHeightPort = 2131296306;
			
			// aapt resource value: 0x7f090028
			public static int DefaultTabbarHeight = 2131296296;
			
			// aapt resource value: 0x7f09002c
			public static int DividerHeight = 2131296300;
			
			// aapt resource value: 0x7f090070
			public static int Emoji_icon_size = 2131296368;
			
			// aapt resource value: 0x7f09004b
			public static int FixedTitleWidth = 2131296331;
			
			// aapt resource value: 0x7f09001f
			public static int HintTextSize = 2131296287;
			
			// aapt resource value: 0x7f09001c
			public static int InputEditTextMinHeight = 2131296284;
			
			// aapt resource value: 0x7f09002e
			public static int LargePadding = 2131296302;
			
			// aapt resource value: 0x7f09002d
			public static int LargerPadding = 2131296301;
			
			// aapt resource value: 0x7f090036
			public static int LargestListHeight = 2131296310;
			
			// aapt resource value: 0x7f090022
			public static int LargestPadding = 2131296290;
			
			// aapt resource value: 0x7f09004a
			public static int LittlePadding = 2131296330;
			
			// aapt resource value: 0x7f09005e
			public static int MediumListHeight = 2131296350;
			
			// aapt resource value: 0x7f090069
			public static int MinDialogWidth = 2131296361;
			
			// aapt resource value: 0x7f090038
			public static int NormalAvatarSize = 2131296312;
			
			// aapt resource value: 0x7f090034
			public static int NormalAvatarWrapSize = 2131296308;
			
			// aapt resource value: 0x7f09002b
			public static int NormalButtonHeight = 2131296299;
			
			// aapt resource value: 0x7f090068
			public static int NormalButtonWidth = 2131296360;
			
			// aapt resource value: 0x7f090064
			public static int NormalIconSize = 2131296356;
			
			// aapt resource value: 0x7f090035
			public static int NormalListHeight = 2131296309;
			
			// aapt resource value: 0x7f09001e
			public static int NormalPadding = 2131296286;
			
			// aapt resource value: 0x7f09001b
			public static int NormalTextSize = 2131296283;
			
			// aapt resource value: 0x7f090039
			public static int OneDPPadding = 2131296313;
			
			// aapt resource value: 0x7f09006f
			public static int SmallAvatarSize = 2131296367;
			
			// aapt resource value: 0x7f090030
			public static int SmallButtonHeight = 2131296304;
			
			// aapt resource value: 0x7f09002f
			public static int SmallButtonWidth = 2131296303;
			
			// aapt resource value: 0x7f090021
			public static int SmallListHeight = 2131296289;
			
			// aapt resource value: 0x7f090020
			public static int SmallPadding = 2131296288;
			
			// aapt resource value: 0x7f090023
			public static int SmallTextSize = 2131296291;
			
			// aapt resource value: 0x7f090037
			public static int SmallerPadding = 2131296311;
			
			// aapt resource value: 0x7f09003a
			public static int SmallerTextSize = 2131296314;
			
			// aapt resource value: 0x7f090026
			public static int SmallestPadding = 2131296294;
			
			// aapt resource value: 0x7f090027
			public static int SmallestTextSize = 2131296295;
			
			// aapt resource value: 0x7f09005a
			public static int TitleTextSize = 2131296346;
			
			// aapt resource value: 0x7f09000d
			public static int abc_action_bar_default_height = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public static int abc_action_bar_icon_vertical_padding = 2131296270;
			
			// aapt resource value: 0x7f090014
			public static int abc_action_bar_stacked_max_height = 2131296276;
			
			// aapt resource value: 0x7f09000c
			public static int abc_action_bar_stacked_tab_max_width = 2131296268;
			
			// aapt resource value: 0x7f090012
			public static int abc_action_bar_subtitle_bottom_margin = 2131296274;
			
			// aapt resource value: 0x7f090010
			public static int abc_action_bar_subtitle_text_size = 2131296272;
			
			// aapt resource value: 0x7f090011
			public static int abc_action_bar_subtitle_top_margin = 2131296273;
			
			// aapt resource value: 0x7f09000f
			public static int abc_action_bar_title_text_size = 2131296271;
			
			// aapt resource value: 0x7f090013
			public static int abc_action_button_min_width = 2131296275;
			
			// aapt resource value: 0x7f09000b
			public static int abc_config_prefDialogWidth = 2131296267;
			
			// aapt resource value: 0x7f09001a
			public static int abc_dropdownitem_icon_width = 2131296282;
			
			// aapt resource value: 0x7f090018
			public static int abc_dropdownitem_text_padding_left = 2131296280;
			
			// aapt resource value: 0x7f090019
			public static int abc_dropdownitem_text_padding_right = 2131296281;
			
			// aapt resource value: 0x7f090015
			public static int abc_panel_menu_list_width = 2131296277;
			
			// aapt resource value: 0x7f090017
			public static int abc_search_view_preferred_width = 2131296279;
			
			// aapt resource value: 0x7f090016
			public static int abc_search_view_text_min_width = 2131296278;
			
			// aapt resource value: 0x7f090009
			public static int activity_horizontal_margin = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public static int activity_vertical_margin = 2131296266;
			
			// aapt resource value: 0x7f090000
			public static int alphabet_size = 2131296256;
			
			// aapt resource value: 0x7f090024
			public static int big_horizontal_progress_height = 2131296292;
			
			// aapt resource value: 0x7f090065
			public static int bladeview_fontsize = 2131296357;
			
			// aapt resource value: 0x7f090066
			public static int bladeview_popup_fontsize = 2131296358;
			
			// aapt resource value: 0x7f090067
			public static int bladeview_popup_height = 2131296359;
			
			// aapt resource value: 0x7f090055
			public static int btn_topbar_layout_minwidth = 2131296341;
			
			// aapt resource value: 0x7f090056
			public static int btn_topbar_marginHorizontal = 2131296342;
			
			// aapt resource value: 0x7f090057
			public static int btn_topbar_minwidth = 2131296343;
			
			// aapt resource value: 0x7f090058
			public static int btn_topbar_paddingHorizontal = 2131296344;
			
			// aapt resource value: 0x7f090003
			public static int calendar_day_headers_paddingbottom = 2131296259;
			
			// aapt resource value: 0x7f090008
			public static int calendar_day_headers_paddingtop = 2131296264;
			
			// aapt resource value: 0x7f090005
			public static int calendar_month_title_bottommargin = 2131296261;
			
			// aapt resource value: 0x7f090004
			public static int calendar_month_topmargin = 2131296260;
			
			// aapt resource value: 0x7f090006
			public static int calendar_text_medium = 2131296262;
			
			// aapt resource value: 0x7f090007
			public static int calendar_text_small = 2131296263;
			
			// aapt resource value: 0x7f090029
			public static int ccp_button_text_size = 2131296297;
			
			// aapt resource value: 0x7f090071
			public static int default_circle_indicator_radius = 2131296369;
			
			// aapt resource value: 0x7f090072
			public static int default_circle_indicator_stroke_width = 2131296370;
			
			// aapt resource value: 0x7f090073
			public static int default_title_indicator_clip_padding = 2131296371;
			
			// aapt resource value: 0x7f090075
			public static int default_title_indicator_footer_indicator_height = 2131296373;
			
			// aapt resource value: 0x7f090076
			public static int default_title_indicator_footer_indicator_underline_padding = 2131296374;
			
			// aapt resource value: 0x7f090074
			public static int default_title_indicator_footer_line_height = 2131296372;
			
			// aapt resource value: 0x7f090077
			public static int default_title_indicator_footer_padding = 2131296375;
			
			// aapt resource value: 0x7f090078
			public static int default_title_indicator_text_size = 2131296376;
			
			// aapt resource value: 0x7f090079
			public static int default_title_indicator_title_padding = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public static int default_title_indicator_top_padding = 2131296378;
			
			// aapt resource value: 0x7f090062
			public static int dialog_edittext_height = 2131296354;
			
			// aapt resource value: 0x7f090061
			public static int dialog_padding = 2131296353;
			
			// aapt resource value: 0x7f090060
			public static int dialog_round_radius = 2131296352;
			
			// aapt resource value: 0x7f090048
			public static int emoji_largh_item_height = 2131296328;
			
			// aapt resource value: 0x7f090047
			public static int emoji_panel_tab_height = 2131296327;
			
			// aapt resource value: 0x7f090049
			public static int emoji_panel_tab_image_size = 2131296329;
			
			// aapt resource value: 0x7f09006d
			public static int message_editor_hight = 2131296365;
			
			// aapt resource value: 0x7f090053
			public static int popup_menu_image_margin_bottom = 2131296339;
			
			// aapt resource value: 0x7f090050
			public static int popup_menu_image_margin_left = 2131296336;
			
			// aapt resource value: 0x7f090052
			public static int popup_menu_image_margin_right = 2131296338;
			
			// aapt resource value: 0x7f090051
			public static int popup_menu_image_margin_top = 2131296337;
			
			// aapt resource value: 0x7f09004e
			public static int popup_menu_item_height = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public static int popup_menu_item_minHeight = 2131296335;
			
			// aapt resource value: 0x7f09004d
			public static int popup_menu_item_width = 2131296333;
			
			// aapt resource value: 0x7f09002a
			public static int primary_text_size = 2131296298;
			
			// aapt resource value: 0x7f09006c
			public static int shape_corners = 2131296364;
			
			// aapt resource value: 0x7f09006b
			public static int text_list_desc = 2131296363;
			
			// aapt resource value: 0x7f09006a
			public static int text_list_title = 2131296362;
			
			// aapt resource value: 0x7f090063
			public static int text_view_content = 2131296355;
			
			// aapt resource value: 0x7f090054
			public static int topbar_content_height = 2131296340;
			
			// aapt resource value: 0x7f090059
			public static int topbar_height = 2131296345;
			
			// aapt resource value: 0x7f090001
			public static int umeng_socialize_pad_window_height = 2131296257;
			
			// aapt resource value: 0x7f090002
			public static int umeng_socialize_pad_window_width = 2131296258;
			
			// aapt resource value: 0x7f09005b
			public static int view_space = 2131296347;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public static int ad16 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int albums_bg = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int albums_icon_bg = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int amp1 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int amp2 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int amp3 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int amp4 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int amp5 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int amp6 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int amp7 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int anim_loading_xml = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int app_panel_pic_icon_shade_normal = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int app_panel_pic_icon_shade_pressed = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int app_panel_shade = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int base_loading_large_anim = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int blue_iv = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int blue_iv_darker = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int bottombar_bg = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int btn_more_h = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int btn_more_n = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int btn_shutter = 2130837524;
			
			// aapt resource value: 0x7f020015
			public static int btn_titile_back_xml = 2130837525;
			
			// aapt resource value: 0x7f020016
			public static int button_flower_default = 2130837526;
			
			// aapt resource value: 0x7f020017
			public static int button_flower_pressed = 2130837527;
			
			// aapt resource value: 0x7f020018
			public static int calendar_bg_selector = 2130837528;
			
			// aapt resource value: 0x7f020019
			public static int capability_file_icon = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public static int ccp_chat_listitem = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public static int ccp_trans = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public static int chat_from_bg_normal = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public static int chat_from_bg_pressed = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public static int chat_from_img_bg_normal = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public static int chat_from_img_bg_pressed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public static int chat_gift_to_bg = 2130837536;
			
			// aapt resource value: 0x7f020021
			public static int chat_gift_to_bg_normal = 2130837537;
			
			// aapt resource value: 0x7f020022
			public static int chat_gift_to_bg_pressed = 2130837538;
			
			// aapt resource value: 0x7f020023
			public static int chat_send_btn = 2130837539;
			
			// aapt resource value: 0x7f020024
			public static int chat_tips_bg = 2130837540;
			
			// aapt resource value: 0x7f020025
			public static int chat_to_bg_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public static int chat_to_bg_pressed = 2130837542;
			
			// aapt resource value: 0x7f020027
			public static int chat_to_img_bg_normal = 2130837543;
			
			// aapt resource value: 0x7f020028
			public static int chat_to_img_bg_pressed = 2130837544;
			
			// aapt resource value: 0x7f020029
			public static int chatfrom_bg = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public static int chatfrom_bg_voice_downloading = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public static int chatfrom_img_bg = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public static int chatfrom_voice_playing = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public static int chatfrom_voice_playing_f1 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public static int chatfrom_voice_playing_f2 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public static int chatfrom_voice_playing_f3 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public static int chatting_biaoqing_operation_enabled = 2130837552;
			
			// aapt resource value: 0x7f020031
			public static int chatting_biaoqing_operation_normal = 2130837553;
			
			// aapt resource value: 0x7f020032
			public static int chatting_gift_btn = 2130837554;
			
			// aapt resource value: 0x7f020033
			public static int chatting_setmode_biaoqing_btn = 2130837555;
			
			// aapt resource value: 0x7f020034
			public static int chatting_setmode_keyboard_btn = 2130837556;
			
			// aapt resource value: 0x7f020035
			public static int chatting_setmode_keyboard_btn_normal = 2130837557;
			
			// aapt resource value: 0x7f020036
			public static int chatting_setmode_keyboard_btn_pressed = 2130837558;
			
			// aapt resource value: 0x7f020037
			public static int chatting_setmode_voice_btn = 2130837559;
			
			// aapt resource value: 0x7f020038
			public static int chatting_setmode_voice_btn_normal = 2130837560;
			
			// aapt resource value: 0x7f020039
			public static int chatting_setmode_voice_btn_pressed = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public static int chatto_bg = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public static int chatto_bg_voice_downloading = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public static int chatto_img_bg = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public static int chatto_voice_playing = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public static int chatto_voice_playing_f1 = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public static int chatto_voice_playing_f2 = 2130837567;
			
			// aapt resource value: 0x7f020040
			public static int chatto_voice_playing_f3 = 2130837568;
			
			// aapt resource value: 0x7f020041
			public static int custom_tab_indicator_selected = 2130837569;
			
			// aapt resource value: 0x7f020042
			public static int custom_tab_indicator_selected_focused = 2130837570;
			
			// aapt resource value: 0x7f020043
			public static int custom_tab_indicator_selected_pressed = 2130837571;
			
			// aapt resource value: 0x7f020044
			public static int custom_tab_indicator_unselected = 2130837572;
			
			// aapt resource value: 0x7f020045
			public static int custom_tab_indicator_unselected_focused = 2130837573;
			
			// aapt resource value: 0x7f020046
			public static int custom_tab_indicator_unselected_pressed = 2130837574;
			
			// aapt resource value: 0x7f020047
			public static int edittext_bg_selector = 2130837575;
			
			// aapt resource value: 0x7f020048
			public static int edittext_group_bg_selector = 2130837576;
			
			// aapt resource value: 0x7f020049
			public static int friends_sends_pictures_no = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public static int friends_sends_pictures_select_icon_selected = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public static int friends_sends_pictures_select_icon_unselected = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public static int ic_change = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public static int ic_chat_newmsg_alram = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public static int ic_errorstatus = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public static int ic_flash = 2130837583;
			
			// aapt resource value: 0x7f020050
			public static int ic_launcher = 2130837584;
			
			// aapt resource value: 0x7f020051
			public static int ic_light = 2130837585;
			
			// aapt resource value: 0x7f020052
			public static int ic_photo = 2130837586;
			
			// aapt resource value: 0x7f020053
			public static int ic_play_gif = 2130837587;
			
			// aapt resource value: 0x7f020054
			public static int ic_popup_ok = 2130837588;
			
			// aapt resource value: 0x7f020055
			public static int ic_popup_sorry = 2130837589;
			
			// aapt resource value: 0x7f020056
			public static int ic_successstatus = 2130837590;
			
			// aapt resource value: 0x7f020057
			public static int icon_touxiang_persion_gray = 2130837591;
			
			// aapt resource value: 0x7f020058
			public static int iconfont_jiantou_iv = 2130837592;
			
			// aapt resource value: 0x7f020059
			public static int iconfont_jiazai_iv = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public static int im_btn_send = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public static int im_btn_send_pressed = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public static int image_icon = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public static int img_back = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public static int input_bar_bg_active = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public static int input_bar_bg_normal = 2130837599;
			
			// aapt resource value: 0x7f020060
			public static int left_iv = 2130837600;
			
			// aapt resource value: 0x7f020061
			public static int loading_00001 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public static int loading_00002 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public static int loading_00003 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public static int loading_00004 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public static int loading_00005 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public static int loading_00006 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public static int loading_00007 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public static int loading_00008 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public static int loading_00009 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public static int loading_00010 = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public static int loading_00011 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public static int loading_00012 = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public static int loading_00013 = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public static int loading_00014 = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public static int loading_00015 = 2130837615;
			
			// aapt resource value: 0x7f020070
			public static int loading_00016 = 2130837616;
			
			// aapt resource value: 0x7f020071
			public static int loading_00017 = 2130837617;
			
			// aapt resource value: 0x7f020072
			public static int loading_00018 = 2130837618;
			
			// aapt resource value: 0x7f020073
			public static int loading_00019 = 2130837619;
			
			// aapt resource value: 0x7f020074
			public static int loading_00020 = 2130837620;
			
			// aapt resource value: 0x7f020075
			public static int loading_00021 = 2130837621;
			
			// aapt resource value: 0x7f020076
			public static int loading_00022 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public static int loading_00023 = 2130837623;
			
			// aapt resource value: 0x7f020078
			public static int loading_00024 = 2130837624;
			
			// aapt resource value: 0x7f020079
			public static int loading_00025 = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public static int loading_00026 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public static int loading_00027 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public static int loading_00028 = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public static int loading_00029 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public static int loading_00030 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public static int loading_iv = 2130837631;
			
			// aapt resource value: 0x7f020080
			public static int logo_iv = 2130837632;
			
			// aapt resource value: 0x7f020081
			public static int msg_state_fail_resend = 2130837633;
			
			// aapt resource value: 0x7f020082
			public static int msg_state_fail_resend_pressed = 2130837634;
			
			// aapt resource value: 0x7f020083
			public static int msg_state_failed_resend = 2130837635;
			
			// aapt resource value: 0x7f020084
			public static int mz_doctor_15 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public static int name_btn_pressed = 2130837637;
			
			// aapt resource value: 0x7f020086
			public static int page_active = 2130837638;
			
			// aapt resource value: 0x7f020087
			public static int page_active_dark = 2130837639;
			
			// aapt resource value: 0x7f020088
			public static int page_normal = 2130837640;
			
			// aapt resource value: 0x7f020089
			public static int page_normal_dark = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public static int photoframe = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public static int photograph_icon = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public static int pictures_select_icon = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public static int present_iv = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public static int present_iv_darker = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public static int progress_medium_holo = 2130837647;
			
			// aapt resource value: 0x7f020090
			public static int progress_small_holo = 2130837648;
			
			// aapt resource value: 0x7f020091
			public static int rcd_cancel_bg = 2130837649;
			
			// aapt resource value: 0x7f020092
			public static int rcd_cancel_icon = 2130837650;
			
			// aapt resource value: 0x7f020093
			public static int rounded_edittext = 2130837651;
			
			// aapt resource value: 0x7f020094
			public static int roundedbg = 2130837652;
			
			// aapt resource value: 0x7f020095
			public static int roundedbgdark = 2130837653;
			
			// aapt resource value: 0x7f020096
			public static int scan_line = 2130837654;
			
			// aapt resource value: 0x7f020097
			public static int shadow = 2130837655;
			
			// aapt resource value: 0x7f020098
			public static int shake_umeng_socialize_close = 2130837656;
			
			// aapt resource value: 0x7f020099
			public static int shake_umeng_socialize_close_button_style = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public static int shake_umeng_socialize_close_pressed = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public static int shake_umeng_socialize_edittext_corner = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public static int shake_umeng_socialize_imgview_border = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public static int shake_umeng_socialize_shake_layout_corner = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public static int shake_umeng_socialize_share_btn_style = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public static int shap = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public static int spinner_16_inner_holo = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public static int spinner_16_outer_holo = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public static int spinner_48_inner_holo = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public static int spinner_48_outer_holo = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public static int text_view_border = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public static int type_select_btn = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public static int type_select_btn_focused = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public static int type_select_btn_nor = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public static int type_select_btn_pressed = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public static int umeng_socialize_action_back = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public static int umeng_socialize_action_back_normal = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public static int umeng_socialize_action_back_selected = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public static int umeng_socialize_at_button = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public static int umeng_socialize_at_normal = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public static int umeng_socialize_at_selected = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public static int umeng_socialize_bind_bg = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public static int umeng_socialize_button_blue = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public static int umeng_socialize_button_grey = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public static int umeng_socialize_button_grey_blue = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public static int umeng_socialize_button_login = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public static int umeng_socialize_button_login_normal = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public static int umeng_socialize_button_login_pressed = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public static int umeng_socialize_button_red = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public static int umeng_socialize_button_red_blue = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public static int umeng_socialize_button_white = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public static int umeng_socialize_button_white_blue = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public static int umeng_socialize_default_avatar = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public static int umeng_socialize_douban_off = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public static int umeng_socialize_douban_on = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public static int umeng_socialize_facebook = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public static int umeng_socialize_fetch_image = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public static int umeng_socialize_follow_check = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public static int umeng_socialize_follow_off = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public static int umeng_socialize_follow_on = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public static int umeng_socialize_gmail_off = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public static int umeng_socialize_gmail_on = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public static int umeng_socialize_google = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public static int umeng_socialize_light_bar_bg = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public static int umeng_socialize_light_bar_bg_pad = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public static int umeng_socialize_location_ic = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public static int umeng_socialize_location_off = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public static int umeng_socialize_location_on = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public static int umeng_socialize_nav_bar_bg = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public static int umeng_socialize_nav_bar_bg_pad = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public static int umeng_socialize_oauth_check = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public static int umeng_socialize_oauth_check_off = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public static int umeng_socialize_oauth_check_on = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public static int umeng_socialize_qq_off = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public static int umeng_socialize_qq_on = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public static int umeng_socialize_qzone_off = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public static int umeng_socialize_qzone_on = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public static int umeng_socialize_refersh = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public static int umeng_socialize_renren_off = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public static int umeng_socialize_renren_on = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public static int umeng_socialize_search_icon = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public static int umeng_socialize_shape_solid_black = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public static int umeng_socialize_shape_solid_grey = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public static int umeng_socialize_share_music = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public static int umeng_socialize_share_pic = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public static int umeng_socialize_share_to_button = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public static int umeng_socialize_share_transparent_corner = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public static int umeng_socialize_share_video = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public static int umeng_socialize_shareboard_item_background = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public static int umeng_socialize_sidebar_normal = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public static int umeng_socialize_sidebar_selected = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public static int umeng_socialize_sidebar_selector = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public static int umeng_socialize_sina_off = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public static int umeng_socialize_sina_on = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public static int umeng_socialize_sms_off = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public static int umeng_socialize_sms_on = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public static int umeng_socialize_title_back_bt = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public static int umeng_socialize_title_back_bt_normal = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public static int umeng_socialize_title_back_bt_selected = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public static int umeng_socialize_title_right_bt = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public static int umeng_socialize_title_right_bt_normal = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public static int umeng_socialize_title_right_bt_selected = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public static int umeng_socialize_title_tab_button_left = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public static int umeng_socialize_title_tab_button_right = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public static int umeng_socialize_title_tab_left_normal = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public static int umeng_socialize_title_tab_left_pressed = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public static int umeng_socialize_title_tab_right_normal = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public static int umeng_socialize_title_tab_right_pressed = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public static int umeng_socialize_twitter = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public static int umeng_socialize_tx_off = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public static int umeng_socialize_tx_on = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public static int umeng_socialize_wechat = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public static int umeng_socialize_wechat_gray = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public static int umeng_socialize_window_shadow_pad = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public static int umeng_socialize_wxcircle = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public static int umeng_socialize_wxcircle_gray = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public static int umeng_socialize_x_button = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public static int unread_dot_shape = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public static int voice_rcd_btn_nor = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public static int voice_rcd_btn_pressed = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public static int voice_rcd_btn_talk_nor = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public static int voice_rcd_btn_talk_press = 2130837759;
			
			// aapt resource value: 0x7f020100
			public static int voice_rcd_cancel_bg = 2130837760;
			
			// aapt resource value: 0x7f020101
			public static int voice_rcd_hint = 2130837761;
			
			// aapt resource value: 0x7f020102
			public static int voice_rcd_hint_bg = 2130837762;
			
			// aapt resource value: 0x7f020103
			public static int voice_record = 2130837763;
			
			// aapt resource value: 0x7f020104
			public static int voice_record_press = 2130837764;
			
			// aapt resource value: 0x7f020105
			public static int voice_to_short = 2130837765;
			
			// aapt resource value: 0x7f020106
			public static int vpi__tab_indicator = 2130837766;
			
			// aapt resource value: 0x7f020107
			public static int vpi__tab_selected_focused_holo = 2130837767;
			
			// aapt resource value: 0x7f020108
			public static int vpi__tab_selected_holo = 2130837768;
			
			// aapt resource value: 0x7f020109
			public static int vpi__tab_selected_pressed_holo = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public static int vpi__tab_unselected_focused_holo = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public static int vpi__tab_unselected_holo = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public static int vpi__tab_unselected_pressed_holo = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public static int wheel_bg = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public static int wheel_val = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public static int white_iv = 2130837775;
			
			// aapt resource value: 0x7f020110
			public static int white_iv_darker = 2130837776;
			
			// aapt resource value: 0x7f020111
			public static int white_right_iv = 2130837777;
			
			// aapt resource value: 0x7f020112
			public static int white_right_iv_darker = 2130837778;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f0a0008
			public static int action_bar_activity_content = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public static int action_menu_divider = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public static int action_menu_presenter = 2131361802;
			
			// aapt resource value: 0x7f0a00e7
			public static int add_page = 2131362023;
			
			// aapt resource value: 0x7f0a001a
			public static int app_grid_item_icon = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public static int app_grid_item_icon_mask = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public static int app_grid_item_name = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public static int app_panel_display_view = 2131361821;
			
			// aapt resource value: 0x7f0a001f
			public static int app_panel_dot = 2131361823;
			
			// aapt resource value: 0x7f0a001e
			public static int app_panel_flipper = 2131361822;
			
			// aapt resource value: 0x7f0a0019
			public static int app_panel_grid = 2131361817;
			
			// aapt resource value: 0x7f0a0001
			public static int arrow = 2131361793;
			
			// aapt resource value: 0x7f0a006c
			public static int bottom_layout1 = 2131361900;
			
			// aapt resource value: 0x7f0a00e3
			public static int bottom_panel = 2131362019;
			
			// aapt resource value: 0x7f0a0071
			public static int button1 = 2131361905;
			
			// aapt resource value: 0x7f0a0065
			public static int button_album = 2131361893;
			
			// aapt resource value: 0x7f0a00e4
			public static int button_cancel = 2131362020;
			
			// aapt resource value: 0x7f0a006d
			public static int button_takepicture = 2131361901;
			
			// aapt resource value: 0x7f0a00e5
			public static int button_torch = 2131362021;
			
			// aapt resource value: 0x7f0a004d
			public static int calendar_grid = 2131361869;
			
			// aapt resource value: 0x7f0a0021
			public static int calendar_view = 2131361825;
			
			// aapt resource value: 0x7f0a0020
			public static int calendarr_pager = 2131361824;
			
			// aapt resource value: 0x7f0a00da
			public static int capture_container = 2131362010;
			
			// aapt resource value: 0x7f0a0067
			public static int capture_container1 = 2131361895;
			
			// aapt resource value: 0x7f0a00dd
			public static int capture_crop_view = 2131362013;
			
			// aapt resource value: 0x7f0a00df
			public static int capture_mask_bottom = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public static int capture_mask_left = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public static int capture_mask_right = 2131362017;
			
			// aapt resource value: 0x7f0a00dc
			public static int capture_mask_top = 2131362012;
			
			// aapt resource value: 0x7f0a00db
			public static int capture_preview = 2131362011;
			
			// aapt resource value: 0x7f0a0068
			public static int capture_preview1 = 2131361896;
			
			// aapt resource value: 0x7f0a00de
			public static int capture_scan_line = 2131362014;
			
			// aapt resource value: 0x7f0a0031
			public static int ccppage_control_img = 2131361841;
			
			// aapt resource value: 0x7f0a002f
			public static int chatting_app_panel = 2131361839;
			
			// aapt resource value: 0x7f0a002c
			public static int chatting_attach_btn = 2131361836;
			
			// aapt resource value: 0x7f0a0038
			public static int chatting_avatar_iv = 2131361848;
			
			// aapt resource value: 0x7f0a0037
			public static int chatting_avatar_mask = 2131361847;
			
			// aapt resource value: 0x7f0a0032
			public static int chatting_bg_ll = 2131361842;
			
			// aapt resource value: 0x7f0a002e
			public static int chatting_bottom_panel = 2131361838;
			
			// aapt resource value: 0x7f0a000b
			public static int chatting_checkbox = 2131361803;
			
			// aapt resource value: 0x7f0a0040
			public static int chatting_click_area = 2131361856;
			
			// aapt resource value: 0x7f0a0033
			public static int chatting_content = 2131361843;
			
			// aapt resource value: 0x7f0a000c
			public static int chatting_content_area = 2131361804;
			
			// aapt resource value: 0x7f0a0028
			public static int chatting_content_et = 2131361832;
			
			// aapt resource value: 0x7f0a003c
			public static int chatting_content_itv = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public static int chatting_content_iv = 2131361853;
			
			// aapt resource value: 0x7f0a0042
			public static int chatting_content_mask_iv = 2131361858;
			
			// aapt resource value: 0x7f0a0024
			public static int chatting_foot_bar_group = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public static int chatting_gift_btn = 2131361829;
			
			// aapt resource value: 0x7f0a003e
			public static int chatting_gift_desc = 2131361854;
			
			// aapt resource value: 0x7f0a0030
			public static int chatting_gift_panel = 2131361840;
			
			// aapt resource value: 0x7f0a0035
			public static int chatting_history_lv = 2131361845;
			
			// aapt resource value: 0x7f0a000d
			public static int chatting_maskview = 2131361805;
			
			// aapt resource value: 0x7f0a0026
			public static int chatting_mode_btn = 2131361830;
			
			// aapt resource value: 0x7f0a0034
			public static int chatting_pull_down_view = 2131361844;
			
			// aapt resource value: 0x7f0a002d
			public static int chatting_send_btn = 2131361837;
			
			// aapt resource value: 0x7f0a002a
			public static int chatting_send_group = 2131361834;
			
			// aapt resource value: 0x7f0a0048
			public static int chatting_state_iv = 2131361864;
			
			// aapt resource value: 0x7f0a0039
			public static int chatting_time_tv = 2131361849;
			
			// aapt resource value: 0x7f0a003b
			public static int chatting_user_title = 2131361851;
			
			// aapt resource value: 0x7f0a003a
			public static int chatting_user_tv = 2131361850;
			
			// aapt resource value: 0x7f0a0047
			public static int chatting_voice_anim = 2131361863;
			
			// aapt resource value: 0x7f0a0044
			public static int chatting_voice_loading = 2131361860;
			
			// aapt resource value: 0x7f0a0046
			public static int chatting_voice_play_anim_tv = 2131361862;
			
			// aapt resource value: 0x7f0a0045
			public static int chatting_voice_play_content = 2131361861;
			
			// aapt resource value: 0x7f0a004c
			public static int chatting_voice_sending = 2131361868;
			
			// aapt resource value: 0x7f0a004b
			public static int chatting_voice_sending_bg = 2131361867;
			
			// aapt resource value: 0x7f0a002b
			public static int chatting_wordcount_tv = 2131361835;
			
			// aapt resource value: 0x7f0a0059
			public static int child_checkbox = 2131361881;
			
			// aapt resource value: 0x7f0a007e
			public static int child_grid = 2131361918;
			
			// aapt resource value: 0x7f0a0058
			public static int child_image = 2131361880;
			
			// aapt resource value: 0x7f0a000e
			public static int content = 2131361806;
			
			// aapt resource value: 0x7f0a0064
			public static int contentFrame = 2131361892;
			
			// aapt resource value: 0x7f0a0090
			public static int direct_share = 2131361936;
			
			// aapt resource value: 0x7f0a0043
			public static int downloading_pb = 2131361859;
			
			// aapt resource value: 0x7f0a0057
			public static int framelayout = 2131361879;
			
			// aapt resource value: 0x7f0a004f
			public static int gift_grid_item_icon = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public static int gift_grid_item_name = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public static int gift_grid_item_note = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public static int gift_panel_display_view = 2131361874;
			
			// aapt resource value: 0x7f0a0056
			public static int gift_panel_dot = 2131361878;
			
			// aapt resource value: 0x7f0a0055
			public static int gift_panel_flipper = 2131361877;
			
			// aapt resource value: 0x7f0a004e
			public static int gift_panel_grid = 2131361870;
			
			// aapt resource value: 0x7f0a0054
			public static int gift_panel_subtitle = 2131361876;
			
			// aapt resource value: 0x7f0a0053
			public static int gift_panel_title = 2131361875;
			
			// aapt resource value: 0x7f0a005b
			public static int group_count = 2131361883;
			
			// aapt resource value: 0x7f0a005a
			public static int group_image = 2131361882;
			
			// aapt resource value: 0x7f0a005c
			public static int group_title = 2131361884;
			
			// aapt resource value: 0x7f0a0078
			public static int head_contentLayout = 2131361912;
			
			// aapt resource value: 0x7f0a00a4
			public static int header = 2131361956;
			
			// aapt resource value: 0x7f0a0006
			public static int home = 2131361798;
			
			// aapt resource value: 0x7f0a000f
			public static int horizontal = 2131361807;
			
			// aapt resource value: 0x7f0a006b
			public static int id_gallery = 2131361899;
			
			// aapt resource value: 0x7f0a0075
			public static int imageButton1 = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public static int imageButton2 = 2131361910;
			
			// aapt resource value: 0x7f0a006f
			public static int imageButton3 = 2131361903;
			
			// aapt resource value: 0x7f0a0077
			public static int imageView1 = 2131361911;
			
			// aapt resource value: 0x7f0a0041
			public static int img_gif = 2131361857;
			
			// aapt resource value: 0x7f0a0073
			public static int indicator = 2131361907;
			
			// aapt resource value: 0x7f0a00d8
			public static int iv_left = 2131362008;
			
			// aapt resource value: 0x7f0a0015
			public static int iv_title_label = 2131361813;
			
			// aapt resource value: 0x7f0a0014
			public static int iv_title_left = 2131361812;
			
			// aapt resource value: 0x7f0a0017
			public static int iv_title_right = 2131361815;
			
			// aapt resource value: 0x7f0a0016
			public static int iv_title_right2 = 2131361814;
			
			// aapt resource value: 0x7f0a005e
			public static int layout_mask_icon = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public static int layout_mask_text = 2131361887;
			
			// aapt resource value: 0x7f0a0023
			public static int left_arrow = 2131361827;
			
			// aapt resource value: 0x7f0a0066
			public static int light1 = 2131361894;
			
			// aapt resource value: 0x7f0a006e
			public static int linearLayout1 = 2131361902;
			
			// aapt resource value: 0x7f0a0074
			public static int linearLayout2 = 2131361908;
			
			// aapt resource value: 0x7f0a0096
			public static int listView = 2131361942;
			
			// aapt resource value: 0x7f0a0062
			public static int loadingImage = 2131361890;
			
			// aapt resource value: 0x7f0a0060
			public static int loadingProgressBar = 2131361888;
			
			// aapt resource value: 0x7f0a0063
			public static int loadingProgressWheel = 2131361891;
			
			// aapt resource value: 0x7f0a007a
			public static int lvHeaderArrowIv = 2131361914;
			
			// aapt resource value: 0x7f0a007d
			public static int lvHeaderLastUpdatedTv = 2131361917;
			
			// aapt resource value: 0x7f0a0079
			public static int lvHeaderLinearLayout = 2131361913;
			
			// aapt resource value: 0x7f0a007b
			public static int lvHeaderProgressBar = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public static int lvHeaderTipsTv = 2131361916;
			
			// aapt resource value: 0x7f0a0013
			public static int main_grid = 2131361811;
			
			// aapt resource value: 0x7f0a0005
			public static int main_tab_navigation_img = 2131361797;
			
			// aapt resource value: 0x7f0a0004
			public static int main_tab_root = 2131361796;
			
			// aapt resource value: 0x7f0a005d
			public static int message_layout_mask = 2131361885;
			
			// aapt resource value: 0x7f0a0036
			public static int nav_footer = 2131361846;
			
			// aapt resource value: 0x7f0a0000
			public static int none = 2131361792;
			
			// aapt resource value: 0x7f0a008e
			public static int open_share = 2131361934;
			
			// aapt resource value: 0x7f0a0072
			public static int pager = 2131361906;
			
			// aapt resource value: 0x7f0a008d
			public static int parent = 2131361933;
			
			// aapt resource value: 0x7f0a0069
			public static int picture_layout1 = 2131361897;
			
			// aapt resource value: 0x7f0a008f
			public static int post_share = 2131361935;
			
			// aapt resource value: 0x7f0a00d2
			public static int progressBar1 = 2131362002;
			
			// aapt resource value: 0x7f0a00af
			public static int progress_bar_parent = 2131361967;
			
			// aapt resource value: 0x7f0a0003
			public static int radio = 2131361795;
			
			// aapt resource value: 0x7f0a00e6
			public static int random = 2131362022;
			
			// aapt resource value: 0x7f0a00e8
			public static int remove_page = 2131362024;
			
			// aapt resource value: 0x7f0a0022
			public static int right_arrow = 2131361826;
			
			// aapt resource value: 0x7f0a00d7
			public static int rl_title = 2131362007;
			
			// aapt resource value: 0x7f0a00e2
			public static int scan = 2131362018;
			
			// aapt resource value: 0x7f0a006a
			public static int scrollView = 2131361898;
			
			// aapt resource value: 0x7f0a0095
			public static int search_text = 2131361941;
			
			// aapt resource value: 0x7f0a0093
			public static int section = 2131361939;
			
			// aapt resource value: 0x7f0a0092
			public static int share_all_platform = 2131361938;
			
			// aapt resource value: 0x7f0a0091
			public static int share_multi = 2131361937;
			
			// aapt resource value: 0x7f0a0097
			public static int slideBar = 2131361943;
			
			// aapt resource value: 0x7f0a0002
			public static int switchbutton = 2131361794;
			
			// aapt resource value: 0x7f0a0070
			public static int textView1 = 2131361904;
			
			// aapt resource value: 0x7f0a0061
			public static int textViewStatus = 2131361889;
			
			// aapt resource value: 0x7f0a0027
			public static int text_panel_ll = 2131361831;
			
			// aapt resource value: 0x7f0a0007
			public static int title = 2131361799;
			
			// aapt resource value: 0x7f0a0011
			public static int triangle = 2131361809;
			
			// aapt resource value: 0x7f0a00d9
			public static int tv_title_info = 2131362009;
			
			// aapt resource value: 0x7f0a0018
			public static int tv_title_right = 2131361816;
			
			// aapt resource value: 0x7f0a009a
			public static int umeng_socialize_alert_body = 2131361946;
			
			// aapt resource value: 0x7f0a009c
			public static int umeng_socialize_alert_button = 2131361948;
			
			// aapt resource value: 0x7f0a009b
			public static int umeng_socialize_alert_footer = 2131361947;
			
			// aapt resource value: 0x7f0a0084
			public static int umeng_socialize_avatar_imv = 2131361924;
			
			// aapt resource value: 0x7f0a00a3
			public static int umeng_socialize_bind_cancel = 2131361955;
			
			// aapt resource value: 0x7f0a00a1
			public static int umeng_socialize_bind_douban = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public static int umeng_socialize_bind_no_tip = 2131361954;
			
			// aapt resource value: 0x7f0a009d
			public static int umeng_socialize_bind_qzone = 2131361949;
			
			// aapt resource value: 0x7f0a00a0
			public static int umeng_socialize_bind_renren = 2131361952;
			
			// aapt resource value: 0x7f0a009f
			public static int umeng_socialize_bind_sina = 2131361951;
			
			// aapt resource value: 0x7f0a009e
			public static int umeng_socialize_bind_tel = 2131361950;
			
			// aapt resource value: 0x7f0a00a7
			public static int umeng_socialize_first_area = 2131361959;
			
			// aapt resource value: 0x7f0a00a6
			public static int umeng_socialize_first_area_title = 2131361958;
			
			// aapt resource value: 0x7f0a00ac
			public static int umeng_socialize_follow = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public static int umeng_socialize_follow_check = 2131361965;
			
			// aapt resource value: 0x7f0a00b3
			public static int umeng_socialize_follow_layout = 2131361971;
			
			// aapt resource value: 0x7f0a00aa
			public static int umeng_socialize_full_alert_dialog_divider = 2131361962;
			
			// aapt resource value: 0x7f0a0086
			public static int umeng_socialize_full_alert_dialog_item_icon = 2131361926;
			
			// aapt resource value: 0x7f0a0088
			public static int umeng_socialize_full_alert_dialog_item_status = 2131361928;
			
			// aapt resource value: 0x7f0a0087
			public static int umeng_socialize_full_alert_dialog_item_text = 2131361927;
			
			// aapt resource value: 0x7f0a0094
			public static int umeng_socialize_line_serach = 2131361940;
			
			// aapt resource value: 0x7f0a0081
			public static int umeng_socialize_list_fds = 2131361921;
			
			// aapt resource value: 0x7f0a0083
			public static int umeng_socialize_list_fds_root = 2131361923;
			
			// aapt resource value: 0x7f0a0082
			public static int umeng_socialize_list_progress = 2131361922;
			
			// aapt resource value: 0x7f0a0080
			public static int umeng_socialize_list_recently_fds_root = 2131361920;
			
			// aapt resource value: 0x7f0a00b5
			public static int umeng_socialize_location_ic = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public static int umeng_socialize_location_progressbar = 2131361974;
			
			// aapt resource value: 0x7f0a008b
			public static int umeng_socialize_platforms_lv = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public static int umeng_socialize_platforms_lv_second = 2131361932;
			
			// aapt resource value: 0x7f0a00bd
			public static int umeng_socialize_post_fetch_image = 2131361981;
			
			// aapt resource value: 0x7f0a0098
			public static int umeng_socialize_progress = 2131361944;
			
			// aapt resource value: 0x7f0a00a9
			public static int umeng_socialize_second_area = 2131361961;
			
			// aapt resource value: 0x7f0a00a8
			public static int umeng_socialize_second_area_title = 2131361960;
			
			// aapt resource value: 0x7f0a00b7
			public static int umeng_socialize_share_at = 2131361975;
			
			// aapt resource value: 0x7f0a00b2
			public static int umeng_socialize_share_bottom_area = 2131361970;
			
			// aapt resource value: 0x7f0a00bb
			public static int umeng_socialize_share_edittext = 2131361979;
			
			// aapt resource value: 0x7f0a008a
			public static int umeng_socialize_share_info = 2131361930;
			
			// aapt resource value: 0x7f0a00b4
			public static int umeng_socialize_share_location = 2131361972;
			
			// aapt resource value: 0x7f0a00b8
			public static int umeng_socialize_share_previewImg = 2131361976;
			
			// aapt resource value: 0x7f0a00ba
			public static int umeng_socialize_share_previewImg_progressbar = 2131361978;
			
			// aapt resource value: 0x7f0a00b9
			public static int umeng_socialize_share_previewImg_remove = 2131361977;
			
			// aapt resource value: 0x7f0a00b0
			public static int umeng_socialize_share_root = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public static int umeng_socialize_share_titlebar = 2131361969;
			
			// aapt resource value: 0x7f0a00bc
			public static int umeng_socialize_share_word_num = 2131361980;
			
			// aapt resource value: 0x7f0a00be
			public static int umeng_socialize_shareboard_image = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public static int umeng_socialize_shareboard_pltform_name = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public static int umeng_socialize_spinner_img = 2131361984;
			
			// aapt resource value: 0x7f0a00c1
			public static int umeng_socialize_spinner_txt = 2131361985;
			
			// aapt resource value: 0x7f0a007f
			public static int umeng_socialize_switcher = 2131361919;
			
			// aapt resource value: 0x7f0a0085
			public static int umeng_socialize_text_view = 2131361925;
			
			// aapt resource value: 0x7f0a0099
			public static int umeng_socialize_tipinfo = 2131361945;
			
			// aapt resource value: 0x7f0a0089
			public static int umeng_socialize_title = 2131361929;
			
			// aapt resource value: 0x7f0a00c2
			public static int umeng_socialize_title_bar_leftBt = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public static int umeng_socialize_title_bar_middleTv = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public static int umeng_socialize_title_bar_middle_tab = 2131361988;
			
			// aapt resource value: 0x7f0a00c7
			public static int umeng_socialize_title_bar_rightBt = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public static int umeng_socialize_title_bar_rightBt_progress = 2131361992;
			
			// aapt resource value: 0x7f0a00c5
			public static int umeng_socialize_title_middle_left = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public static int umeng_socialize_title_middle_right = 2131361990;
			
			// aapt resource value: 0x7f0a00ab
			public static int umeng_socialize_titlebar = 2131361963;
			
			// aapt resource value: 0x7f0a00a5
			public static int umeng_xp_ScrollView = 2131361957;
			
			// aapt resource value: 0x7f0a0012
			public static int underline = 2131361810;
			
			// aapt resource value: 0x7f0a0049
			public static int uploading_pb = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public static int uploading_tv = 2131361866;
			
			// aapt resource value: 0x7f0a003f
			public static int uploading_view = 2131361855;
			
			// aapt resource value: 0x7f0a0010
			public static int vertical = 2131361808;
			
			// aapt resource value: 0x7f0a00cb
			public static int voice_rcd_hint_anim = 2131361995;
			
			// aapt resource value: 0x7f0a00ca
			public static int voice_rcd_hint_anim_area = 2131361994;
			
			// aapt resource value: 0x7f0a00ce
			public static int voice_rcd_hint_cancel_area = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public static int voice_rcd_hint_cancel_icon = 2131361999;
			
			// aapt resource value: 0x7f0a00cd
			public static int voice_rcd_hint_cancel_icon_small = 2131361997;
			
			// aapt resource value: 0x7f0a00d0
			public static int voice_rcd_hint_cancel_text = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public static int voice_rcd_hint_loading = 2131362001;
			
			// aapt resource value: 0x7f0a00c9
			public static int voice_rcd_hint_rcding = 2131361993;
			
			// aapt resource value: 0x7f0a00d3
			public static int voice_rcd_hint_tooshort = 2131362003;
			
			// aapt resource value: 0x7f0a00cc
			public static int voice_rcd_normal_wording = 2131361996;
			
			// aapt resource value: 0x7f0a0029
			public static int voice_record_bt = 2131361833;
			
			// aapt resource value: 0x7f0a00ae
			public static int webView = 2131361966;
			
			// aapt resource value: 0x7f0a00d5
			public static int wheelcity_city = 2131362005;
			
			// aapt resource value: 0x7f0a00d4
			public static int wheelcity_country = 2131362004;
			
			// aapt resource value: 0x7f0a00d6
			public static int wheelcity_country_name = 2131362006;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0c0000
			public static int default_circle_indicator_orientation = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public static int default_title_indicator_footer_indicator_style = 2131492865;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public static int activity_main = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int activity_title = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int app_grid = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int app_grid_item = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int app_panel = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int calendar_pager = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int calendar_pager_layout = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int calendar_picker = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int ccp_chatting_footer2 = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int ccppage_control_image = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int chatting_activity = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int chatting_item_avatar_from = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public static int chatting_item_avatar_to = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public static int chatting_item_from = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public static int chatting_item_from_gift = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public static int chatting_item_from_picture = 2130903055;
			
			// aapt resource value: 0x7f030010
			public static int chatting_item_from_voice = 2130903056;
			
			// aapt resource value: 0x7f030011
			public static int chatting_item_system = 2130903057;
			
			// aapt resource value: 0x7f030012
			public static int chatting_item_to = 2130903058;
			
			// aapt resource value: 0x7f030013
			public static int chatting_item_to_gift = 2130903059;
			
			// aapt resource value: 0x7f030014
			public static int chatting_item_to_picture = 2130903060;
			
			// aapt resource value: 0x7f030015
			public static int chatting_item_to_voice = 2130903061;
			
			// aapt resource value: 0x7f030016
			public static int dialog = 2130903062;
			
			// aapt resource value: 0x7f030017
			public static int extcalendar_pager_layout = 2130903063;
			
			// aapt resource value: 0x7f030018
			public static int extcalendar_picker = 2130903064;
			
			// aapt resource value: 0x7f030019
			public static int extdialog = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public static int extmonth = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public static int extweek = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public static int gift_grid = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public static int gift_grid_item = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public static int gift_panel = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public static int grid_child_item = 2130903071;
			
			// aapt resource value: 0x7f030020
			public static int grid_group_item = 2130903072;
			
			// aapt resource value: 0x7f030021
			public static int include_message_newmask = 2130903073;
			
			// aapt resource value: 0x7f030022
			public static int loading = 2130903074;
			
			// aapt resource value: 0x7f030023
			public static int loadingimage = 2130903075;
			
			// aapt resource value: 0x7f030024
			public static int loadingprogress = 2130903076;
			
			// aapt resource value: 0x7f030025
			public static int month = 2130903077;
			
			// aapt resource value: 0x7f030026
			public static int NewCameraActivityLayout = 2130903078;
			
			// aapt resource value: 0x7f030027
			public static int NewCameraFragmentLayout = 2130903079;
			
			// aapt resource value: 0x7f030028
			public static int NewCameraOverLayout = 2130903080;
			
			// aapt resource value: 0x7f030029
			public static int NewPreviewActivity = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public static int NewPreviewFragment = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public static int pull_to_refresh = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public static int show_image_activity = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public static int simple_tabs = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public static int themed_circles = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public static int umeng_bak_at_list = 2130903087;
			
			// aapt resource value: 0x7f030030
			public static int umeng_bak_at_list_item = 2130903088;
			
			// aapt resource value: 0x7f030031
			public static int umeng_bak_platform_item_simple = 2130903089;
			
			// aapt resource value: 0x7f030032
			public static int umeng_bak_platform_selector_dialog = 2130903090;
			
			// aapt resource value: 0x7f030033
			public static int umeng_example_socialize_sharemod_example = 2130903091;
			
			// aapt resource value: 0x7f030034
			public static int umeng_socialize_at_item = 2130903092;
			
			// aapt resource value: 0x7f030035
			public static int umeng_socialize_at_overlay = 2130903093;
			
			// aapt resource value: 0x7f030036
			public static int umeng_socialize_at_view = 2130903094;
			
			// aapt resource value: 0x7f030037
			public static int umeng_socialize_base_alert_dialog = 2130903095;
			
			// aapt resource value: 0x7f030038
			public static int umeng_socialize_base_alert_dialog_button = 2130903096;
			
			// aapt resource value: 0x7f030039
			public static int umeng_socialize_bind_select_dialog = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public static int umeng_socialize_composer_header = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public static int umeng_socialize_failed_load_page = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public static int umeng_socialize_full_alert_dialog = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public static int umeng_socialize_full_alert_dialog_item = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public static int umeng_socialize_full_curtain = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public static int umeng_socialize_oauth_dialog = 2130903103;
			
			// aapt resource value: 0x7f030040
			public static int umeng_socialize_post_share = 2130903104;
			
			// aapt resource value: 0x7f030041
			public static int umeng_socialize_shareboard_item = 2130903105;
			
			// aapt resource value: 0x7f030042
			public static int umeng_socialize_simple_spinner_item = 2130903106;
			
			// aapt resource value: 0x7f030043
			public static int umeng_socialize_titile_bar = 2130903107;
			
			// aapt resource value: 0x7f030044
			public static int voice_rcd_hint_window2 = 2130903108;
			
			// aapt resource value: 0x7f030045
			public static int vpi__tab = 2130903109;
			
			// aapt resource value: 0x7f030046
			public static int week = 2130903110;
			
			// aapt resource value: 0x7f030047
			public static int wheelcity_cities_layout = 2130903111;
			
			// aapt resource value: 0x7f030048
			public static int wheelcity_country_layout = 2130903112;
			
			// aapt resource value: 0x7f030049
			public static int ZxingOverlay = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public static int zxingscanneractivitylayout = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public static int zxingscannerfragmentlayout = 2130903115;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f0d0000
			public static int menu = 2131558400;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f060002
			public static int ApplicationName = 2131099650;
			
			// aapt resource value: 0x7f060001
			public static int Hello = 2131099649;
			
			// aapt resource value: 0x7f060045
			public static int action_settings = 2131099717;
			
			// aapt resource value: 0x7f060092
			public static int address_group_card_empty_tip = 2131099794;
			
			// aapt resource value: 0x7f060091
			public static int address_history_group_card = 2131099793;
			
			// aapt resource value: 0x7f060093
			public static int address_select_group_card = 2131099795;
			
			// aapt resource value: 0x7f060082
			public static int app_button_create = 2131099778;
			
			// aapt resource value: 0x7f0600ae
			public static int app_clear = 2131099822;
			
			// aapt resource value: 0x7f0600fe
			public static int app_copy_menu = 2131099902;
			
			// aapt resource value: 0x7f0600fd
			public static int app_copy_ok = 2131099901;
			
			// aapt resource value: 0x7f060115
			public static int app_delete_tips = 2131099925;
			
			// aapt resource value: 0x7f0600bd
			public static int app_file = 2131099837;
			
			// aapt resource value: 0x7f060044
			public static int app_login_auto = 2131099716;
			
			// aapt resource value: 0x7f0600ba
			public static int app_music = 2131099834;
			
			// aapt resource value: 0x7f060003
			public static int app_name = 2131099651;
			
			// aapt resource value: 0x7f060040
			public static int app_name_inner = 2131099712;
			
			// aapt resource value: 0x7f060063
			public static int app_new = 2131099747;
			
			// aapt resource value: 0x7f060066
			public static int app_panel_file = 2131099750;
			
			// aapt resource value: 0x7f060064
			public static int app_panel_pic = 2131099748;
			
			// aapt resource value: 0x7f060065
			public static int app_panel_tackpic = 2131099749;
			
			// aapt resource value: 0x7f0600b9
			public static int app_pic = 2131099833;
			
			// aapt resource value: 0x7f060043
			public static int app_server_config = 2131099715;
			
			// aapt resource value: 0x7f060042
			public static int app_server_config_error_tips = 2131099714;
			
			// aapt resource value: 0x7f060041
			public static int app_server_view = 2131099713;
			
			// aapt resource value: 0x7f060086
			public static int app_set = 2131099782;
			
			// aapt resource value: 0x7f060116
			public static int app_test_message = 2131099926;
			
			// aapt resource value: 0x7f060076
			public static int app_tip = 2131099766;
			
			// aapt resource value: 0x7f060083
			public static int app_title_create_new_group = 2131099779;
			
			// aapt resource value: 0x7f0600b4
			public static int app_title_image_preview = 2131099828;
			
			// aapt resource value: 0x7f0600ad
			public static int app_title_notice = 2131099821;
			
			// aapt resource value: 0x7f060084
			public static int app_title_search_group = 2131099780;
			
			// aapt resource value: 0x7f060085
			public static int app_title_setting_persioninfo = 2131099781;
			
			// aapt resource value: 0x7f06011a
			public static int app_title_switch = 2131099930;
			
			// aapt resource value: 0x7f060077
			public static int app_update = 2131099767;
			
			// aapt resource value: 0x7f0600bc
			public static int app_video = 2131099836;
			
			// aapt resource value: 0x7f0600bb
			public static int app_voice = 2131099835;
			
			// aapt resource value: 0x7f060054
			public static int avatar_desc = 2131099732;
			
			// aapt resource value: 0x7f06005b
			public static int chat_footer_app_btn = 2131099739;
			
			// aapt resource value: 0x7f06005c
			public static int chat_footer_smiley_btn = 2131099740;
			
			// aapt resource value: 0x7f06005d
			public static int chat_footer_switch_mode_btn = 2131099741;
			
			// aapt resource value: 0x7f06005f
			public static int chat_footer_switch_mode_keybord_btn = 2131099743;
			
			// aapt resource value: 0x7f06005e
			public static int chat_footer_switch_mode_voice_btn = 2131099742;
			
			// aapt resource value: 0x7f060060
			public static int chatfooter_cancel_rcd = 2131099744;
			
			// aapt resource value: 0x7f060061
			public static int chatfooter_cancel_rcd_release = 2131099745;
			
			// aapt resource value: 0x7f060059
			public static int chatfooter_presstorcd = 2131099737;
			
			// aapt resource value: 0x7f060058
			public static int chatfooter_releasetofinish = 2131099736;
			
			// aapt resource value: 0x7f060062
			public static int chatfooter_too_short = 2131099746;
			
			// aapt resource value: 0x7f060109
			public static int chatting_empty_message_cant_be_sent = 2131099913;
			
			// aapt resource value: 0x7f0600d1
			public static int chatting_resend_content = 2131099857;
			
			// aapt resource value: 0x7f0600d0
			public static int chatting_resend_title = 2131099856;
			
			// aapt resource value: 0x7f06005a
			public static int chatting_send = 2131099738;
			
			// aapt resource value: 0x7f0600a1
			public static int clear_chat = 2131099809;
			
			// aapt resource value: 0x7f060100
			public static int clear_msg_success = 2131099904;
			
			// aapt resource value: 0x7f0600a3
			public static int clear_system_notice = 2131099811;
			
			// aapt resource value: 0x7f06003f
			public static int com_facebook_loading = 2131099711;
			
			// aapt resource value: 0x7f06004e
			public static int common_enter_activity = 2131099726;
			
			// aapt resource value: 0x7f060048
			public static int confirm_dialog_edittext_hint = 2131099720;
			
			// aapt resource value: 0x7f0600ce
			public static int connect_server_error = 2131099854;
			
			// aapt resource value: 0x7f0600cf
			public static int connecting_server = 2131099855;
			
			// aapt resource value: 0x7f060079
			public static int contact_contactDetail = 2131099769;
			
			// aapt resource value: 0x7f06007a
			public static int contact_none = 2131099770;
			
			// aapt resource value: 0x7f060117
			public static int conv_msg_sending = 2131099927;
			
			// aapt resource value: 0x7f0600d9
			public static int copyright = 2131099865;
			
			// aapt resource value: 0x7f0600c7
			public static int create_chatroom_posting = 2131099847;
			
			// aapt resource value: 0x7f0600c5
			public static int create_group_posting = 2131099845;
			
			// aapt resource value: 0x7f060120
			public static int day_name_format = 2131099936;
			
			// aapt resource value: 0x7f060110
			public static int demo_current_version = 2131099920;
			
			// aapt resource value: 0x7f0600b0
			public static int dialog_btn_cancel = 2131099824;
			
			// aapt resource value: 0x7f0600af
			public static int dialog_btn_confim = 2131099823;
			
			// aapt resource value: 0x7f060095
			public static int dialog_ok_button = 2131099797;
			
			// aapt resource value: 0x7f060096
			public static int dialog_ok_skip = 2131099798;
			
			// aapt resource value: 0x7f0600b1
			public static int dialog_title_alert = 2131099825;
			
			// aapt resource value: 0x7f060118
			public static int edit_add_contact_chat = 2131099928;
			
			// aapt resource value: 0x7f0600ef
			public static int edit_add_contacts = 2131099887;
			
			// aapt resource value: 0x7f0600ec
			public static int edit_appkey = 2131099884;
			
			// aapt resource value: 0x7f0600ed
			public static int edit_group_name = 2131099885;
			
			// aapt resource value: 0x7f0600ee
			public static int edit_group_notice = 2131099886;
			
			// aapt resource value: 0x7f0600ea
			public static int edit_serverip = 2131099882;
			
			// aapt resource value: 0x7f0600eb
			public static int edit_token = 2131099883;
			
			// aapt resource value: 0x7f060078
			public static int entrance_chat_tips = 2131099768;
			
			// aapt resource value: 0x7f0600b5
			public static int errormsg_server = 2131099829;
			
			// aapt resource value: 0x7f0600ff
			public static int fmt_delcontactmsg_confirm_group = 2131099903;
			
			// aapt resource value: 0x7f060067
			public static int fmt_time_length = 2131099751;
			
			// aapt resource value: 0x7f060123
			public static int full_date_format = 2131099939;
			
			// aapt resource value: 0x7f0600ac
			public static int group_apply_btn = 2131099820;
			
			// aapt resource value: 0x7f0600ab
			public static int group_apply_reason = 2131099819;
			
			// aapt resource value: 0x7f0600c9
			public static int group_exit_posting = 2131099849;
			
			// aapt resource value: 0x7f0600aa
			public static int group_invite_reason = 2131099818;
			
			// aapt resource value: 0x7f0600ca
			public static int group_remove_member_posting = 2131099850;
			
			// aapt resource value: 0x7f0600a2
			public static int group_title_name = 2131099810;
			
			// aapt resource value: 0x7f060046
			public static int hello_world = 2131099718;
			
			// aapt resource value: 0x7f0600b6
			public static int imgdownload_fail = 2131099830;
			
			// aapt resource value: 0x7f0600b7
			public static int imgdownload_fail_or_cleaned = 2131099831;
			
			// aapt resource value: 0x7f0600b8
			public static int imgdownload_hdimg_download_tip = 2131099832;
			
			// aapt resource value: 0x7f060105
			public static int input_mobile_error = 2131099909;
			
			// aapt resource value: 0x7f060121
			public static int invalid_date = 2131099937;
			
			// aapt resource value: 0x7f0600c8
			public static int invite_join_group_posting = 2131099848;
			
			// aapt resource value: 0x7f060119
			public static int invite_wating_replay = 2131099929;
			
			// aapt resource value: 0x7f060000
			public static int library_name = 2131099648;
			
			// aapt resource value: 0x7f0600b2
			public static int loading_press = 2131099826;
			
			// aapt resource value: 0x7f060068
			public static int login_account_hint = 2131099752;
			
			// aapt resource value: 0x7f060072
			public static int login_login = 2131099762;
			
			// aapt resource value: 0x7f060069
			public static int login_password_hint = 2131099753;
			
			// aapt resource value: 0x7f0600c3
			public static int login_posting = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public static int login_posting_submit = 2131099844;
			
			// aapt resource value: 0x7f0600e0
			public static int login_prompt_VoIP_account = 2131099872;
			
			// aapt resource value: 0x7f0600e2
			public static int login_prompt_VoIP_account_tips = 2131099874;
			
			// aapt resource value: 0x7f0600e1
			public static int login_prompt_VoIP_pass = 2131099873;
			
			// aapt resource value: 0x7f0600e3
			public static int login_prompt_VoIP_pass_tips = 2131099875;
			
			// aapt resource value: 0x7f0600dc
			public static int login_prompt_appkey = 2131099868;
			
			// aapt resource value: 0x7f0600da
			public static int login_prompt_ip = 2131099866;
			
			// aapt resource value: 0x7f0600de
			public static int login_prompt_mobile = 2131099870;
			
			// aapt resource value: 0x7f0600df
			public static int login_prompt_mobile_hint = 2131099871;
			
			// aapt resource value: 0x7f0600e4
			public static int login_prompt_nickname = 2131099876;
			
			// aapt resource value: 0x7f0600db
			public static int login_prompt_port = 2131099867;
			
			// aapt resource value: 0x7f0600dd
			public static int login_prompt_token = 2131099869;
			
			// aapt resource value: 0x7f060071
			public static int login_regist = 2131099761;
			
			// aapt resource value: 0x7f060073
			public static int login_submit = 2131099763;
			
			// aapt resource value: 0x7f0600e5
			public static int login_title_activity = 2131099877;
			
			// aapt resource value: 0x7f060070
			public static int login_garteria = 2131099760;
			
			// aapt resource value: 0x7f06004f
			public static int logout_menu_more = 2131099727;
			
			// aapt resource value: 0x7f06004b
			public static int main_contact = 2131099723;
			
			// aapt resource value: 0x7f060101
			public static int main_delete = 2131099905;
			
			// aapt resource value: 0x7f060050
			public static int main_empty_conversation = 2131099728;
			
			// aapt resource value: 0x7f060053
			public static int main_empty_group = 2131099731;
			
			// aapt resource value: 0x7f060052
			public static int main_empty_notice = 2131099730;
			
			// aapt resource value: 0x7f060051
			public static int main_empty_search_group = 2131099729;
			
			// aapt resource value: 0x7f06004c
			public static int main_group = 2131099724;
			
			// aapt resource value: 0x7f06007b
			public static int main_plus_chat = 2131099771;
			
			// aapt resource value: 0x7f06007c
			public static int main_plus_groupchat = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public static int main_plus_querygroup = 2131099773;
			
			// aapt resource value: 0x7f06007e
			public static int main_plus_settings = 2131099774;
			
			// aapt resource value: 0x7f06006c
			public static int main_sending = 2131099756;
			
			// aapt resource value: 0x7f06004a
			public static int main_title = 2131099722;
			
			// aapt resource value: 0x7f06007f
			public static int main_title_select_account = 2131099775;
			
			// aapt resource value: 0x7f060055
			public static int media_ejected = 2131099733;
			
			// aapt resource value: 0x7f060056
			public static int media_no_memory = 2131099734;
			
			// aapt resource value: 0x7f060102
			public static int menu_del = 2131099906;
			
			// aapt resource value: 0x7f060103
			public static int menu_mute_notify = 2131099907;
			
			// aapt resource value: 0x7f060104
			public static int menu_notify = 2131099908;
			
			// aapt resource value: 0x7f060047
			public static int miui_font_family = 2131099719;
			
			// aapt resource value: 0x7f0600e6
			public static int mobile_contact = 2131099878;
			
			// aapt resource value: 0x7f0600e7
			public static int mobile_list_empty = 2131099879;
			
			// aapt resource value: 0x7f060122
			public static int month_name_format = 2131099938;
			
			// aapt resource value: 0x7f06011c
			public static int new_msg_mute_notify = 2131099932;
			
			// aapt resource value: 0x7f06011d
			public static int new_msg_notify = 2131099933;
			
			// aapt resource value: 0x7f060111
			public static int new_update_version = 2131099921;
			
			// aapt resource value: 0x7f0600d5
			public static int not_updated_yet = 2131099861;
			
			// aapt resource value: 0x7f0600c1
			public static int notification_fmt_one_filetype = 2131099841;
			
			// aapt resource value: 0x7f0600bf
			public static int notification_fmt_one_imgtype = 2131099839;
			
			// aapt resource value: 0x7f0600be
			public static int notification_fmt_one_txttype = 2131099838;
			
			// aapt resource value: 0x7f0600c0
			public static int notification_fmt_one_voicetype = 2131099840;
			
			// aapt resource value: 0x7f06009e
			public static int plugin_file_explorer_root_tag = 2131099806;
			
			// aapt resource value: 0x7f06009f
			public static int plugin_file_explorer_sdcard_tag = 2131099807;
			
			// aapt resource value: 0x7f0600a0
			public static int plugin_file_explorer_ui_title = 2131099808;
			
			// aapt resource value: 0x7f0600b3
			public static int plugin_upload_attach_size_tip = 2131099827;
			
			// aapt resource value: 0x7f0600cc
			public static int posting_logout = 2131099852;
			
			// aapt resource value: 0x7f0600d2
			public static int pull_to_refresh = 2131099858;
			
			// aapt resource value: 0x7f060004
			public static int pull_to_refresh_pull_label = 2131099652;
			
			// aapt resource value: 0x7f060006
			public static int pull_to_refresh_refreshing_label = 2131099654;
			
			// aapt resource value: 0x7f060005
			public static int pull_to_refresh_release_label = 2131099653;
			
			// aapt resource value: 0x7f060007
			public static int pull_to_refresh_tap_label = 2131099655;
			
			// aapt resource value: 0x7f060094
			public static int radar_ok_count = 2131099796;
			
			// aapt resource value: 0x7f0600d4
			public static int refreshing = 2131099860;
			
			// aapt resource value: 0x7f06011b
			public static int regist_params_error = 2131099931;
			
			// aapt resource value: 0x7f0600d3
			public static int release_to_refresh = 2131099859;
			
			// aapt resource value: 0x7f06011f
			public static int room_edit_my_nick_tips = 2131099935;
			
			// aapt resource value: 0x7f06011e
			public static int room_my_displayname = 2131099934;
			
			// aapt resource value: 0x7f060114
			public static int save_img_waite_download = 2131099924;
			
			// aapt resource value: 0x7f060113
			public static int save_to_local = 2131099923;
			
			// aapt resource value: 0x7f06010d
			public static int search_group = 2131099917;
			
			// aapt resource value: 0x7f0600c6
			public static int search_group_posting = 2131099846;
			
			// aapt resource value: 0x7f06010e
			public static int searcha_by_id_tip = 2131099918;
			
			// aapt resource value: 0x7f06010f
			public static int searcha_by_indistinct_name_tip = 2131099919;
			
			// aapt resource value: 0x7f060087
			public static int select_contacts = 2131099783;
			
			// aapt resource value: 0x7f06010a
			public static int sendmsg_error_15032 = 2131099914;
			
			// aapt resource value: 0x7f06010b
			public static int sendmsg_error_16072 = 2131099915;
			
			// aapt resource value: 0x7f06010c
			public static int sendmsg_error_170001 = 2131099916;
			
			// aapt resource value: 0x7f06008c
			public static int settings_appkey = 2131099788;
			
			// aapt resource value: 0x7f06008d
			public static int settings_apptoken = 2131099789;
			
			// aapt resource value: 0x7f0600f4
			public static int settings_birth = 2131099892;
			
			// aapt resource value: 0x7f06008f
			public static int settings_exit_title = 2131099791;
			
			// aapt resource value: 0x7f0600f3
			public static int settings_female = 2131099891;
			
			// aapt resource value: 0x7f0600cb
			public static int settings_logout = 2131099851;
			
			// aapt resource value: 0x7f0600cd
			public static int settings_logout_warning_tip = 2131099853;
			
			// aapt resource value: 0x7f0600f2
			public static int settings_male = 2131099890;
			
			// aapt resource value: 0x7f06008a
			public static int settings_new_msg_notification_shake = 2131099786;
			
			// aapt resource value: 0x7f060089
			public static int settings_new_msg_notification_sound = 2131099785;
			
			// aapt resource value: 0x7f060088
			public static int settings_new_msg_notify = 2131099784;
			
			// aapt resource value: 0x7f06008b
			public static int settings_server_address = 2131099787;
			
			// aapt resource value: 0x7f060090
			public static int settings_switch_title = 2131099792;
			
			// aapt resource value: 0x7f06008e
			public static int settings_updater = 2131099790;
			
			// aapt resource value: 0x7f0600a5
			public static int str_group_dissolution = 2131099813;
			
			// aapt resource value: 0x7f0600fc
			public static int str_group_id_fmt = 2131099900;
			
			// aapt resource value: 0x7f0600a6
			public static int str_group_invite = 2131099814;
			
			// aapt resource value: 0x7f0600a7
			public static int str_group_member_remove_tips = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public static int str_group_member_speak_tips = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public static int str_group_member_unspeak_tips = 2131099817;
			
			// aapt resource value: 0x7f060099
			public static int str_group_members_tips = 2131099801;
			
			// aapt resource value: 0x7f06009a
			public static int str_group_members_titletips = 2131099802;
			
			// aapt resource value: 0x7f060080
			public static int str_group_name_hint = 2131099776;
			
			// aapt resource value: 0x7f060081
			public static int str_group_notice_hint = 2131099777;
			
			// aapt resource value: 0x7f060097
			public static int str_group_notice_tips = 2131099799;
			
			// aapt resource value: 0x7f0600f5
			public static int str_group_permission_spinner = 2131099893;
			
			// aapt resource value: 0x7f060098
			public static int str_group_profile_tips = 2131099800;
			
			// aapt resource value: 0x7f0600a4
			public static int str_group_quit = 2131099812;
			
			// aapt resource value: 0x7f06009b
			public static int str_group_remove = 2131099803;
			
			// aapt resource value: 0x7f06009d
			public static int str_group_speak_disenable = 2131099805;
			
			// aapt resource value: 0x7f06009c
			public static int str_group_speak_enable = 2131099804;
			
			// aapt resource value: 0x7f06006a
			public static int str_no_choice_account = 2131099754;
			
			// aapt resource value: 0x7f060107
			public static int str_sear_group_id_hint = 2131099911;
			
			// aapt resource value: 0x7f060108
			public static int str_sear_group_name_hint = 2131099912;
			
			// aapt resource value: 0x7f06006b
			public static int str_start_ex = 2131099755;
			
			// aapt resource value: 0x7f0600fb
			public static int str_system_apply_reason = 2131099899;
			
			// aapt resource value: 0x7f0600f6
			public static int str_system_come_from = 2131099894;
			
			// aapt resource value: 0x7f0600c2
			public static int str_system_message_group_notice = 2131099842;
			
			// aapt resource value: 0x7f0600f9
			public static int str_system_message_operation_result_refuse = 2131099897;
			
			// aapt resource value: 0x7f0600fa
			public static int str_system_message_operation_result_through = 2131099898;
			
			// aapt resource value: 0x7f0600f7
			public static int str_system_message_type_apply = 2131099895;
			
			// aapt resource value: 0x7f0600f8
			public static int str_system_message_type_invite = 2131099896;
			
			// aapt resource value: 0x7f060075
			public static int tab_loading = 2131099765;
			
			// aapt resource value: 0x7f060049
			public static int tab_view_name = 2131099721;
			
			// aapt resource value: 0x7f0600d8
			public static int time_error = 2131099864;
			
			// aapt resource value: 0x7f060074
			public static int tips_login_accountpwd_null = 2131099764;
			
			// aapt resource value: 0x7f06006d
			public static int tips_regist_1 = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public static int tips_regist_2 = 2131099758;
			
			// aapt resource value: 0x7f06006f
			public static int tips_regist_3 = 2131099759;
			
			// aapt resource value: 0x7f0600e9
			public static int title_activity_edit_configure = 2131099881;
			
			// aapt resource value: 0x7f0600f0
			public static int title_activity_login_setting = 2131099888;
			
			// aapt resource value: 0x7f0600e8
			public static int title_activity_search_group = 2131099880;
			
			// aapt resource value: 0x7f0600f1
			public static int title_activity_setting_persion_info = 2131099889;
			
			// aapt resource value: 0x7f060038
			public static int umeng_example_home_btn_plus = 2131099704;
			
			// aapt resource value: 0x7f06000b
			public static int umeng_socialize_back = 2131099659;
			
			// aapt resource value: 0x7f06003b
			public static int umeng_socialize_cancel_btn_str = 2131099707;
			
			// aapt resource value: 0x7f060009
			public static int umeng_socialize_comment = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public static int umeng_socialize_comment_detail = 2131099658;
			
			// aapt resource value: 0x7f06003a
			public static int umeng_socialize_content_hint = 2131099706;
			
			// aapt resource value: 0x7f06000d
			public static int umeng_socialize_friends = 2131099661;
			
			// aapt resource value: 0x7f06003d
			public static int umeng_socialize_img_des = 2131099709;
			
			// aapt resource value: 0x7f060018
			public static int umeng_socialize_login = 2131099672;
			
			// aapt resource value: 0x7f060017
			public static int umeng_socialize_login_qq = 2131099671;
			
			// aapt resource value: 0x7f060013
			public static int umeng_socialize_msg_hor = 2131099667;
			
			// aapt resource value: 0x7f060012
			public static int umeng_socialize_msg_min = 2131099666;
			
			// aapt resource value: 0x7f060011
			public static int umeng_socialize_msg_sec = 2131099665;
			
			// aapt resource value: 0x7f06000c
			public static int umeng_socialize_near_At = 2131099660;
			
			// aapt resource value: 0x7f060008
			public static int umeng_socialize_network_break_alert = 2131099656;
			
			// aapt resource value: 0x7f06000e
			public static int umeng_socialize_send = 2131099662;
			
			// aapt resource value: 0x7f06003c
			public static int umeng_socialize_send_btn_str = 2131099708;
			
			// aapt resource value: 0x7f06003e
			public static int umeng_socialize_share = 2131099710;
			
			// aapt resource value: 0x7f060016
			public static int umeng_socialize_share_content = 2131099670;
			
			// aapt resource value: 0x7f060037
			public static int umeng_socialize_text_add_custom_platform = 2131099703;
			
			// aapt resource value: 0x7f06001a
			public static int umeng_socialize_text_authorize = 2131099674;
			
			// aapt resource value: 0x7f060019
			public static int umeng_socialize_text_choose_account = 2131099673;
			
			// aapt resource value: 0x7f06001e
			public static int umeng_socialize_text_comment_hint = 2131099678;
			
			// aapt resource value: 0x7f060034
			public static int umeng_socialize_text_douban_key = 2131099700;
			
			// aapt resource value: 0x7f06001f
			public static int umeng_socialize_text_friend_list = 2131099679;
			
			// aapt resource value: 0x7f06002e
			public static int umeng_socialize_text_loading_message = 2131099694;
			
			// aapt resource value: 0x7f06001d
			public static int umeng_socialize_text_login_fail = 2131099677;
			
			// aapt resource value: 0x7f060031
			public static int umeng_socialize_text_qq_key = 2131099697;
			
			// aapt resource value: 0x7f060032
			public static int umeng_socialize_text_qq_zone_key = 2131099698;
			
			// aapt resource value: 0x7f060033
			public static int umeng_socialize_text_renren_key = 2131099699;
			
			// aapt resource value: 0x7f060030
			public static int umeng_socialize_text_sina_key = 2131099696;
			
			// aapt resource value: 0x7f06002f
			public static int umeng_socialize_text_tencent_key = 2131099695;
			
			// aapt resource value: 0x7f060021
			public static int umeng_socialize_text_tencent_no_connection = 2131099681;
			
			// aapt resource value: 0x7f060024
			public static int umeng_socialize_text_tencent_no_install = 2131099684;
			
			// aapt resource value: 0x7f060022
			public static int umeng_socialize_text_tencent_oauth_login_fail = 2131099682;
			
			// aapt resource value: 0x7f060023
			public static int umeng_socialize_text_tencent_version_no_match = 2131099683;
			
			// aapt resource value: 0x7f06001c
			public static int umeng_socialize_text_ucenter = 2131099676;
			
			// aapt resource value: 0x7f06001b
			public static int umeng_socialize_text_unauthorize = 2131099675;
			
			// aapt resource value: 0x7f060020
			public static int umeng_socialize_text_visitor = 2131099680;
			
			// aapt resource value: 0x7f060025
			public static int umeng_socialize_text_waitting = 2131099685;
			
			// aapt resource value: 0x7f06002d
			public static int umeng_socialize_text_waitting_message = 2131099693;
			
			// aapt resource value: 0x7f06002a
			public static int umeng_socialize_text_waitting_qq = 2131099690;
			
			// aapt resource value: 0x7f06002b
			public static int umeng_socialize_text_waitting_qzone = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public static int umeng_socialize_text_waitting_redirect = 2131099692;
			
			// aapt resource value: 0x7f060039
			public static int umeng_socialize_text_waitting_share = 2131099705;
			
			// aapt resource value: 0x7f060026
			public static int umeng_socialize_text_waitting_weixin = 2131099686;
			
			// aapt resource value: 0x7f060027
			public static int umeng_socialize_text_waitting_weixin_circle = 2131099687;
			
			// aapt resource value: 0x7f060028
			public static int umeng_socialize_text_waitting_yixin = 2131099688;
			
			// aapt resource value: 0x7f060029
			public static int umeng_socialize_text_waitting_yixin_circle = 2131099689;
			
			// aapt resource value: 0x7f060036
			public static int umeng_socialize_text_weixin_circle_key = 2131099702;
			
			// aapt resource value: 0x7f060035
			public static int umeng_socialize_text_weixin_key = 2131099701;
			
			// aapt resource value: 0x7f06000f
			public static int umeng_socialize_tip_blacklist = 2131099663;
			
			// aapt resource value: 0x7f060010
			public static int umeng_socialize_tip_loginfailed = 2131099664;
			
			// aapt resource value: 0x7f060014
			public static int umeng_socialize_ucenter_login_title_guide = 2131099668;
			
			// aapt resource value: 0x7f060015
			public static int umeng_socialize_ucenter_login_title_platform = 2131099669;
			
			// aapt resource value: 0x7f06004d
			public static int unread_count_overt_100 = 2131099725;
			
			// aapt resource value: 0x7f060112
			public static int update_next = 2131099922;
			
			// aapt resource value: 0x7f0600d6
			public static int updated_at = 2131099862;
			
			// aapt resource value: 0x7f0600d7
			public static int updated_just_now = 2131099863;
			
			// aapt resource value: 0x7f060106
			public static int viewpager_indicator = 2131099910;
			
			// aapt resource value: 0x7f060057
			public static int voice_cancel_rcd_release = 2131099735;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f070000
			public static int AppBaseTheme = 2131165184;
			
			// aapt resource value: 0x7f070001
			public static int AppTheme = 2131165185;
			
			// aapt resource value: 0x7f070017
			public static int CCPEditText = 2131165207;
			
			// aapt resource value: 0x7f070016
			public static int CCPFooter = 2131165206;
			
			// aapt resource value: 0x7f070010
			public static int CalendarCell = 2131165200;
			
			// aapt resource value: 0x7f070012
			public static int CalendarCell_CalendarDate = 2131165202;
			
			// aapt resource value: 0x7f070011
			public static int CalendarCell_DayHeader = 2131165201;
			
			// aapt resource value: 0x7f07000f
			public static int CalendarTitle = 2131165199;
			
			// aapt resource value: 0x7f07001c
			public static int ChattingUIAvatarFrom = 2131165212;
			
			// aapt resource value: 0x7f07001b
			public static int ChattingUIAvatarMaskFrom = 2131165211;
			
			// aapt resource value: 0x7f07001d
			public static int ChattingUIAvatarMaskTo = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public static int ChattingUIAvatarTo = 2131165214;
			
			// aapt resource value: 0x7f070018
			public static int ChattingUIContent = 2131165208;
			
			// aapt resource value: 0x7f070019
			public static int ChattingUISenderText = 2131165209;
			
			// aapt resource value: 0x7f070022
			public static int ChattingUISplit = 2131165218;
			
			// aapt resource value: 0x7f07001f
			public static int ChattingUIState = 2131165215;
			
			// aapt resource value: 0x7f07001a
			public static int ChattingUIText = 2131165210;
			
			// aapt resource value: 0x7f070021
			public static int ChattingUIVoiceLength = 2131165217;
			
			// aapt resource value: 0x7f070014
			public static int ChattingUIWordCount = 2131165204;
			
			// aapt resource value: 0x7f070023
			public static int NavPage = 2131165219;
			
			// aapt resource value: 0x7f07002a
			public static int TextAppearance_TabPageIndicator = 2131165226;
			
			// aapt resource value: 0x7f070024
			public static int Theme_PageIndicatorDefaults = 2131165220;
			
			// aapt resource value: 0x7f07000b
			public static int Theme_UMDefault = 2131165195;
			
			// aapt resource value: 0x7f07000a
			public static int Theme_UMDialog = 2131165194;
			
			// aapt resource value: 0x7f070025
			public static int Widget = 2131165221;
			
			// aapt resource value: 0x7f070026
			public static int Widget_CirclePageIndicator = 2131165222;
			
			// aapt resource value: 0x7f070028
			public static int Widget_TabPageIndicator = 2131165224;
			
			// aapt resource value: 0x7f070029
			public static int Widget_TabPageIndicator_Text = 2131165225;
			
			// aapt resource value: 0x7f070027
			public static int Widget_TitlePageIndicator = 2131165223;
			
			// aapt resource value: 0x7f070013
			public static int app_grid_item_name_font = 2131165203;
			
			// aapt resource value: 0x7f070015
			public static int mediumCustomProgressBar = 2131165205;
			
			// aapt resource value: 0x7f070020
			public static int smallCustomProgressBar = 2131165216;
			
			// aapt resource value: 0x7f070003
			public static int umeng_socialize_action_bar_item_im = 2131165187;
			
			// aapt resource value: 0x7f070004
			public static int umeng_socialize_action_bar_item_tv = 2131165188;
			
			// aapt resource value: 0x7f070002
			public static int umeng_socialize_action_bar_itemlayout = 2131165186;
			
			// aapt resource value: 0x7f070008
			public static int umeng_socialize_dialog_anim_fade = 2131165192;
			
			// aapt resource value: 0x7f070007
			public static int umeng_socialize_dialog_animations = 2131165191;
			
			// aapt resource value: 0x7f07000c
			public static int umeng_socialize_divider = 2131165196;
			
			// aapt resource value: 0x7f07000e
			public static int umeng_socialize_edit_padding = 2131165198;
			
			// aapt resource value: 0x7f07000d
			public static int umeng_socialize_list_item = 2131165197;
			
			// aapt resource value: 0x7f070006
			public static int umeng_socialize_popup_dialog = 2131165190;
			
			// aapt resource value: 0x7f070005
			public static int umeng_socialize_popup_dialog_anim = 2131165189;
			
			// aapt resource value: 0x7f070009
			public static int umeng_socialize_shareboard_animation = 2131165193;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Xml
		{
			
			// aapt resource value: 0x7f050000
			public static int mimetypes = 2131034112;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
		
		public class Styleable
		{
			
			// aapt resource value: { 0x7f010015, 0x7f010016 }
			public static int[] AppPanel = new int[] {
					2130771989,
					2130771990};
			
			// aapt resource value: 0
			public static int AppPanel_dot_count = 0;
			
			// aapt resource value: 1
			public static int AppPanel_dot_selected = 1;
			
			// aapt resource value: { 0x7f010027, 0x7f010028, 0x7f010029, 0x7f01002a, 0x7f01002b, 0x7f01002c, 0x7f01002d, 0x7f01002e }
			public static int[] CirclePageIndicator = new int[] {
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014};
			
			// aapt resource value: 0
			public static int CirclePageIndicator_centered = 0;
			
			// aapt resource value: 1
			public static int CirclePageIndicator_fillColor = 1;
			
			// aapt resource value: 3
			public static int CirclePageIndicator_orientation = 3;
			
			// aapt resource value: 2
			public static int CirclePageIndicator_pageColor = 2;
			
			// aapt resource value: 4
			public static int CirclePageIndicator_radius = 4;
			
			// aapt resource value: 5
			public static int CirclePageIndicator_snap = 5;
			
			// aapt resource value: 6
			public static int CirclePageIndicator_strokeColor = 6;
			
			// aapt resource value: 7
			public static int CirclePageIndicator_strokeWidth = 7;
			
			// aapt resource value: { 0x7f01001f, 0x7f010020, 0x7f010021, 0x7f010022 }
			public static int[] Emojicon = new int[] {
					2130771999,
					2130772000,
					2130772001,
					2130772002};
			
			// aapt resource value: 0
			public static int Emojicon_emojiconSize = 0;
			
			// aapt resource value: 2
			public static int Emojicon_emojiconTextLength = 2;
			
			// aapt resource value: 1
			public static int Emojicon_emojiconTextStart = 1;
			
			// aapt resource value: 3
			public static int Emojicon_emojiconUseSystemDefault = 3;
			
			// aapt resource value: { 0x7f01000f, 0x7f010010, 0x7f010011, 0x7f010012, 0x7f010013, 0x7f010014 }
			public static int[] MaskLayout = new int[] {
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988};
			
			// aapt resource value: 1
			public static int MaskLayout_content_margin = 1;
			
			// aapt resource value: 5
			public static int MaskLayout_content_marginBottom = 5;
			
			// aapt resource value: 2
			public static int MaskLayout_content_marginLeft = 2;
			
			// aapt resource value: 3
			public static int MaskLayout_content_marginRight = 3;
			
			// aapt resource value: 4
			public static int MaskLayout_content_marginTop = 4;
			
			// aapt resource value: 0
			public static int MaskLayout_foreground = 0;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002, 0x7f010003, 0x7f010004, 0x7f010005, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a, 0x7f01000b }
			public static int[] ProgressWheel = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			// aapt resource value: 3
			public static int ProgressWheel_ahBarColor = 3;
			
			// aapt resource value: 11
			public static int ProgressWheel_ahBarLength = 11;
			
			// aapt resource value: 10
			public static int ProgressWheel_ahBarWidth = 10;
			
			// aapt resource value: 8
			public static int ProgressWheel_ahCircleColor = 8;
			
			// aapt resource value: 7
			public static int ProgressWheel_ahDelayMillis = 7;
			
			// aapt resource value: 9
			public static int ProgressWheel_ahRadius = 9;
			
			// aapt resource value: 4
			public static int ProgressWheel_ahRimColor = 4;
			
			// aapt resource value: 5
			public static int ProgressWheel_ahRimWidth = 5;
			
			// aapt resource value: 6
			public static int ProgressWheel_ahSpinSpeed = 6;
			
			// aapt resource value: 0
			public static int ProgressWheel_ahText = 0;
			
			// aapt resource value: 1
			public static int ProgressWheel_ahTextColor = 1;
			
			// aapt resource value: 2
			public static int ProgressWheel_ahTextSize = 2;
			
			// aapt resource value: { 0x7f01002f, 0x7f010030, 0x7f010031, 0x7f010032, 0x7f010033, 0x7f010034, 0x7f010035, 0x7f010036, 0x7f010037, 0x7f010038, 0x7f010039, 0x7f01003a, 0x7f01003b }
			public static int[] TitlePageIndicator = new int[] {
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026,
					2130772027};
			
			// aapt resource value: 0
			public static int TitlePageIndicator_clipPadding = 0;
			
			// aapt resource value: 1
			public static int TitlePageIndicator_footerColor = 1;
			
			// aapt resource value: 4
			public static int TitlePageIndicator_footerIndicatorHeight = 4;
			
			// aapt resource value: 3
			public static int TitlePageIndicator_footerIndicatorStyle = 3;
			
			// aapt resource value: 5
			public static int TitlePageIndicator_footerIndicatorUnderlinePadding = 5;
			
			// aapt resource value: 2
			public static int TitlePageIndicator_footerLineHeight = 2;
			
			// aapt resource value: 6
			public static int TitlePageIndicator_footerPadding = 6;
			
			// aapt resource value: 8
			public static int TitlePageIndicator_selectedBold = 8;
			
			// aapt resource value: 7
			public static int TitlePageIndicator_selectedColor = 7;
			
			// aapt resource value: 9
			public static int TitlePageIndicator_textColor = 9;
			
			// aapt resource value: 10
			public static int TitlePageIndicator_textSize = 10;
			
			// aapt resource value: 11
			public static int TitlePageIndicator_titlePadding = 11;
			
			// aapt resource value: 12
			public static int TitlePageIndicator_topPadding = 12;
			
			// aapt resource value: { 0x7f010023, 0x7f010024, 0x7f010025, 0x7f010026 }
			public static int[] ViewPagerIndicator = new int[] {
					2130772003,
					2130772004,
					2130772005,
					2130772006};
			
			// aapt resource value: 0
			public static int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			// aapt resource value: 2
			public static int ViewPagerIndicator_vpiTabPageIndicatorStyle = 2;
			
			// aapt resource value: 3
			public static int ViewPagerIndicator_vpiTabTextStyle = 3;
			
			// aapt resource value: 1
			public static int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 1;
			
			// aapt resource value: { 0x7f010017, 0x7f010018, 0x7f010019 }
			public static int[] form_input = new int[] {
					2130771991,
					2130771992,
					2130771993};
			
			// aapt resource value: 2
			public static int form_input_form_hint = 2;
			
			// aapt resource value: 0
			public static int form_input_form_layout = 0;
			
			// aapt resource value: 1
			public static int form_input_form_title = 1;
			
			// aapt resource value: { 0x7f01001b, 0x7f01001c, 0x7f01001d, 0x7f01001e }
			public static int[] setting_info = new int[] {
					2130771995,
					2130771996,
					2130771997,
					2130771998};
			
			// aapt resource value: 2
			public static int setting_info_item_accessoryType = 2;
			
			// aapt resource value: 1
			public static int setting_info_item_detailText = 1;
			
			// aapt resource value: 3
			public static int setting_info_item_showDivider = 3;
			
			// aapt resource value: 0
			public static int setting_info_item_titleText = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
