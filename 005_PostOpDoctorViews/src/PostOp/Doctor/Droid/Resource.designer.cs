#pragma warning disable 1591

namespace PostOp.Doctor.Droid {
	public partial class Resource {
		/// <summary>
		///  Graphical Drawable resources.
		/// </summary>
		public partial class Drawable {
			
			public const  int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			public const  int abc_btn_borderless_material = 2130837505;
			
			public const  int abc_btn_check_material = 2130837506;
			
			public const  int abc_btn_check_to_on_mtrl_000 = 2130837507;
			
			public const  int abc_btn_check_to_on_mtrl_015 = 2130837508;
			
			public const  int abc_btn_default_mtrl_shape = 2130837509;
			
			public const  int abc_btn_radio_material = 2130837510;
			
			public const  int abc_btn_radio_to_on_mtrl_000 = 2130837511;
			
			public const  int abc_btn_radio_to_on_mtrl_015 = 2130837512;
			
			public const  int abc_btn_rating_star_off_mtrl_alpha = 2130837513;
			
			public const  int abc_btn_rating_star_on_mtrl_alpha = 2130837514;
			
			public const  int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			public const  int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			public const  int abc_cab_background_internal_bg = 2130837517;
			
			public const  int abc_cab_background_top_material = 2130837518;
			
			public const  int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			public const  int abc_dialog_material_background_dark = 2130837520;
			
			public const  int abc_dialog_material_background_light = 2130837521;
			
			public const  int abc_edit_text_material = 2130837522;
			
			public const  int abc_ic_ab_back_mtrl_am_alpha = 2130837523;
			
			public const  int abc_ic_clear_mtrl_alpha = 2130837524;
			
			public const  int abc_ic_commit_search_api_mtrl_alpha = 2130837525;
			
			public const  int abc_ic_go_search_api_mtrl_alpha = 2130837526;
			
			public const  int abc_ic_menu_copy_mtrl_am_alpha = 2130837527;
			
			public const  int abc_ic_menu_cut_mtrl_alpha = 2130837528;
			
			public const  int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837529;
			
			public const  int abc_ic_menu_paste_mtrl_am_alpha = 2130837530;
			
			public const  int abc_ic_menu_selectall_mtrl_alpha = 2130837531;
			
			public const  int abc_ic_menu_share_mtrl_alpha = 2130837532;
			
			public const  int abc_ic_search_api_mtrl_alpha = 2130837533;
			
			public const  int abc_ic_voice_search_api_mtrl_alpha = 2130837534;
			
			public const  int abc_item_background_holo_dark = 2130837535;
			
			public const  int abc_item_background_holo_light = 2130837536;
			
			public const  int abc_list_divider_mtrl_alpha = 2130837537;
			
			public const  int abc_list_focused_holo = 2130837538;
			
			public const  int abc_list_longpressed_holo = 2130837539;
			
			public const  int abc_list_pressed_holo_dark = 2130837540;
			
			public const  int abc_list_pressed_holo_light = 2130837541;
			
			public const  int abc_list_selector_background_transition_holo_dark = 2130837542;
			
			public const  int abc_list_selector_background_transition_holo_light = 2130837543;
			
			public const  int abc_list_selector_disabled_holo_dark = 2130837544;
			
			public const  int abc_list_selector_disabled_holo_light = 2130837545;
			
			public const  int abc_list_selector_holo_dark = 2130837546;
			
			public const  int abc_list_selector_holo_light = 2130837547;
			
			public const  int abc_menu_hardkey_panel_mtrl_mult = 2130837548;
			
			public const  int abc_popup_background_mtrl_mult = 2130837549;
			
			public const  int abc_ratingbar_full_material = 2130837550;
			
			public const  int abc_spinner_mtrl_am_alpha = 2130837551;
			
			public const  int abc_spinner_textfield_background_material = 2130837552;
			
			public const  int abc_switch_thumb_material = 2130837553;
			
			public const  int abc_switch_track_mtrl_alpha = 2130837554;
			
			public const  int abc_tab_indicator_material = 2130837555;
			
			public const  int abc_tab_indicator_mtrl_alpha = 2130837556;
			
			public const  int abc_text_cursor_mtrl_alpha = 2130837557;
			
			public const  int abc_textfield_activated_mtrl_alpha = 2130837558;
			
			public const  int abc_textfield_default_mtrl_alpha = 2130837559;
			
			public const  int abc_textfield_search_activated_mtrl_alpha = 2130837560;
			
			public const  int abc_textfield_search_default_mtrl_alpha = 2130837561;
			
			public const  int abc_textfield_search_material = 2130837562;
			
			public const  int ad16 = 2130837563;
			
			public const  int albums_bg = 2130837564;
			
			public const  int albums_icon_bg = 2130837565;
			
			public const  int amp1 = 2130837566;
			
			public const  int amp2 = 2130837567;
			
			public const  int amp3 = 2130837568;
			
			public const  int amp4 = 2130837569;
			
			public const  int amp5 = 2130837570;
			
			public const  int amp6 = 2130837571;
			
			public const  int amp7 = 2130837572;
			
			public const  int anim_loading_xml = 2130837573;
			
			public const  int app_panel_pic_icon_shade_normal = 2130837574;
			
			public const  int app_panel_pic_icon_shade_pressed = 2130837575;
			
			public const  int app_panel_shade = 2130837576;
			
			public const  int base_loading_large_anim = 2130837577;
			
			public const  int bg_Round = 2130837578;
			
			public const  int bj = 2130837579;
			
			public const  int blue_iv = 2130837580;
			
			public const  int blue_iv_darker = 2130837581;
			
