#pragma warning disable 1591

namespace PostOp.Patient.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_btn_borderless_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_check_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_to_on_mtrl_000 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_015 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_default_mtrl_shape = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_radio_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_dialog_material_background_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_clear_mtrl_alpha = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_share_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_search_api_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_item_background_holo_dark = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_item_background_holo_light = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_list_divider_mtrl_alpha = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_list_focused_holo = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_list_longpressed_holo = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_list_pressed_holo_dark = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_list_pressed_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_list_selector_background_transition_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_list_selector_background_transition_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_selector_disabled_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_selector_disabled_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_selector_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_selector_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_popup_background_mtrl_mult = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_ratingbar_full_material = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_spinner_mtrl_am_alpha = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_spinner_textfield_background_material = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_switch_thumb_material = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_switch_track_mtrl_alpha = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_tab_indicator_material = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_tab_indicator_mtrl_alpha = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_text_cursor_mtrl_alpha = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_textfield_activated_mtrl_alpha = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_textfield_default_mtrl_alpha = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_textfield_search_default_mtrl_alpha = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_textfield_search_material = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int ad16 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int add = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int add_ic_right = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int add_ic_search = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int albums_bg = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int albums_icon_bg = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int amp1 = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int amp2 = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int amp3 = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int amp4 = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int amp5 = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int amp6 = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int amp7 = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int anim_loading_xml = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int app_panel_pic_icon_shade_normal = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int app_panel_pic_icon_shade_pressed = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int app_panel_shade = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int banner = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int banner_sucess = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int base_loading_large_anim = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int beijing = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int bg_logo = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int blue_iv = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int blue_iv_darker = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int bottombar_bg = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int bravo = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int btn_2_choose = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int btn_2_pressed = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int btn_2c = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int btn_add = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int btn_add_default = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int btn_add_pressed = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int btn_back_wx = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int btn_chat_more = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int btn_delect = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int btn_delete = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int btn_down = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int btn_email = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int btn_email1 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int btn_give = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int btn_go = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int btn_graydown = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int btn_grayup = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int btn_healthy_h = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int btn_healthy_n = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int btn_knowmore = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int btn_left = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int btn_more_h = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int btn_more_n = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int btn_news_h = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int btn_news_n = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int btn_off = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int btn_on = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int btn_phone = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int btn_receive_default = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int btn_right = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int btn_select_off = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int btn_select_on = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int btn_share = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int btn_shutter = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int btn_talkwithothers = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int btn_titile_back_xml = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int btn_xiaoxi_h = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int btn_xiaoxi_n = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int button_back_default = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int button_back_pressed = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int button_Fill = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int button_flower_default = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int button_flower_pressed = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int button_left_back_default = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int button_left_back_pressed = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int button_left_backtime_default = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int button_left_backtime_pressed = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int button_picture_default = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int button_picture_pressed = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int button_right_back_default = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int button_right_back_pressed = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int button_right_backtime_default = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int button_right_backtime_pressed = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int button_sel_default = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int button_sel_pressed = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int calendar_bg_selector = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int capability_file_icon = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ccp_chat_listitem = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ccp_trans = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int changjianwenti_iv = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int changjianwenti_tab = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int chat_from_bg_normal = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int chat_from_bg_pressed = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int chat_from_img_bg_normal = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int chat_from_img_bg_pressed = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int chat_gift_to_bg = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int chat_gift_to_bg_normal = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int chat_gift_to_bg_pressed = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int chat_send_btn = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int chat_tips_bg = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int chat_to_bg_normal = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int chat_to_bg_pressed = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int chat_to_img_bg_normal = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int chat_to_img_bg_pressed = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int chatfrom_bg = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int chatfrom_bg_voice_downloading = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int chatfrom_img_bg = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int chatfrom_voice_playing = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int chatfrom_voice_playing_f1 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int chatfrom_voice_playing_f2 = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int chatfrom_voice_playing_f3 = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int chatting_biaoqing_operation_enabled = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int chatting_biaoqing_operation_normal = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int chatting_gift_btn = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int chatting_setmode_biaoqing_btn = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int chatting_setmode_keyboard_btn = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int chatting_setmode_keyboard_btn_normal = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int chatting_setmode_keyboard_btn_pressed = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int chatting_setmode_voice_btn = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int chatting_setmode_voice_btn_normal = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int chatting_setmode_voice_btn_pressed = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int chatto_bg = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int chatto_bg_voice_downloading = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int chatto_img_bg = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int chatto_voice_playing = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int chatto_voice_playing_f1 = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int chatto_voice_playing_f2 = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int chatto_voice_playing_f3 = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int clock_tab = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int custom_tab_indicator_selected = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int custom_tab_indicator_selected_focused = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int custom_tab_indicator_selected_pressed = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int custom_tab_indicator_unselected = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int custom_tab_indicator_unselected_focused = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int custom_tab_indicator_unselected_pressed = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int customized_tv = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int daifankui_tab = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int delete_text = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int dingxinwan_iv = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int dingxinwansmini_iv = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int edittext_bg_selector = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int edittext_group_bg_selector = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int ExaminationTest = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int fab_background = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int Feedback_vi = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int fm_doctor = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int fm_doctorgroup = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int fm_group = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int fm_health1 = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int fm_health2 = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int fm_health3 = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int fm_health4 = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int fm_hospital = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int fm_inform = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int fm_scan = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int fm_search = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int friends_sends_pictures_no = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int friends_sends_pictures_select_icon_selected = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int friends_sends_pictures_select_icon_unselected = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int grey_card = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int grey_iv = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int guanlian = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int guide_default = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int head_doctor = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int heat_iv = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int hospital = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int hospital_iv = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int ic_add = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int ic_arrow_down = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int ic_assessment = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int ic_banner = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int ic_blood = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int ic_camera = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int ic_change = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int ic_chat_newmsg_alram = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int ic_close = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int ic_code = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int ic_complete = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int ic_connection_failure = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int ic_default = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int ic_doctor = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int ic_down = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int ic_education = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int ic_errorstatus = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int ic_experience = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int ic_eye = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int ic_feedback = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int ic_flag = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int ic_flash = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int ic_followup = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int ic_full_comments = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int ic_goodoctor = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int ic_greenback = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int ic_guide = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int ic_Handle = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int ic_hospital = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int ic_in = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int ic_item = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int ic_launcher = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int ic_light = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int ic_lock = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int ic_menu_search_holo_light = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int ic_nodata = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int ic_noplan = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int ic_notice = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int ic_out = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int ic_photo = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int ic_plan = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int ic_play_gif = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int ic_popup_ok = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int ic_popup_sorry = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int ic_problem = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int ic_share = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int ic_success = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int ic_successstatus = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int ic_sweep = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int ic_time = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int ic_user = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int ic_user_group = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int ic_word = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int Icon = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int icon_1 = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int icon_100 = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int icon_2 = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int icon_3 = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int icon_4 = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int icon_5 = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int icon_60 = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int icon_80 = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int icon_banner = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int icon_buttonbackground = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int icon_close = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int icon_dingxinwan = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int icon_doctor = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int icon_down = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int icon_gift = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int icon_line = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int icon_redline = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int icon_round = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int icon_rule = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int icon_searchEmptyResult = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int icon_touxiang_persion_gray = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int icon_up = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int icon_upTriangle = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int icon_yellow = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int iconfont_jiantou_iv = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int iconfont_jiazai_iv = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int iknow = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int im_btn_send = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int im_btn_send_pressed = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int image_icon = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int img_back = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int img_doctor = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int img_patient = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int input_bar_bg_active = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int input_bar_bg_normal = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int kangfuzhidao_iv = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int kangfuzhishi_tab = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int l1 = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int l2 = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int left_iv = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int liuyan_tab = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int loading_00001 = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int loading_00002 = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int loading_00003 = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int loading_00004 = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int loading_00005 = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int loading_00006 = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int loading_00007 = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int loading_00008 = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int loading_00009 = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int loading_00010 = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int loading_00011 = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int loading_00012 = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int loading_00013 = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int loading_00014 = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int loading_00015 = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int loading_00016 = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int loading_00017 = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int loading_00018 = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int loading_00019 = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int loading_00020 = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int loading_00021 = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int loading_00022 = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int loading_00023 = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int loading_00024 = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int loading_00025 = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int loading_00026 = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int loading_00027 = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int loading_00028 = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int loading_00029 = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int loading_00030 = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int loading_iv = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int login_btn_off = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int login_btn_on = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int logo = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int logo_iv = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int message_more = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int message_tips_iv_1 = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int message_tips_iv_2 = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int messages_iv = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int mingcheng_tab = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int more = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int more_ic_down = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int more_ic_right = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int msg_state_fail_resend = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int msg_state_fail_resend_pressed = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int msg_state_failed_resend = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int mydc_btn_add = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int mydc_btn_add_h = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int mz_doctor_15 = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int mz_doctor_21 = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int name_btn_pressed = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int nav_button_back_default = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int nav_button_back_pressed = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int nav_button_more_default = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int nav_button_more_pressed = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int nav_button_share_default = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int nav_button_share_pressed = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int no_ad = 2130837878;
			
			// aapt resource value: 0x7f020177
			public const int noresult = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int notebook = 2130837880;
			
			// aapt resource value: 0x7f020238
			public const int notification_template_icon_bg = 2130838072;
			
			// aapt resource value: 0x7f020179
			public const int office_btn_off = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int office_btn_on = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int page_active = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int page_active_dark = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int page_normal = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int page_normal_dark = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int password_eay_h = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int password_eay_n = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int patient_logo = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int photoframe = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int photograph_icon = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int pictures_select_icon = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int pink_card = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int plan_tv = 2130837894;
			
			// aapt resource value: 0x7f020187
			public const int pop_icon_dingxinwan_disabled = 2130837895;
			
			// aapt resource value: 0x7f020188
			public const int pop_icon_success_disabled = 2130837896;
			
			// aapt resource value: 0x7f020189
			public const int present_iv = 2130837897;
			
			// aapt resource value: 0x7f02018a
			public const int present_iv_darker = 2130837898;
			
			// aapt resource value: 0x7f02018b
			public const int progress_medium_holo = 2130837899;
			
			// aapt resource value: 0x7f02018c
			public const int progress_small_holo = 2130837900;
			
			// aapt resource value: 0x7f02018d
			public const int Prompt_tab = 2130837901;
			
			// aapt resource value: 0x7f02018e
			public const int r1 = 2130837902;
			
			// aapt resource value: 0x7f02018f
			public const int r2 = 2130837903;
			
			// aapt resource value: 0x7f020190
			public const int rcd_cancel_bg = 2130837904;
			
			// aapt resource value: 0x7f020191
			public const int rcd_cancel_icon = 2130837905;
			
			// aapt resource value: 0x7f020192
			public const int refresh = 2130837906;
			
			// aapt resource value: 0x7f020193
			public const int response = 2130837907;
			
			// aapt resource value: 0x7f020194
			public const int right_grey_iv = 2130837908;
			
			// aapt resource value: 0x7f020195
			public const int rounded_edittext = 2130837909;
			
			// aapt resource value: 0x7f020196
			public const int roundedbg = 2130837910;
			
			// aapt resource value: 0x7f020197
			public const int roundedbgdark = 2130837911;
			
			// aapt resource value: 0x7f020198
			public const int scan_line = 2130837912;
			
			// aapt resource value: 0x7f020199
			public const int search = 2130837913;
			
			// aapt resource value: 0x7f02019a
			public const int Search_iv = 2130837914;
			
			// aapt resource value: 0x7f02019b
			public const int search_iv1 = 2130837915;
			
			// aapt resource value: 0x7f02019c
			public const int SearchNoData = 2130837916;
			
			// aapt resource value: 0x7f02019d
			public const int SelfAssessmentTest = 2130837917;
			
			// aapt resource value: 0x7f02019e
			public const int sendmessage_tv = 2130837918;
			
			// aapt resource value: 0x7f02019f
			public const int shadow = 2130837919;
			
			// aapt resource value: 0x7f0201a0
			public const int shake_umeng_socialize_close = 2130837920;
			
			// aapt resource value: 0x7f0201a1
			public const int shake_umeng_socialize_close_button_style = 2130837921;
			
			// aapt resource value: 0x7f0201a2
			public const int shake_umeng_socialize_close_pressed = 2130837922;
			
			// aapt resource value: 0x7f0201a3
			public const int shake_umeng_socialize_edittext_corner = 2130837923;
			
			// aapt resource value: 0x7f0201a4
			public const int shake_umeng_socialize_imgview_border = 2130837924;
			
			// aapt resource value: 0x7f0201a5
			public const int shake_umeng_socialize_shake_layout_corner = 2130837925;
			
			// aapt resource value: 0x7f0201a6
			public const int shake_umeng_socialize_share_btn_style = 2130837926;
			
			// aapt resource value: 0x7f0201a7
			public const int shap = 2130837927;
			
			// aapt resource value: 0x7f0201a8
			public const int shape_cornet_red_bg = 2130837928;
			
			// aapt resource value: 0x7f0201a9
			public const int shape_cornet_white_bg = 2130837929;
			
			// aapt resource value: 0x7f0201aa
			public const int share = 2130837930;
			
			// aapt resource value: 0x7f0201ab
			public const int shijian_tab = 2130837931;
			
			// aapt resource value: 0x7f0201ac
			public const int shuqianjiaoyu_iv = 2130837932;
			
			// aapt resource value: 0x7f0201ad
			public const int shuqianzhidao_tab = 2130837933;
			
			// aapt resource value: 0x7f0201ae
			public const int sign = 2130837934;
			
			// aapt resource value: 0x7f0201af
			public const int signicon = 2130837935;
			
			// aapt resource value: 0x7f0201b0
			public const int snackbar_background = 2130837936;
			
			// aapt resource value: 0x7f0201b1
			public const int spinner_16_inner_holo = 2130837937;
			
			// aapt resource value: 0x7f0201b2
			public const int spinner_16_outer_holo = 2130837938;
			
			// aapt resource value: 0x7f0201b3
			public const int spinner_48_inner_holo = 2130837939;
			
			// aapt resource value: 0x7f0201b4
			public const int spinner_48_outer_holo = 2130837940;
			
			// aapt resource value: 0x7f0201b5
			public const int splash = 2130837941;
			
			// aapt resource value: 0x7f0201b6
			public const int sta_connect01 = 2130837942;
			
			// aapt resource value: 0x7f0201b7
			public const int sta_connect02 = 2130837943;
			
			// aapt resource value: 0x7f0201b8
			public const int sta_connect03 = 2130837944;
			
			// aapt resource value: 0x7f0201b9
			public const int sta_connect04 = 2130837945;
			
			// aapt resource value: 0x7f0201ba
			public const int sta_connect05 = 2130837946;
			
			// aapt resource value: 0x7f0201bb
			public const int sta_connect06 = 2130837947;
			
			// aapt resource value: 0x7f0201bc
			public const int sta_doc01 = 2130837948;
			
			// aapt resource value: 0x7f0201bd
			public const int sta_doing = 2130837949;
			
			// aapt resource value: 0x7f0201be
			public const int sta_owncreat = 2130837950;
			
			// aapt resource value: 0x7f0201bf
			public const int sta_stop = 2130837951;
			
			// aapt resource value: 0x7f0201c0
			public const int Success_iv = 2130837952;
			
			// aapt resource value: 0x7f0201c1
			public const int survey_btn_off = 2130837953;
			
			// aapt resource value: 0x7f0201c2
			public const int survey_btn_on = 2130837954;
			
			// aapt resource value: 0x7f0201c3
			public const int Sweep_iv = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int test_vi = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int text_view_border = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int type_select_btn = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int type_select_btn_focused = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int type_select_btn_nor = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int type_select_btn_pressed = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int umeng_socialize_action_back = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int umeng_socialize_action_back_normal = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int umeng_socialize_action_back_selected = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int umeng_socialize_at_button = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int umeng_socialize_at_normal = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int umeng_socialize_at_selected = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int umeng_socialize_bind_bg = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int umeng_socialize_button_blue = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int umeng_socialize_button_grey = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int umeng_socialize_button_grey_blue = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int umeng_socialize_button_login = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int umeng_socialize_button_login_normal = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int umeng_socialize_button_login_pressed = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int umeng_socialize_button_red = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int umeng_socialize_button_red_blue = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int umeng_socialize_button_white = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int umeng_socialize_button_white_blue = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int umeng_socialize_default_avatar = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int umeng_socialize_douban_off = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int umeng_socialize_douban_on = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int umeng_socialize_facebook = 2130837982;
			
			// aapt resource value: 0x7f0201df
			public const int umeng_socialize_fetch_image = 2130837983;
			
			// aapt resource value: 0x7f0201e0
			public const int umeng_socialize_follow_check = 2130837984;
			
			// aapt resource value: 0x7f0201e1
			public const int umeng_socialize_follow_off = 2130837985;
			
			// aapt resource value: 0x7f0201e2
			public const int umeng_socialize_follow_on = 2130837986;
			
			// aapt resource value: 0x7f0201e3
			public const int umeng_socialize_gmail_off = 2130837987;
			
			// aapt resource value: 0x7f0201e4
			public const int umeng_socialize_gmail_on = 2130837988;
			
			// aapt resource value: 0x7f0201e5
			public const int umeng_socialize_google = 2130837989;
			
			// aapt resource value: 0x7f0201e6
			public const int umeng_socialize_light_bar_bg = 2130837990;
			
			// aapt resource value: 0x7f0201e7
			public const int umeng_socialize_light_bar_bg_pad = 2130837991;
			
			// aapt resource value: 0x7f0201e8
			public const int umeng_socialize_location_ic = 2130837992;
			
			// aapt resource value: 0x7f0201e9
			public const int umeng_socialize_location_off = 2130837993;
			
			// aapt resource value: 0x7f0201ea
			public const int umeng_socialize_location_on = 2130837994;
			
			// aapt resource value: 0x7f0201eb
			public const int umeng_socialize_nav_bar_bg = 2130837995;
			
			// aapt resource value: 0x7f0201ec
			public const int umeng_socialize_nav_bar_bg_pad = 2130837996;
			
			// aapt resource value: 0x7f0201ed
			public const int umeng_socialize_oauth_check = 2130837997;
			
			// aapt resource value: 0x7f0201ee
			public const int umeng_socialize_oauth_check_off = 2130837998;
			
			// aapt resource value: 0x7f0201ef
			public const int umeng_socialize_oauth_check_on = 2130837999;
			
			// aapt resource value: 0x7f0201f0
			public const int umeng_socialize_qq_off = 2130838000;
			
			// aapt resource value: 0x7f0201f1
			public const int umeng_socialize_qq_on = 2130838001;
			
			// aapt resource value: 0x7f0201f2
			public const int umeng_socialize_qzone_off = 2130838002;
			
			// aapt resource value: 0x7f0201f3
			public const int umeng_socialize_qzone_on = 2130838003;
			
			// aapt resource value: 0x7f0201f4
			public const int umeng_socialize_refersh = 2130838004;
			
			// aapt resource value: 0x7f0201f5
			public const int umeng_socialize_renren_off = 2130838005;
			
			// aapt resource value: 0x7f0201f6
			public const int umeng_socialize_renren_on = 2130838006;
			
			// aapt resource value: 0x7f0201f7
			public const int umeng_socialize_search_icon = 2130838007;
			
			// aapt resource value: 0x7f0201f8
			public const int umeng_socialize_shape_solid_black = 2130838008;
			
			// aapt resource value: 0x7f0201f9
			public const int umeng_socialize_shape_solid_grey = 2130838009;
			
			// aapt resource value: 0x7f0201fa
			public const int umeng_socialize_share_music = 2130838010;
			
			// aapt resource value: 0x7f0201fb
			public const int umeng_socialize_share_pic = 2130838011;
			
			// aapt resource value: 0x7f0201fc
			public const int umeng_socialize_share_to_button = 2130838012;
			
			// aapt resource value: 0x7f0201fd
			public const int umeng_socialize_share_transparent_corner = 2130838013;
			
			// aapt resource value: 0x7f0201fe
			public const int umeng_socialize_share_video = 2130838014;
			
			// aapt resource value: 0x7f0201ff
			public const int umeng_socialize_shareboard_item_background = 2130838015;
			
			// aapt resource value: 0x7f020200
			public const int umeng_socialize_sidebar_normal = 2130838016;
			
			// aapt resource value: 0x7f020201
			public const int umeng_socialize_sidebar_selected = 2130838017;
			
			// aapt resource value: 0x7f020202
			public const int umeng_socialize_sidebar_selector = 2130838018;
			
			// aapt resource value: 0x7f020203
			public const int umeng_socialize_sina_off = 2130838019;
			
			// aapt resource value: 0x7f020204
			public const int umeng_socialize_sina_on = 2130838020;
			
			// aapt resource value: 0x7f020205
			public const int umeng_socialize_sms_off = 2130838021;
			
			// aapt resource value: 0x7f020206
			public const int umeng_socialize_sms_on = 2130838022;
			
			// aapt resource value: 0x7f020207
			public const int umeng_socialize_title_back_bt = 2130838023;
			
			// aapt resource value: 0x7f020208
			public const int umeng_socialize_title_back_bt_normal = 2130838024;
			
			// aapt resource value: 0x7f020209
			public const int umeng_socialize_title_back_bt_selected = 2130838025;
			
			// aapt resource value: 0x7f02020a
			public const int umeng_socialize_title_right_bt = 2130838026;
			
			// aapt resource value: 0x7f02020b
			public const int umeng_socialize_title_right_bt_normal = 2130838027;
			
			// aapt resource value: 0x7f02020c
			public const int umeng_socialize_title_right_bt_selected = 2130838028;
			
			// aapt resource value: 0x7f02020d
			public const int umeng_socialize_title_tab_button_left = 2130838029;
			
			// aapt resource value: 0x7f02020e
			public const int umeng_socialize_title_tab_button_right = 2130838030;
			
			// aapt resource value: 0x7f02020f
			public const int umeng_socialize_title_tab_left_normal = 2130838031;
			
			// aapt resource value: 0x7f020210
			public const int umeng_socialize_title_tab_left_pressed = 2130838032;
			
			// aapt resource value: 0x7f020211
			public const int umeng_socialize_title_tab_right_normal = 2130838033;
			
			// aapt resource value: 0x7f020212
			public const int umeng_socialize_title_tab_right_pressed = 2130838034;
			
			// aapt resource value: 0x7f020213
			public const int umeng_socialize_twitter = 2130838035;
			
			// aapt resource value: 0x7f020214
			public const int umeng_socialize_tx_off = 2130838036;
			
			// aapt resource value: 0x7f020215
			public const int umeng_socialize_tx_on = 2130838037;
			
			// aapt resource value: 0x7f020216
			public const int umeng_socialize_wechat = 2130838038;
			
			// aapt resource value: 0x7f020217
			public const int umeng_socialize_wechat_gray = 2130838039;
			
			// aapt resource value: 0x7f020218
			public const int umeng_socialize_window_shadow_pad = 2130838040;
			
			// aapt resource value: 0x7f020219
			public const int umeng_socialize_wxcircle = 2130838041;
			
			// aapt resource value: 0x7f02021a
			public const int umeng_socialize_wxcircle_gray = 2130838042;
			
			// aapt resource value: 0x7f02021b
			public const int umeng_socialize_x_button = 2130838043;
			
			// aapt resource value: 0x7f02021c
			public const int unload = 2130838044;
			
			// aapt resource value: 0x7f02021d
			public const int unread_dot_shape = 2130838045;
			
			// aapt resource value: 0x7f02021e
			public const int voice_rcd_btn_nor = 2130838046;
			
			// aapt resource value: 0x7f02021f
			public const int voice_rcd_btn_pressed = 2130838047;
			
			// aapt resource value: 0x7f020220
			public const int voice_rcd_btn_talk_nor = 2130838048;
			
			// aapt resource value: 0x7f020221
			public const int voice_rcd_btn_talk_press = 2130838049;
			
			// aapt resource value: 0x7f020222
			public const int voice_rcd_cancel_bg = 2130838050;
			
			// aapt resource value: 0x7f020223
			public const int voice_rcd_hint = 2130838051;
			
			// aapt resource value: 0x7f020224
			public const int voice_rcd_hint_bg = 2130838052;
			
			// aapt resource value: 0x7f020225
			public const int voice_record = 2130838053;
			
			// aapt resource value: 0x7f020226
			public const int voice_record_press = 2130838054;
			
			// aapt resource value: 0x7f020227
			public const int voice_to_short = 2130838055;
			
			// aapt resource value: 0x7f020228
			public const int vpi__tab_indicator = 2130838056;
			
			// aapt resource value: 0x7f020229
			public const int vpi__tab_selected_focused_holo = 2130838057;
			
			// aapt resource value: 0x7f02022a
			public const int vpi__tab_selected_holo = 2130838058;
			
			// aapt resource value: 0x7f02022b
			public const int vpi__tab_selected_pressed_holo = 2130838059;
			
			// aapt resource value: 0x7f02022c
			public const int vpi__tab_unselected_focused_holo = 2130838060;
			
			// aapt resource value: 0x7f02022d
			public const int vpi__tab_unselected_holo = 2130838061;
			
			// aapt resource value: 0x7f02022e
			public const int vpi__tab_unselected_pressed_holo = 2130838062;
			
			// aapt resource value: 0x7f02022f
			public const int wheel_bg = 2130838063;
			
			// aapt resource value: 0x7f020230
			public const int wheel_val = 2130838064;
			
			// aapt resource value: 0x7f020231
			public const int white_iv = 2130838065;
			
			// aapt resource value: 0x7f020232
			public const int white_iv_darker = 2130838066;
			
			// aapt resource value: 0x7f020233
			public const int white_right_iv = 2130838067;
			
			// aapt resource value: 0x7f020234
			public const int white_right_iv_darker = 2130838068;
			
			// aapt resource value: 0x7f020235
			public const int yifankui_tab = 2130838069;
			
			// aapt resource value: 0x7f020236
			public const int yishengyichakan_tab = 2130838070;
			
			// aapt resource value: 0x7f020237
			public const int zhaopian_tab = 2130838071;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
	}
}
#pragma warning restore 1591