			public const  int bottombar_bg = 2130837582;
			
			public const  int box_triangle = 2130837583;
			
			public const  int btn_add = 2130837584;
			
			public const  int btn_add1 = 2130837585;
			
			public const  int btn_addcase = 2130837586;
			
			public const  int btn_addPhoto = 2130837587;
			
			public const  int btn_addpic = 2130837588;
			
			public const  int btn_back = 2130837589;
			
			public const  int btn_back_f = 2130837590;
			
			public const  int btn_back_wx = 2130837591;
			
			public const  int btn_chat_more = 2130837592;
			
			public const  int btn_coll = 2130837593;
			
			public const  int btn_cut = 2130837594;
			
			public const  int btn_ddh = 2130837595;
			
			public const  int btn_delect = 2130837596;
			
			public const  int btn_delete = 2130837597;
			
			public const  int btn_down = 2130837598;
			
			public const  int btn_down_h = 2130837599;
			
			public const  int btn_down_n = 2130837600;
			
			public const  int btn_email1 = 2130837601;
			
			public const  int btn_file_h = 2130837602;
			
			public const  int btn_file_n = 2130837603;
			
			public const  int btn_follow_h = 2130837604;
			
			public const  int btn_follow_n = 2130837605;
			
			public const  int btn_hospital = 2130837606;
			
			public const  int btn_in_default = 2130837607;
			
			public const  int btn_in_pressed = 2130837608;
			
			public const  int btn_Leave_default = 2130837609;
			
			public const  int btn_Leave_pressed = 2130837610;
			
			public const  int btn_menzhen_default = 2130837611;
			
			public const  int btn_menzhen_pressed = 2130837612;
			
			public const  int btn_more = 2130837613;
			
			public const  int btn_more_h = 2130837614;
			
			public const  int btn_more_n = 2130837615;
			
			public const  int btn_new = 2130837616;
			
			public const  int btn_newcontace_h = 2130837617;
			
			public const  int btn_newcontace_n = 2130837618;
			
			public const  int btn_no = 2130837619;
			
			public const  int btn_nopeople = 2130837620;
			
			public const  int btn_off = 2130837621;
			
			public const  int btn_on = 2130837622;
			
			public const  int btn_patient = 2130837623;
			
			public const  int btn_patient_h = 2130837624;
			
			public const  int btn_patient_n = 2130837625;
			
			public const  int btn_pdmore = 2130837626;
			
			public const  int btn_place = 2130837627;
			
			public const  int btn_plan_h = 2130837628;
			
			public const  int btn_plan_n = 2130837629;
			
			public const  int btn_reduce = 2130837630;
			
			public const  int btn_remind_h = 2130837631;
			
			public const  int btn_remind_n = 2130837632;
			
			public const  int btn_right = 2130837633;
			
			public const  int btn_rotation = 2130837634;
			
			public const  int btn_screening_h = 2130837635;
			
			public const  int btn_screening_n = 2130837636;
			
			public const  int btn_search = 2130837637;
			
			public const  int btn_select_off = 2130837638;
			
			public const  int btn_select_on = 2130837639;
			
			public const  int btn_setting_h = 2130837640;
			
			public const  int btn_setting_n = 2130837641;
			
			public const  int btn_sfz = 2130837642;
			
			public const  int btn_shutter = 2130837643;
			
			public const  int btn_shzq = 2130837644;
			
			public const  int btn_ssfs = 2130837645;
			
			public const  int btn_stop = 2130837646;
			
			public const  int btn_suifang_detail = 2130837647;
			
			public const  int btn_suifang_message = 2130837648;
			
			public const  int btn_szfz = 2130837649;
			
			public const  int btn_tbgz = 2130837650;
			
			public const  int btn_team = 2130837651;
			
			public const  int btn_titile_back_xml = 2130837652;
			
			public const  int btn_trash = 2130837653;
			
			public const  int btn_trend_h = 2130837654;
			
			public const  int btn_trend_n = 2130837655;
			
			public const  int btn_up = 2130837656;
			
			public const  int btn_upward_h = 2130837657;
			
			public const  int btn_upward_n = 2130837658;
			
			public const  int btn_user_h = 2130837659;
			
			public const  int btn_user_n = 2130837660;
			
			public const  int btn_work_h = 2130837661;
			
			public const  int btn_work_n = 2130837662;
			
			public const  int btn_wqd = 2130837663;
			
			public const  int btn_wsf = 2130837664;
			
			public const  int btn_x = 2130837665;
			
			public const  int btn_yes = 2130837666;
			
			public const  int btn_yzz = 2130837667;
			
			public const  int btn_zd = 2130837668;
			
			public const  int btn_zdy = 2130837669;
			
			public const  int btn_zq = 2130837670;
			
			public const  int btn_zzsf = 2130837671;
			
			public const  int button_flower_default = 2130837672;
			
			public const  int button_flower_pressed = 2130837673;
			
			public const  int bz_icon_rsjx = 2130837674;
			
			public const  int bz_icon_sjx = 2130837675;
			
			public const  int calendar_bg_selector = 2130837676;
			
			public const  int capability_file_icon = 2130837677;
			
			public const  int card_btn_share = 2130837678;
			
			public const  int card_ic_head = 2130837679;
			
			public const  int casestatus_select_btn = 2130837680;
			
			public const  int ccp_chat_listitem = 2130837681;
			
			public const  int ccp_trans = 2130837682;
			
			public const  int ce_toux = 2130837683;
			
			public const  int chat_from_bg_normal = 2130837684;
			
			public const  int chat_from_bg_pressed = 2130837685;
			
			public const  int chat_from_img_bg_normal = 2130837686;
			
			public const  int chat_from_img_bg_pressed = 2130837687;
			
			public const  int chat_gift_to_bg = 2130837688;
			
			public const  int chat_gift_to_bg_normal = 2130837689;
			
			public const  int chat_gift_to_bg_pressed = 2130837690;
			
			public const  int chat_send_btn = 2130837691;
			
			public const  int chat_tips_bg = 2130837692;
			
			public const  int chat_to_bg_normal = 2130837693;
			
			public const  int chat_to_bg_pressed = 2130837694;
			
			public const  int chat_to_img_bg_normal = 2130837695;
			
			public const  int chat_to_img_bg_pressed = 2130837696;
			
			public const  int chatfrom_bg = 2130837697;
			
			public const  int chatfrom_bg_voice_downloading = 2130837698;
			
			public const  int chatfrom_img_bg = 2130837699;
			
			public const  int chatfrom_voice_playing = 2130837700;
			
			public const  int chatfrom_voice_playing_f1 = 2130837701;
			
			public const  int chatfrom_voice_playing_f2 = 2130837702;
			
			public const  int chatfrom_voice_playing_f3 = 2130837703;
			
			public const  int chatting_biaoqing_operation_enabled = 2130837704;
			
			public const  int chatting_biaoqing_operation_normal = 2130837705;
			
			public const  int chatting_gift_btn = 2130837706;
			
			public const  int chatting_setmode_biaoqing_btn = 2130837707;
			
			public const  int chatting_setmode_keyboard_btn = 2130837708;
			
			public const  int chatting_setmode_keyboard_btn_normal = 2130837709;
			
			public const  int chatting_setmode_keyboard_btn_pressed = 2130837710;
			
			public const  int chatting_setmode_voice_btn = 2130837711;
			
			public const  int chatting_setmode_voice_btn_normal = 2130837712;
			
			public const  int chatting_setmode_voice_btn_pressed = 2130837713;
			
			public const  int chatto_bg = 2130837714;
			
			public const  int chatto_bg_voice_downloading = 2130837715;
			
			public const  int chatto_img_bg = 2130837716;
			
			public const  int chatto_voice_playing = 2130837717;
			
			public const  int chatto_voice_playing_f1 = 2130837718;
			
			public const  int chatto_voice_playing_f2 = 2130837719;
			
			public const  int chatto_voice_playing_f3 = 2130837720;
			
			public const  int custom_tab_indicator_selected = 2130837721;
			
			public const  int custom_tab_indicator_selected_focused = 2130837722;
			
			public const  int custom_tab_indicator_selected_pressed = 2130837723;
			
			public const  int custom_tab_indicator_unselected = 2130837724;
			
			public const  int custom_tab_indicator_unselected_focused = 2130837725;
			
			public const  int custom_tab_indicator_unselected_pressed = 2130837726;
			
			public const  int d_wx = 2130837727;
			
			public const  int details_btn_down = 2130837728;
			
			public const  int details_btn_dynamic = 2130837729;
			
			public const  int details_btn_more = 2130837730;
			
			public const  int details_btn_record = 2130837731;
			
			public const  int details_btn_right = 2130837732;
			
			public const  int details_ic_clock = 2130837733;
			
			public const  int details_ic_follow = 2130837734;
			
			public const  int doctor_ic_out = 2130837735;
			
			public const  int doctor_logo = 2130837736;
			
			public const  int edittext_bg_selector = 2130837737;
			
			public const  int edittext_group_bg_selector = 2130837738;
			
			public const  int enter_btn_delete = 2130837739;
			
			public const  int enter_ic_bed = 2130837740;
			
			public const  int enter_ic_blfq = 2130837741;
			
			public const  int enter_ic_mode = 2130837742;
			
			public const  int enter_ic_new = 2130837743;
			
			public const  int enter_ic_num = 2130837744;
			
			public const  int enter_ic_one = 2130837745;
			
			public const  int enter_ic_optime = 2130837746;
			
			public const  int enter_ic_other = 2130837747;
			
			public const  int enter_ic_out = 2130837748;
			
			public const  int enter_ic_team = 2130837749;
			
			public const  int enteringdata_icon_add = 2130837750;
			
			public const  int enteringdata_icon_user = 2130837751;
			
			public const  int erweima = 2130837752;
			
			public const  int fab_background = 2130837753;
			
			public const  int followup_detail = 2130837754;
			
			public const  int friends_sends_pictures_no = 2130837755;
			
			public const  int friends_sends_pictures_select_icon_selected = 2130837756;
			
			public const  int friends_sends_pictures_select_icon_unselected = 2130837757;
			
			public const  int historicaldata_icon = 2130837758;
			
			public const  int historicaldata_icon_selected = 2130837759;
			
			public const  int home_btn_message = 2130837760;
			
			public const  int home_ic_yq = 2130837761;
			
			public const  int home_icon_gzz = 2130837762;
			
			public const  int home_icon_hjzl = 2130837763;
			
			public const  int home_icon_lrhz = 2130837764;
			
			public const  int home_icon_pz = 2130837765;
			
			public const  int home_icon_qxx = 2130837766;
			
			public const  int home_icon_sfdt = 2130837767;
			
			public const  int home_icon_user = 2130837768;
			
			public const  int home_icon_wdpm = 2130837769;
			
			public const  int homepage_button_default = 2130837770;
			
			public const  int homepage_button_pressed = 2130837771;
			
			public const  int homepage_icon_bzyy_default = 2130837772;
			
			public const  int homepage_icon_bzyy_pressed = 2130837773;
			
			public const  int homepage_icon_eidt_default = 2130837774;
			
			public const  int homepage_icon_eidt_pressed = 2130837775;
			
			public const  int homepage_icon_eidtbig_default = 2130837776;
			
			public const  int homepage_icon_eidtbig_pressed = 2130837777;
			
			public const  int homepage_icon_fail_default = 2130837778;
			
			public const  int homepage_icon_fail_pressed = 2130837779;
			
			public const  int homepage_icon_pmgz_default = 2130837780;
			
			public const  int homepage_icon_pmgzl_pressed = 2130837781;
			
			public const  int homepage_icon_succeed_default = 2130837782;
			
			public const  int homepage_icon_succeed_pressed = 2130837783;
			
			public const  int homepage_xsyd = 2130837784;
			
			public const  int homepage_xsyd2 = 2130837785;
			
			public const  int homepage_xsyd3 = 2130837786;
			
			public const  int huanzhe_icon_white = 2130837787;
			
			public const  int huanzhedongtai = 2130837788;
			
			public const  int ic_add = 2130837789;
			
			public const  int ic_adjustment = 2130837790;
			
			public const  int ic_archives = 2130837791;
			
			public const  int ic_arrow_down = 2130837792;
			
			public const  int ic_back = 2130837793;
			
			public const  int ic_banner = 2130837794;
			
			public const  int ic_banner2 = 2130837795;
			
			public const  int ic_basic = 2130837796;
			
			public const  int ic_blue = 2130837797;
			
			public const  int ic_blues = 2130837798;
			
			public const  int ic_camera = 2130837799;
			
			public const  int ic_card = 2130837800;
			
			public const  int ic_case = 2130837801;
			
			public const  int ic_change = 2130837802;
			
			public const  int ic_chat_newmsg_alram = 2130837803;
			
			public const  int ic_clock = 2130837804;
			
			public const  int ic_code = 2130837805;
			
			public const  int ic_connection_failure = 2130837806;
			
			public const  int ic_coupdown = 2130837807;
			
			public const  int ic_data = 2130837808;
			
			public const  int ic_default = 2130837809;
			
			public const  int ic_del = 2130837810;
			
			public const  int ic_delete = 2130837811;
			
			public const  int ic_down = 2130837812;
			
			public const  int ic_dynamic = 2130837813;
			
			public const  int ic_education = 2130837814;
			
			public const  int ic_errorstatus = 2130837815;
			
			public const  int ic_eye = 2130837816;
			
			public const  int ic_flash = 2130837817;
			
			public const  int ic_folder = 2130837818;
			
			public const  int ic_follow = 2130837819;
			
			public const  int ic_followup = 2130837820;
			
			public const  int ic_form = 2130837821;
			
			public const  int ic_full_comments = 2130837822;
			
			public const  int ic_full_complete = 2130837823;
			
			public const  int ic_full_prompt = 2130837824;
			
			public const  int ic_full_report = 2130837825;
			
			public const  int ic_full_selected = 2130837826;
			
			public const  int ic_full_time = 2130837827;
			
			public const  int ic_green = 2130837828;
			
			public const  int ic_greenback = 2130837829;
			
			public const  int ic_greendown = 2130837830;
			
			public const  int ic_greens = 2130837831;
			
			public const  int ic_grey = 2130837832;
			
			public const  int ic_grey3 = 2130837833;
			
			public const  int ic_group = 2130837834;
			
			public const  int ic_hand = 2130837835;
			
			public const  int ic_histroy = 2130837836;
			
			public const  int ic_id = 2130837837;
			
			public const  int ic_in = 2130837838;
			
			public const  int ic_launcher = 2130837839;
			
			public const  int ic_light = 2130837840;
			
			public const  int ic_medicalTeam = 2130837841;
			
			public const  int ic_menu_search_holo_light = 2130837842;
			
			public const  int ic_modify = 2130837843;
			
			public const  int ic_more = 2130837844;
			
			public const  int ic_new = 2130837845;
			
			public const  int ic_newpeople = 2130837846;
			
			public const  int ic_news = 2130837847;
			
			public const  int ic_nodata = 2130837848;
			
			public const  int ic_noplan = 2130837849;
			
			public const  int ic_orange = 2130837850;
			
			public const  int ic_orange3 = 2130837851;
			
			public const  int ic_out = 2130837852;
			
			public const  int ic_patientgroup = 2130837853;
			
			public const  int ic_phone = 2130837854;
			
			public const  int ic_photo = 2130837855;
			
			public const  int ic_pink = 2130837856;
			
			public const  int ic_pinks = 2130837857;
			
			public const  int ic_plan = 2130837858;
			
			public const  int ic_play_gif = 2130837859;
			
			public const  int ic_point = 2130837860;
			
			public const  int ic_popup_ok = 2130837861;
			
			public const  int ic_popup_sorry = 2130837862;
			
			public const  int ic_preeducation = 2130837863;
			
			public const  int ic_ranking = 2130837864;
			
			public const  int ic_red = 2130837865;
			
			public const  int ic_red3 = 2130837866;
			
			public const  int ic_remind = 2130837867;
			
			public const  int ic_right = 2130837868;
			
			public const  int ic_round = 2130837869;
			
			public const  int ic_search = 2130837870;
			
			public const  int ic_settings = 2130837871;
			
			public const  int ic_sfz = 2130837872;
			
			public const  int ic_share = 2130837873;
			
			public const  int ic_special = 2130837874;
			
			public const  int ic_star = 2130837875;
			
			public const  int ic_successstatus = 2130837876;
			
			public const  int ic_suifang_photo = 2130837877;
			
			public const  int ic_task = 2130837878;
			
			public const  int ic_tbgz = 2130837879;
			
			public const  int ic_template = 2130837880;
			
			public const  int ic_tsbl = 2130837881;
			
			public const  int ic_user_group = 2130837882;
			
			public const  int ic_vcard = 2130837883;
			
			public const  int ic_waitJoin = 2130837884;
			
			public const  int ic_wcj = 2130837885;
			
			public const  int ic_we = 2130837886;
			
			public const  int ic_worklog = 2130837887;
			
			public const  int ic_workTeam = 2130837888;
			
			public const  int ic_wqd = 2130837889;
			
			public const  int ic_yellow = 2130837890;
			
			public const  int ic_yellow3 = 2130837891;
			
			public const  int ic_yellows = 2130837892;
			
			public const  int ic_yzz = 2130837893;
			
			public const  int Icon = 2130837894;
			
			public const  int icon_add = 2130837895;
			
			public const  int icon_add_group = 2130837896;
			
			public const  int icon_addmessage = 2130837897;
			
			public const  int icon_addpatient = 2130837898;
			
			public const  int icon_addrecord = 2130837899;
			
			public const  int icon_answer = 2130837900;
			
			public const  int icon_application_join = 2130837901;
			
			public const  int icon_backtop = 2130837902;
			
			public const  int icon_bqfk = 2130837903;
			
			public const  int icon_case = 2130837904;
			
			public const  int icon_cheakreport = 2130837905;
			
			public const  int icon_chuyuan = 2130837906;
			
			public const  int icon_collapse = 2130837907;
			
			public const  int icon_cy = 2130837908;
			
			public const  int icon_daijieshou = 2130837909;
			
			public const  int icon_del = 2130837910;
			
			public const  int icon_dialogue = 2130837911;
			
			public const  int icon_doc = 2130837912;
			
			public const  int icon_doctor = 2130837913;
			
			public const  int icon_dustbin = 2130837914;
			
			public const  int icon_frame = 2130837915;
			
			public const  int icon_good = 2130837916;
			
			public const  int icon_gray = 2130837917;
			
			public const  int icon_green = 2130837918;
			
			public const  int icon_hj = 2130837919;
			
			public const  int icon_huanzheshouye = 2130837920;
			
			public const  int icon_hzsy_h = 2130837921;
			
			public const  int icon_hzsy_l = 2130837922;
			
			public const  int icon_hzsy_xl = 2130837923;
			
			public const  int icon_import = 2130837924;
			
			public const  int icon_liuyan = 2130837925;
			
			public const  int icon_menzhen = 2130837926;
			
			public const  int icon_message = 2130837927;
			
			public const  int icon_mz = 2130837928;
			
			public const  int icon_newdynamic = 2130837929;
			
			public const  int icon_news = 2130837930;
			
			public const  int icon_nobody = 2130837931;
			
			public const  int icon_notice = 2130837932;
			
			public const  int icon_orange = 2130837933;
			
			public const  int icon_patient = 2130837934;
			
			public const  int icon_patient_condition = 2130837935;
			
			public const  int icon_phone = 2130837936;
			
			public const  int icon_photo = 2130837937;
			
			public const  int icon_problem = 2130837938;
			
			public const  int icon_qrcode = 2130837939;
			
			public const  int icon_red = 2130837940;
			
			public const  int icon_search = 2130837941;
			
			public const  int icon_searchEmptyResult = 2130837942;
			
			public const  int icon_selected = 2130837943;
			
			public const  int icon_selfassess = 2130837944;
			
			public const  int icon_send = 2130837945;
			
			public const  int icon_smallcase = 2130837946;
			
			public const  int icon_special = 2130837947;
			
			public const  int icon_suifangzhong = 2130837948;
			
			public const  int icon_touxiang_persion_gray = 2130837949;
			
			public const  int icon_tsbl = 2130837950;
			
			public const  int icon_upTriangle = 2130837951;
			
			public const  int icon_userplus = 2130837952;
			
			public const  int icon_workgroup = 2130837953;
			
			public const  int icon_xiala = 2130837954;
			
			public const  int icon_yinsi = 2130837955;
			
			public const  int icon_zaiyuan = 2130837956;
			
			public const  int icon_zy = 2130837957;
			
			public const  int iconfont_jiantou_iv = 2130837958;
			
			public const  int iconfont_jiazai_iv = 2130837959;
			
			public const  int iknow = 2130837960;
			
			public const  int im_btn_send = 2130837961;
			
			public const  int im_btn_send_pressed = 2130837962;
			
			public const  int image_icon = 2130837963;
			
			public const  int img_back = 2130837964;
			
			public const  int input_bar_bg_active = 2130837965;
			
			public const  int input_bar_bg_normal = 2130837966;
			
			public const  int intro_1 = 2130837967;
			
			public const  int intro_2 = 2130837968;
			
			public const  int intro_3 = 2130837969;
			
			public const  int left_iv = 2130837970;
			
			public const  int loading_00001 = 2130837971;
			
			public const  int loading_00002 = 2130837972;
			
			public const  int loading_00003 = 2130837973;
			
			public const  int loading_00004 = 2130837974;
			
			public const  int loading_00005 = 2130837975;
			
			public const  int loading_00006 = 2130837976;
			
			public const  int loading_00007 = 2130837977;
			
			public const  int loading_00008 = 2130837978;
			
			public const  int loading_00009 = 2130837979;
			
			public const  int loading_00010 = 2130837980;
			
			public const  int loading_00011 = 2130837981;
			
			public const  int loading_00012 = 2130837982;
			
			public const  int loading_00013 = 2130837983;
			
			public const  int loading_00014 = 2130837984;
			
			public const  int loading_00015 = 2130837985;
			
			public const  int loading_00016 = 2130837986;
			
			public const  int loading_00017 = 2130837987;
			
			public const  int loading_00018 = 2130837988;
			
			public const  int loading_00019 = 2130837989;
			
			public const  int loading_00020 = 2130837990;
			
			public const  int loading_00021 = 2130837991;
			
			public const  int loading_00022 = 2130837992;
			
			public const  int loading_00023 = 2130837993;
			
			public const  int loading_00024 = 2130837994;
			
			public const  int loading_00025 = 2130837995;
			
			public const  int loading_00026 = 2130837996;
			
			public const  int loading_00027 = 2130837997;
			
			public const  int loading_00028 = 2130837998;
			
			public const  int loading_00029 = 2130837999;
			
			public const  int loading_00030 = 2130838000;
			
			public const  int loading_iv = 2130838001;
			
			public const  int logbook_btn_add_default = 2130838002;
			
			public const  int logbook_btn_add_pressed = 2130838003;
			
			public const  int logbook_icon_1 = 2130838004;
			
			public const  int logbook_icon_2 = 2130838005;
			
			public const  int logbook_icon_3 = 2130838006;
			
			public const  int logbook_icon_4 = 2130838007;
			
			public const  int logbook_icon_5 = 2130838008;
			
			public const  int logbook_icon_add = 2130838009;
			
			public const  int login_btn_off = 2130838010;
			
			public const  int login_btn_on = 2130838011;
			
			public const  int login_btn_sent = 2130838012;
			
			public const  int login_ic_password = 2130838013;
			
			public const  int login_ic_user = 2130838014;
			
			public const  int logo_iv = 2130838015;
			
			public const  int menubk = 2130838016;
			
			public const  int moban_ic_add = 2130838017;
			
			public const  int moban_ic_name = 2130838018;
			
			public const  int more_ic_analy = 2130838019;
			
			public const  int more_ic_end = 2130838020;
			
			public const  int more_ic_feedback = 2130838021;
			
			public const  int more_ic_form = 2130838022;
			
			public const  int more_ic_group = 2130838023;
			
			public const  int more_ic_message = 2130838024;
			
			public const  int more_ic_off = 2130838025;
			
			public const  int more_ic_phone = 2130838026;
			
			public const  int more_ic_referral = 2130838027;
			
			public const  int more_ic_team = 2130838028;
			
			public const  int more_ic_test = 2130838029;
			
			public const  int more_ic_wechat = 2130838030;
			
			public const  int more_ic_zz = 2130838031;
			
			public const  int msg_btn_patgroup = 2130838032;
			
			public const  int msg_btn_workgroup = 2130838033;
			
			public const  int msg_state_fail_resend = 2130838034;
			
			public const  int msg_state_fail_resend_pressed = 2130838035;
			
			public const  int msg_state_failed_resend = 2130838036;
			
			public const  int myplan_into = 2130838037;
			
			public const  int mz_doctor_15 = 2130838038;
			
			public const  int mzfz_btn_call = 2130838039;
			
			public const  int mzfz_btn_file = 2130838040;
			
			public const  int mzfz_btn_new_h = 2130838041;
			
			public const  int mzfz_btn_new_n = 2130838042;
			
			public const  int mzfz_btn_record = 2130838043;
			
			public const  int mzfz_btn_remind = 2130838044;
			
			public const  int mzfz_ic_date = 2130838045;
			
			public const  int mzfz_ic_fettle = 2130838046;
			
			public const  int mzfz_ic_message = 2130838047;
			
			public const  int mzfz_ic_plan = 2130838048;
			
			public const  int mzfz_ic_see = 2130838049;
			
			public const  int name_btn_default = 2130838050;
			
			public const  int name_btn_pressed = 2130838051;
			
			public const  int new_btn_off = 2130838052;
			
			public const  int new_btn_on = 2130838053;
			
			public const  int new_ic_add = 2130838054;
			
			public const  int new_ic_age = 2130838055;
			
			public const  int new_ic_file = 2130838056;
			
			public const  int new_ic_name = 2130838057;
			
			public const  int new_ic_phone = 2130838058;
			
			public const  int new_ic_sex = 2130838059;
			
			public const  int new_ic_sign = 2130838060;
			
			public const  int next = 2130838061;
			
			public const  int notification_template_icon_bg = 2130838259;
			
			public const  int office_btn_off = 2130838062;
			
			public const  int office_btn_on = 2130838063;
			
			public const  int page_active = 2130838064;
			
			public const  int page_active_dark = 2130838065;
			
			public const  int page_normal = 2130838066;
			
			public const  int page_normal_dark = 2130838067;
			
			public const  int password_eay_h = 2130838068;
			
			public const  int password_eay_n = 2130838069;
			
			public const  int pat_btn_cy = 2130838070;
			
			public const  int pat_btn_drz = 2130838071;
			
			public const  int pat_btn_mz = 2130838072;
			
			public const  int pat_btn_search = 2130838073;
			
			public const  int pat_btn_sfz = 2130838074;
			
			public const  int pat_btn_tbgz = 2130838075;
			
			public const  int pat_btn_user_plus = 2130838076;
			
			public const  int pat_btn_zt = 2130838077;
			
			public const  int pat_btn_zy = 2130838078;
			
			public const  int pat_ic_down = 2130838079;
			
			public const  int pat_ic_down_white = 2130838080;
			
			public const  int pat_ic_up = 2130838081;
			
			public const  int pat_ic_xl = 2130838082;
			
			public const  int patient_btn_add = 2130838083;
			
			public const  int patient_ic_down = 2130838084;
			
			public const  int patient_ic_receive = 2130838085;
			
			public const  int patient_ic_special = 2130838086;
			
			public const  int patient_ic_time = 2130838087;
			
			public const  int patient_ic_up = 2130838088;
			
			public const  int phb_icon_tc_default = 2130838089;
			
			public const  int phb_icon_tc_pressed = 2130838090;
			
			public const  int photo_btn_off = 2130838091;
			
			public const  int photo_btn_on = 2130838092;
			
			public const  int photoframe = 2130838093;
			
			public const  int photograph_icon = 2130838094;
			
			public const  int pictures_no = 2130838095;
			
			public const  int pictures_select_icon = 2130838096;
			
			public const  int present_iv = 2130838097;
			
			public const  int present_iv_darker = 2130838098;
			
			public const  int profile_bj = 2130838099;
			
			public const  int profile_ic_about = 2130838100;
			
			public const  int profile_ic_password = 2130838101;
			
			public const  int profile_ic_settings_h = 2130838102;
			
			public const  int profile_ic_settings_n = 2130838103;
			
			public const  int profile_ic_team = 2130838104;
			
			public const  int progress_medium_holo = 2130838105;
			
			public const  int progress_small_holo = 2130838106;
			
			public const  int ranked_icon_1 = 2130838107;
			
			public const  int ranked_icon_2 = 2130838108;
			
			public const  int ranked_icon_3 = 2130838109;
			
			public const  int rcd_cancel_bg = 2130838110;
			
			public const  int rcd_cancel_icon = 2130838111;
			
			public const  int rounded_edittext = 2130838112;
			
			public const  int roundedbg = 2130838113;
			
			public const  int roundedbgdark = 2130838114;
			
			public const  int scan_line = 2130838115;
			
			public const  int score_star_gary = 2130838116;
			
			public const  int score_star_yellow = 2130838117;
			
			public const  int Search_iv = 2130838118;
			
			public const  int shadow = 2130838119;
			
			public const  int shake_umeng_socialize_close = 2130838120;
			
			public const  int shake_umeng_socialize_close_button_style = 2130838121;
			
			public const  int shake_umeng_socialize_close_pressed = 2130838122;
			
			public const  int shake_umeng_socialize_edittext_corner = 2130838123;
			
			public const  int shake_umeng_socialize_imgview_border = 2130838124;
			
			public const  int shake_umeng_socialize_shake_layout_corner = 2130838125;
			
			public const  int shake_umeng_socialize_share_btn_style = 2130838126;
			
			public const  int shap = 2130838127;
			
			public const  int shape_cornet_white_bg = 2130838128;
			
			public const  int slideout = 2130838129;
			
			public const  int snackbar_background = 2130838130;
			
			public const  int spinner_16_inner_holo = 2130838131;
			
			public const  int spinner_16_outer_holo = 2130838132;
			
			public const  int spinner_48_inner_holo = 2130838133;
			
			public const  int spinner_48_outer_holo = 2130838134;
			
			public const  int splash = 2130838135;
			
			public const  int splashscreen = 2130838136;
			
			public const  int szzb_bg = 2130838137;
			
			public const  int tab_btn_group_n = 2130838138;
			
			public const  int tab_btn_mine_n = 2130838139;
			
			public const  int tab_btn_peop_n = 2130838140;
			
			public const  int tab_btn_work_n = 2130838141;
			
			public const  int text_view_border = 2130838142;
			
			public const  int tongjibiaoqian = 2130838143;
			
			public const  int transparent_drawable = 2130838144;
			
			public const  int type_select_btn = 2130838145;
			
			public const  int type_select_btn_focused = 2130838146;
			
			public const  int type_select_btn_nor = 2130838147;
			
			public const  int type_select_btn_pressed = 2130838148;
			
			public const  int umeng_socialize_action_back = 2130838149;
			
			public const  int umeng_socialize_action_back_normal = 2130838150;
			
			public const  int umeng_socialize_action_back_selected = 2130838151;
			
			public const  int umeng_socialize_at_button = 2130838152;
			
			public const  int umeng_socialize_at_normal = 2130838153;
			
			public const  int umeng_socialize_at_selected = 2130838154;
			
			public const  int umeng_socialize_bind_bg = 2130838155;
			
			public const  int umeng_socialize_button_blue = 2130838156;
			
			public const  int umeng_socialize_button_grey = 2130838157;
			
			public const  int umeng_socialize_button_grey_blue = 2130838158;
			
			public const  int umeng_socialize_button_login = 2130838159;
			
			public const  int umeng_socialize_button_login_normal = 2130838160;
			
			public const  int umeng_socialize_button_login_pressed = 2130838161;
			
			public const  int umeng_socialize_button_red = 2130838162;
			
			public const  int umeng_socialize_button_red_blue = 2130838163;
			
			public const  int umeng_socialize_button_white = 2130838164;
			
			public const  int umeng_socialize_button_white_blue = 2130838165;
			
			public const  int umeng_socialize_default_avatar = 2130838166;
			
			public const  int umeng_socialize_douban_off = 2130838167;
			
			public const  int umeng_socialize_douban_on = 2130838168;
			
			public const  int umeng_socialize_facebook = 2130838169;
			
			public const  int umeng_socialize_fetch_image = 2130838170;
			
			public const  int umeng_socialize_follow_check = 2130838171;
			
			public const  int umeng_socialize_follow_off = 2130838172;
			
			public const  int umeng_socialize_follow_on = 2130838173;
			
			public const  int umeng_socialize_gmail_off = 2130838174;
			
			public const  int umeng_socialize_gmail_on = 2130838175;
			
			public const  int umeng_socialize_google = 2130838176;
			
			public const  int umeng_socialize_light_bar_bg = 2130838177;
			
			public const  int umeng_socialize_light_bar_bg_pad = 2130838178;
			
			public const  int umeng_socialize_location_ic = 2130838179;
			
			public const  int umeng_socialize_location_off = 2130838180;
			
			public const  int umeng_socialize_location_on = 2130838181;
			
			public const  int umeng_socialize_nav_bar_bg = 2130838182;
			
			public const  int umeng_socialize_nav_bar_bg_pad = 2130838183;
			
			public const  int umeng_socialize_oauth_check = 2130838184;
			
			public const  int umeng_socialize_oauth_check_off = 2130838185;
			
			public const  int umeng_socialize_oauth_check_on = 2130838186;
			
			public const  int umeng_socialize_qq_off = 2130838187;
			
			public const  int umeng_socialize_qq_on = 2130838188;
			
			public const  int umeng_socialize_qzone_off = 2130838189;
			
			public const  int umeng_socialize_qzone_on = 2130838190;
			
			public const  int umeng_socialize_refersh = 2130838191;
			
			public const  int umeng_socialize_renren_off = 2130838192;
			
			public const  int umeng_socialize_renren_on = 2130838193;
			
			public const  int umeng_socialize_search_icon = 2130838194;
			
			public const  int umeng_socialize_shape_solid_black = 2130838195;
			
			public const  int umeng_socialize_shape_solid_grey = 2130838196;
			
			public const  int umeng_socialize_share_music = 2130838197;
			
			public const  int umeng_socialize_share_pic = 2130838198;
			
			public const  int umeng_socialize_share_to_button = 2130838199;
			
			public const  int umeng_socialize_share_transparent_corner = 2130838200;
			
			public const  int umeng_socialize_share_video = 2130838201;
			
			public const  int umeng_socialize_shareboard_item_background = 2130838202;
			
			public const  int umeng_socialize_sidebar_normal = 2130838203;
			
			public const  int umeng_socialize_sidebar_selected = 2130838204;
			
			public const  int umeng_socialize_sidebar_selector = 2130838205;
			
			public const  int umeng_socialize_sina_off = 2130838206;
			
			public const  int umeng_socialize_sina_on = 2130838207;
			
			public const  int umeng_socialize_sms_off = 2130838208;
			
			public const  int umeng_socialize_sms_on = 2130838209;
			
			public const  int umeng_socialize_title_back_bt = 2130838210;
			
			public const  int umeng_socialize_title_back_bt_normal = 2130838211;
			
			public const  int umeng_socialize_title_back_bt_selected = 2130838212;
			
			public const  int umeng_socialize_title_right_bt = 2130838213;
			
			public const  int umeng_socialize_title_right_bt_normal = 2130838214;
			
			public const  int umeng_socialize_title_right_bt_selected = 2130838215;
			
			public const  int umeng_socialize_title_tab_button_left = 2130838216;
			
			public const  int umeng_socialize_title_tab_button_right = 2130838217;
			
			public const  int umeng_socialize_title_tab_left_normal = 2130838218;
			
			public const  int umeng_socialize_title_tab_left_pressed = 2130838219;
			
			public const  int umeng_socialize_title_tab_right_normal = 2130838220;
			
			public const  int umeng_socialize_title_tab_right_pressed = 2130838221;
			
			public const  int umeng_socialize_twitter = 2130838222;
			
			public const  int umeng_socialize_tx_off = 2130838223;
			
			public const  int umeng_socialize_tx_on = 2130838224;
			
			public const  int umeng_socialize_wechat = 2130838225;
			
			public const  int umeng_socialize_wechat_gray = 2130838226;
			
			public const  int umeng_socialize_window_shadow_pad = 2130838227;
			
			public const  int umeng_socialize_wxcircle = 2130838228;
			
			public const  int umeng_socialize_wxcircle_gray = 2130838229;
			
			public const  int umeng_socialize_x_button = 2130838230;
			
			public const  int unload = 2130838231;
			
			public const  int unread_dot_shape = 2130838232;
			
			public const  int voice_rcd_btn_nor = 2130838233;
			
			public const  int voice_rcd_btn_pressed = 2130838234;
			
			public const  int voice_rcd_btn_talk_nor = 2130838235;
			
			public const  int voice_rcd_btn_talk_press = 2130838236;
			
			public const  int voice_rcd_cancel_bg = 2130838237;
			
			public const  int voice_rcd_hint = 2130838238;
			
			public const  int voice_rcd_hint_bg = 2130838239;
			
			public const  int voice_record = 2130838240;
			
			public const  int voice_record_press = 2130838241;
			
			public const  int voice_to_short = 2130838242;
			
			public const  int vpi__tab_indicator = 2130838243;
			
			public const  int vpi__tab_selected_focused_holo = 2130838244;
			
			public const  int vpi__tab_selected_holo = 2130838245;
			
			public const  int vpi__tab_selected_pressed_holo = 2130838246;
			
			public const  int vpi__tab_unselected_focused_holo = 2130838247;
			
			public const  int vpi__tab_unselected_holo = 2130838248;
			
			public const  int vpi__tab_unselected_pressed_holo = 2130838249;
			
			public const  int wheel_bg = 2130838250;
			
			public const  int wheel_val = 2130838251;
			
			public const  int white_iv = 2130838252;
			
			public const  int white_iv_darker = 2130838253;
			
			public const  int white_right_iv = 2130838254;
			
			public const  int white_right_iv_darker = 2130838255;
			
			public const  int workgroup_addressbk = 2130838256;
			
			public const  int workgroup_phonenumber = 2130838257;
			
			public const  int workgroup_qrcode = 2130838258;
		}
	}
}
#pragma warning restore 1591
