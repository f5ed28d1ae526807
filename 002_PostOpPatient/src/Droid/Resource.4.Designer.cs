#pragma warning disable 1591

namespace PostOp.Patient.Droid {
	
	
	/// <summary>
	///  All resource IDs.
	/// </summary>
    public partial class Resource {
		
		public class String {
			
			// aapt resource value: 0x7f0b0132
			public const int ApplicationName = 2131427634;
			
			// aapt resource value: 0x7f0b0131
			public const int Hello = 2131427633;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_home_description = 2131427329;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_action_bar_home_description_format = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_action_bar_home_subtitle_description_format = 2131427343;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_bar_up_description = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_overflow_description = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_done = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_activity_chooser_view_see_all = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activitychooserview_choose_application = 2131427334;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_search_hint = 2131427344;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_searchview_description_clear = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_searchview_description_query = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_searchview_description_search = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_searchview_description_submit = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_searchview_description_voice = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_shareactionprovider_share_with = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_shareactionprovider_share_with_application = 2131427341;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_toolbar_collapse_description = 2131427345;
			
			// aapt resource value: 0x7f0b001a
			public const int action_settings = 2131427354;
			
			// aapt resource value: 0x7f0b0067
			public const int address_group_card_empty_tip = 2131427431;
			
			// aapt resource value: 0x7f0b0066
			public const int address_history_group_card = 2131427430;
			
			// aapt resource value: 0x7f0b0068
			public const int address_select_group_card = 2131427432;
			
			// aapt resource value: 0x7f0b0057
			public const int app_button_create = 2131427415;
			
			// aapt resource value: 0x7f0b0083
			public const int app_clear = 2131427459;
			
			// aapt resource value: 0x7f0b00d3
			public const int app_copy_menu = 2131427539;
			
			// aapt resource value: 0x7f0b00d2
			public const int app_copy_ok = 2131427538;
			
			// aapt resource value: 0x7f0b00ea
			public const int app_delete_tips = 2131427562;
			
			// aapt resource value: 0x7f0b0092
			public const int app_file = 2131427474;
			
			// aapt resource value: 0x7f0b0019
			public const int app_login_auto = 2131427353;
			
			// aapt resource value: 0x7f0b008f
			public const int app_music = 2131427471;
			
			// aapt resource value: 0x7f0b0014
			public const int app_name = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int app_name_inner = 2131427349;
			
			// aapt resource value: 0x7f0b0038
			public const int app_new = 2131427384;
			
			// aapt resource value: 0x7f0b003b
			public const int app_panel_file = 2131427387;
			
			// aapt resource value: 0x7f0b0039
			public const int app_panel_pic = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int app_panel_tackpic = 2131427386;
			
			// aapt resource value: 0x7f0b008e
			public const int app_pic = 2131427470;
			
			// aapt resource value: 0x7f0b0018
			public const int app_server_config = 2131427352;
			
			// aapt resource value: 0x7f0b0017
			public const int app_server_config_error_tips = 2131427351;
			
			// aapt resource value: 0x7f0b0016
			public const int app_server_view = 2131427350;
			
			// aapt resource value: 0x7f0b005b
			public const int app_set = 2131427419;
			
			// aapt resource value: 0x7f0b00eb
			public const int app_test_message = 2131427563;
			
			// aapt resource value: 0x7f0b004b
			public const int app_tip = 2131427403;
			
			// aapt resource value: 0x7f0b0058
			public const int app_title_create_new_group = 2131427416;
			
			// aapt resource value: 0x7f0b0089
			public const int app_title_image_preview = 2131427465;
			
			// aapt resource value: 0x7f0b0082
			public const int app_title_notice = 2131427458;
			
			// aapt resource value: 0x7f0b0059
			public const int app_title_search_group = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int app_title_setting_persioninfo = 2131427418;
			
			// aapt resource value: 0x7f0b00ef
			public const int app_title_switch = 2131427567;
			
			// aapt resource value: 0x7f0b004c
			public const int app_update = 2131427404;
			
			// aapt resource value: 0x7f0b0091
			public const int app_video = 2131427473;
			
			// aapt resource value: 0x7f0b0090
			public const int app_voice = 2131427472;
			
			// aapt resource value: 0x7f0b0000
			public const int appbar_scrolling_view_behavior = 2131427328;
			
			// aapt resource value: 0x7f0b0029
			public const int avatar_desc = 2131427369;
			
			// aapt resource value: 0x7f0b0030
			public const int chat_footer_app_btn = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int chat_footer_smiley_btn = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int chat_footer_switch_mode_btn = 2131427378;
			
			// aapt resource value: 0x7f0b0034
			public const int chat_footer_switch_mode_keybord_btn = 2131427380;
			
			// aapt resource value: 0x7f0b0033
			public const int chat_footer_switch_mode_voice_btn = 2131427379;
			
			// aapt resource value: 0x7f0b0035
			public const int chatfooter_cancel_rcd = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int chatfooter_cancel_rcd_release = 2131427382;
			
			// aapt resource value: 0x7f0b002e
			public const int chatfooter_presstorcd = 2131427374;
			
			// aapt resource value: 0x7f0b002d
			public const int chatfooter_releasetofinish = 2131427373;
			
			// aapt resource value: 0x7f0b0037
			public const int chatfooter_too_short = 2131427383;
			
			// aapt resource value: 0x7f0b00de
			public const int chatting_empty_message_cant_be_sent = 2131427550;
			
			// aapt resource value: 0x7f0b00a6
			public const int chatting_resend_content = 2131427494;
			
			// aapt resource value: 0x7f0b00a5
			public const int chatting_resend_title = 2131427493;
			
			// aapt resource value: 0x7f0b002f
			public const int chatting_send = 2131427375;
			
			// aapt resource value: 0x7f0b0076
			public const int clear_chat = 2131427446;
			
			// aapt resource value: 0x7f0b00d5
			public const int clear_msg_success = 2131427541;
			
			// aapt resource value: 0x7f0b0078
			public const int clear_system_notice = 2131427448;
			
			// aapt resource value: 0x7f0b0130
			public const int com_facebook_loading = 2131427632;
			
			// aapt resource value: 0x7f0b0023
			public const int common_enter_activity = 2131427363;
			
			// aapt resource value: 0x7f0b001d
			public const int confirm_dialog_edittext_hint = 2131427357;
			
			// aapt resource value: 0x7f0b00a3
			public const int connect_server_error = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int connecting_server = 2131427492;
			
			// aapt resource value: 0x7f0b004e
			public const int contact_contactDetail = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int contact_none = 2131427407;
			
			// aapt resource value: 0x7f0b00ec
			public const int conv_msg_sending = 2131427564;
			
			// aapt resource value: 0x7f0b00ae
			public const int copyright = 2131427502;
			
			// aapt resource value: 0x7f0b009c
			public const int create_chatroom_posting = 2131427484;
			
			// aapt resource value: 0x7f0b009a
			public const int create_group_posting = 2131427482;
			
			// aapt resource value: 0x7f0b0133
			public const int day_name_format = 2131427635;
			
			// aapt resource value: 0x7f0b00e5
			public const int demo_current_version = 2131427557;
			
			// aapt resource value: 0x7f0b0085
			public const int dialog_btn_cancel = 2131427461;
			
			// aapt resource value: 0x7f0b0084
			public const int dialog_btn_confim = 2131427460;
			
			// aapt resource value: 0x7f0b006a
			public const int dialog_ok_button = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int dialog_ok_skip = 2131427435;
			
			// aapt resource value: 0x7f0b0086
			public const int dialog_title_alert = 2131427462;
			
			// aapt resource value: 0x7f0b00ed
			public const int edit_add_contact_chat = 2131427565;
			
			// aapt resource value: 0x7f0b00c4
			public const int edit_add_contacts = 2131427524;
			
			// aapt resource value: 0x7f0b00c1
			public const int edit_appkey = 2131427521;
			
			// aapt resource value: 0x7f0b00c2
			public const int edit_group_name = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int edit_group_notice = 2131427523;
			
			// aapt resource value: 0x7f0b00bf
			public const int edit_serverip = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int edit_token = 2131427520;
			
			// aapt resource value: 0x7f0b004d
			public const int entrance_chat_tips = 2131427405;
			
			// aapt resource value: 0x7f0b008a
			public const int errormsg_server = 2131427466;
			
			// aapt resource value: 0x7f0b00d4
			public const int fmt_delcontactmsg_confirm_group = 2131427540;
			
			// aapt resource value: 0x7f0b003c
			public const int fmt_time_length = 2131427388;
			
			// aapt resource value: 0x7f0b0136
			public const int full_date_format = 2131427638;
			
			// aapt resource value: 0x7f0b0081
			public const int group_apply_btn = 2131427457;
			
			// aapt resource value: 0x7f0b0080
			public const int group_apply_reason = 2131427456;
			
			// aapt resource value: 0x7f0b009e
			public const int group_exit_posting = 2131427486;
			
			// aapt resource value: 0x7f0b007f
			public const int group_invite_reason = 2131427455;
			
			// aapt resource value: 0x7f0b009f
			public const int group_remove_member_posting = 2131427487;
			
			// aapt resource value: 0x7f0b0077
			public const int group_title_name = 2131427447;
			
			// aapt resource value: 0x7f0b001b
			public const int hello_world = 2131427355;
			
			// aapt resource value: 0x7f0b008b
			public const int imgdownload_fail = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int imgdownload_fail_or_cleaned = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int imgdownload_hdimg_download_tip = 2131427469;
			
			// aapt resource value: 0x7f0b00da
			public const int input_mobile_error = 2131427546;
			
			// aapt resource value: 0x7f0b0134
			public const int invalid_date = 2131427636;
			
			// aapt resource value: 0x7f0b009d
			public const int invite_join_group_posting = 2131427485;
			
			// aapt resource value: 0x7f0b00ee
			public const int invite_wating_replay = 2131427566;
			
			// aapt resource value: 0x7f0b0013
			public const int library_name = 2131427347;
			
			// aapt resource value: 0x7f0b0087
			public const int loading_press = 2131427463;
			
			// aapt resource value: 0x7f0b003d
			public const int login_account_hint = 2131427389;
			
			// aapt resource value: 0x7f0b0047
			public const int login_login = 2131427399;
			
			// aapt resource value: 0x7f0b003e
			public const int login_password_hint = 2131427390;
			
			// aapt resource value: 0x7f0b0098
			public const int login_posting = 2131427480;
			
			// aapt resource value: 0x7f0b0099
			public const int login_posting_submit = 2131427481;
			
			// aapt resource value: 0x7f0b00b5
			public const int login_prompt_VoIP_account = 2131427509;
			
			// aapt resource value: 0x7f0b00b7
			public const int login_prompt_VoIP_account_tips = 2131427511;
			
			// aapt resource value: 0x7f0b00b6
			public const int login_prompt_VoIP_pass = 2131427510;
			
			// aapt resource value: 0x7f0b00b8
			public const int login_prompt_VoIP_pass_tips = 2131427512;
			
			// aapt resource value: 0x7f0b00b1
			public const int login_prompt_appkey = 2131427505;
			
			// aapt resource value: 0x7f0b00af
			public const int login_prompt_ip = 2131427503;
			
			// aapt resource value: 0x7f0b00b3
			public const int login_prompt_mobile = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int login_prompt_mobile_hint = 2131427508;
			
			// aapt resource value: 0x7f0b00b9
			public const int login_prompt_nickname = 2131427513;
			
			// aapt resource value: 0x7f0b00b0
			public const int login_prompt_port = 2131427504;
			
			// aapt resource value: 0x7f0b00b2
			public const int login_prompt_token = 2131427506;
			
			// aapt resource value: 0x7f0b0046
			public const int login_regist = 2131427398;
			
			// aapt resource value: 0x7f0b0048
			public const int login_submit = 2131427400;
			
			// aapt resource value: 0x7f0b00ba
			public const int login_title_activity = 2131427514;
			
			// aapt resource value: 0x7f0b0045
			public const int login_garteria = 2131427397;
			
			// aapt resource value: 0x7f0b0024
			public const int logout_menu_more = 2131427364;
			
			// aapt resource value: 0x7f0b0020
			public const int main_contact = 2131427360;
			
			// aapt resource value: 0x7f0b00d6
			public const int main_delete = 2131427542;
			
			// aapt resource value: 0x7f0b0025
			public const int main_empty_conversation = 2131427365;
			
			// aapt resource value: 0x7f0b0028
			public const int main_empty_group = 2131427368;
			
			// aapt resource value: 0x7f0b0027
			public const int main_empty_notice = 2131427367;
			
			// aapt resource value: 0x7f0b0026
			public const int main_empty_search_group = 2131427366;
			
			// aapt resource value: 0x7f0b0021
			public const int main_group = 2131427361;
			
			// aapt resource value: 0x7f0b0050
			public const int main_plus_chat = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int main_plus_groupchat = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int main_plus_querygroup = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int main_plus_settings = 2131427411;
			
			// aapt resource value: 0x7f0b0041
			public const int main_sending = 2131427393;
			
			// aapt resource value: 0x7f0b001f
			public const int main_title = 2131427359;
			
			// aapt resource value: 0x7f0b0054
			public const int main_title_select_account = 2131427412;
			
			// aapt resource value: 0x7f0b002a
			public const int media_ejected = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int media_no_memory = 2131427371;
			
			// aapt resource value: 0x7f0b00d7
			public const int menu_del = 2131427543;
			
			// aapt resource value: 0x7f0b00d8
			public const int menu_mute_notify = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int menu_notify = 2131427545;
			
			// aapt resource value: 0x7f0b001c
			public const int miui_font_family = 2131427356;
			
			// aapt resource value: 0x7f0b00bb
			public const int mobile_contact = 2131427515;
			
			// aapt resource value: 0x7f0b00bc
			public const int mobile_list_empty = 2131427516;
			
			// aapt resource value: 0x7f0b0135
			public const int month_name_format = 2131427637;
			
			// aapt resource value: 0x7f0b00f1
			public const int new_msg_mute_notify = 2131427569;
			
			// aapt resource value: 0x7f0b00f2
			public const int new_msg_notify = 2131427570;
			
			// aapt resource value: 0x7f0b00e6
			public const int new_update_version = 2131427558;
			
			// aapt resource value: 0x7f0b00aa
			public const int not_updated_yet = 2131427498;
			
			// aapt resource value: 0x7f0b0096
			public const int notification_fmt_one_filetype = 2131427478;
			
			// aapt resource value: 0x7f0b0094
			public const int notification_fmt_one_imgtype = 2131427476;
			
			// aapt resource value: 0x7f0b0093
			public const int notification_fmt_one_txttype = 2131427475;
			
			// aapt resource value: 0x7f0b0095
			public const int notification_fmt_one_voicetype = 2131427477;
			
			// aapt resource value: 0x7f0b0073
			public const int plugin_file_explorer_root_tag = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int plugin_file_explorer_sdcard_tag = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int plugin_file_explorer_ui_title = 2131427445;
			
			// aapt resource value: 0x7f0b0088
			public const int plugin_upload_attach_size_tip = 2131427464;
			
			// aapt resource value: 0x7f0b00a1
			public const int posting_logout = 2131427489;
			
			// aapt resource value: 0x7f0b00a7
			public const int pull_to_refresh = 2131427495;
			
			// aapt resource value: 0x7f0b00f5
			public const int pull_to_refresh_pull_label = 2131427573;
			
			// aapt resource value: 0x7f0b00f7
			public const int pull_to_refresh_refreshing_label = 2131427575;
			
			// aapt resource value: 0x7f0b00f6
			public const int pull_to_refresh_release_label = 2131427574;
			
			// aapt resource value: 0x7f0b00f8
			public const int pull_to_refresh_tap_label = 2131427576;
			
			// aapt resource value: 0x7f0b0069
			public const int radar_ok_count = 2131427433;
			
			// aapt resource value: 0x7f0b00a9
			public const int refreshing = 2131427497;
			
			// aapt resource value: 0x7f0b00f0
			public const int regist_params_error = 2131427568;
			
			// aapt resource value: 0x7f0b00a8
			public const int release_to_refresh = 2131427496;
			
			// aapt resource value: 0x7f0b00f4
			public const int room_edit_my_nick_tips = 2131427572;
			
			// aapt resource value: 0x7f0b00f3
			public const int room_my_displayname = 2131427571;
			
			// aapt resource value: 0x7f0b00e9
			public const int save_img_waite_download = 2131427561;
			
			// aapt resource value: 0x7f0b00e8
			public const int save_to_local = 2131427560;
			
			// aapt resource value: 0x7f0b00e2
			public const int search_group = 2131427554;
			
			// aapt resource value: 0x7f0b009b
			public const int search_group_posting = 2131427483;
			
			// aapt resource value: 0x7f0b00e3
			public const int searcha_by_id_tip = 2131427555;
			
			// aapt resource value: 0x7f0b00e4
			public const int searcha_by_indistinct_name_tip = 2131427556;
			
			// aapt resource value: 0x7f0b005c
			public const int select_contacts = 2131427420;
			
			// aapt resource value: 0x7f0b00df
			public const int sendmsg_error_15032 = 2131427551;
			
			// aapt resource value: 0x7f0b00e0
			public const int sendmsg_error_16072 = 2131427552;
			
			// aapt resource value: 0x7f0b00e1
			public const int sendmsg_error_170001 = 2131427553;
			
			// aapt resource value: 0x7f0b0061
			public const int settings_appkey = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int settings_apptoken = 2131427426;
			
			// aapt resource value: 0x7f0b00c9
			public const int settings_birth = 2131427529;
			
			// aapt resource value: 0x7f0b0064
			public const int settings_exit_title = 2131427428;
			
			// aapt resource value: 0x7f0b00c8
			public const int settings_female = 2131427528;
			
			// aapt resource value: 0x7f0b00a0
			public const int settings_logout = 2131427488;
			
			// aapt resource value: 0x7f0b00a2
			public const int settings_logout_warning_tip = 2131427490;
			
			// aapt resource value: 0x7f0b00c7
			public const int settings_male = 2131427527;
			
			// aapt resource value: 0x7f0b005f
			public const int settings_new_msg_notification_shake = 2131427423;
			
			// aapt resource value: 0x7f0b005e
			public const int settings_new_msg_notification_sound = 2131427422;
			
			// aapt resource value: 0x7f0b005d
			public const int settings_new_msg_notify = 2131427421;
			
			// aapt resource value: 0x7f0b0060
			public const int settings_server_address = 2131427424;
			
			// aapt resource value: 0x7f0b0065
			public const int settings_switch_title = 2131427429;
			
			// aapt resource value: 0x7f0b0063
			public const int settings_updater = 2131427427;
			
			// aapt resource value: 0x7f0b0012
			public const int status_bar_notification_info_overflow = 2131427346;
			
			// aapt resource value: 0x7f0b007a
			public const int str_group_dissolution = 2131427450;
			
			// aapt resource value: 0x7f0b00d1
			public const int str_group_id_fmt = 2131427537;
			
			// aapt resource value: 0x7f0b007b
			public const int str_group_invite = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int str_group_member_remove_tips = 2131427452;
			
			// aapt resource value: 0x7f0b007d
			public const int str_group_member_speak_tips = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int str_group_member_unspeak_tips = 2131427454;
			
			// aapt resource value: 0x7f0b006e
			public const int str_group_members_tips = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int str_group_members_titletips = 2131427439;
			
			// aapt resource value: 0x7f0b0055
			public const int str_group_name_hint = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int str_group_notice_hint = 2131427414;
			
			// aapt resource value: 0x7f0b006c
			public const int str_group_notice_tips = 2131427436;
			
			// aapt resource value: 0x7f0b00ca
			public const int str_group_permission_spinner = 2131427530;
			
			// aapt resource value: 0x7f0b006d
			public const int str_group_profile_tips = 2131427437;
			
			// aapt resource value: 0x7f0b0079
			public const int str_group_quit = 2131427449;
			
			// aapt resource value: 0x7f0b0070
			public const int str_group_remove = 2131427440;
			
			// aapt resource value: 0x7f0b0072
			public const int str_group_speak_disenable = 2131427442;
			
			// aapt resource value: 0x7f0b0071
			public const int str_group_speak_enable = 2131427441;
			
			// aapt resource value: 0x7f0b003f
			public const int str_no_choice_account = 2131427391;
			
			// aapt resource value: 0x7f0b00dc
			public const int str_sear_group_id_hint = 2131427548;
			
			// aapt resource value: 0x7f0b00dd
			public const int str_sear_group_name_hint = 2131427549;
			
			// aapt resource value: 0x7f0b0040
			public const int str_start_ex = 2131427392;
			
			// aapt resource value: 0x7f0b00d0
			public const int str_system_apply_reason = 2131427536;
			
			// aapt resource value: 0x7f0b00cb
			public const int str_system_come_from = 2131427531;
			
			// aapt resource value: 0x7f0b0097
			public const int str_system_message_group_notice = 2131427479;
			
			// aapt resource value: 0x7f0b00ce
			public const int str_system_message_operation_result_refuse = 2131427534;
			
			// aapt resource value: 0x7f0b00cf
			public const int str_system_message_operation_result_through = 2131427535;
			
			// aapt resource value: 0x7f0b00cc
			public const int str_system_message_type_apply = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int str_system_message_type_invite = 2131427533;
			
			// aapt resource value: 0x7f0b004a
			public const int tab_loading = 2131427402;
			
			// aapt resource value: 0x7f0b001e
			public const int tab_view_name = 2131427358;
			
			// aapt resource value: 0x7f0b00ad
			public const int time_error = 2131427501;
			
			// aapt resource value: 0x7f0b0049
			public const int tips_login_accountpwd_null = 2131427401;
			
			// aapt resource value: 0x7f0b0042
			public const int tips_regist_1 = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int tips_regist_2 = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int tips_regist_3 = 2131427396;
			
			// aapt resource value: 0x7f0b00be
			public const int title_activity_edit_configure = 2131427518;
			
			// aapt resource value: 0x7f0b00c5
			public const int title_activity_login_setting = 2131427525;
			
			// aapt resource value: 0x7f0b00bd
			public const int title_activity_search_group = 2131427517;
			
			// aapt resource value: 0x7f0b00c6
			public const int title_activity_setting_persion_info = 2131427526;
			
			// aapt resource value: 0x7f0b0129
			public const int umeng_example_home_btn_plus = 2131427625;
			
			// aapt resource value: 0x7f0b00fc
			public const int umeng_socialize_back = 2131427580;
			
			// aapt resource value: 0x7f0b012c
			public const int umeng_socialize_cancel_btn_str = 2131427628;
			
			// aapt resource value: 0x7f0b00fa
			public const int umeng_socialize_comment = 2131427578;
			
			// aapt resource value: 0x7f0b00fb
			public const int umeng_socialize_comment_detail = 2131427579;
			
			// aapt resource value: 0x7f0b012b
			public const int umeng_socialize_content_hint = 2131427627;
			
			// aapt resource value: 0x7f0b00fe
			public const int umeng_socialize_friends = 2131427582;
			
			// aapt resource value: 0x7f0b012e
			public const int umeng_socialize_img_des = 2131427630;
			
			// aapt resource value: 0x7f0b0109
			public const int umeng_socialize_login = 2131427593;
			
			// aapt resource value: 0x7f0b0108
			public const int umeng_socialize_login_qq = 2131427592;
			
			// aapt resource value: 0x7f0b0104
			public const int umeng_socialize_msg_hor = 2131427588;
			
			// aapt resource value: 0x7f0b0103
			public const int umeng_socialize_msg_min = 2131427587;
			
			// aapt resource value: 0x7f0b0102
			public const int umeng_socialize_msg_sec = 2131427586;
			
			// aapt resource value: 0x7f0b00fd
			public const int umeng_socialize_near_At = 2131427581;
			
			// aapt resource value: 0x7f0b00f9
			public const int umeng_socialize_network_break_alert = 2131427577;
			
			// aapt resource value: 0x7f0b00ff
			public const int umeng_socialize_send = 2131427583;
			
			// aapt resource value: 0x7f0b012d
			public const int umeng_socialize_send_btn_str = 2131427629;
			
			// aapt resource value: 0x7f0b012f
			public const int umeng_socialize_share = 2131427631;
			
			// aapt resource value: 0x7f0b0107
			public const int umeng_socialize_share_content = 2131427591;
			
			// aapt resource value: 0x7f0b0128
			public const int umeng_socialize_text_add_custom_platform = 2131427624;
			
			// aapt resource value: 0x7f0b010b
			public const int umeng_socialize_text_authorize = 2131427595;
			
			// aapt resource value: 0x7f0b010a
			public const int umeng_socialize_text_choose_account = 2131427594;
			
			// aapt resource value: 0x7f0b010f
			public const int umeng_socialize_text_comment_hint = 2131427599;
			
			// aapt resource value: 0x7f0b0125
			public const int umeng_socialize_text_douban_key = 2131427621;
			
			// aapt resource value: 0x7f0b0110
			public const int umeng_socialize_text_friend_list = 2131427600;
			
			// aapt resource value: 0x7f0b011f
			public const int umeng_socialize_text_loading_message = 2131427615;
			
			// aapt resource value: 0x7f0b010e
			public const int umeng_socialize_text_login_fail = 2131427598;
			
			// aapt resource value: 0x7f0b0122
			public const int umeng_socialize_text_qq_key = 2131427618;
			
			// aapt resource value: 0x7f0b0123
			public const int umeng_socialize_text_qq_zone_key = 2131427619;
			
			// aapt resource value: 0x7f0b0124
			public const int umeng_socialize_text_renren_key = 2131427620;
			
			// aapt resource value: 0x7f0b0121
			public const int umeng_socialize_text_sina_key = 2131427617;
			
			// aapt resource value: 0x7f0b0120
			public const int umeng_socialize_text_tencent_key = 2131427616;
			
			// aapt resource value: 0x7f0b0112
			public const int umeng_socialize_text_tencent_no_connection = 2131427602;
			
			// aapt resource value: 0x7f0b0115
			public const int umeng_socialize_text_tencent_no_install = 2131427605;
			
			// aapt resource value: 0x7f0b0113
			public const int umeng_socialize_text_tencent_oauth_login_fail = 2131427603;
			
			// aapt resource value: 0x7f0b0114
			public const int umeng_socialize_text_tencent_version_no_match = 2131427604;
			
			// aapt resource value: 0x7f0b010d
			public const int umeng_socialize_text_ucenter = 2131427597;
			
			// aapt resource value: 0x7f0b010c
			public const int umeng_socialize_text_unauthorize = 2131427596;
			
			// aapt resource value: 0x7f0b0111
			public const int umeng_socialize_text_visitor = 2131427601;
			
			// aapt resource value: 0x7f0b0116
			public const int umeng_socialize_text_waitting = 2131427606;
			
			// aapt resource value: 0x7f0b011e
			public const int umeng_socialize_text_waitting_message = 2131427614;
			
			// aapt resource value: 0x7f0b011b
			public const int umeng_socialize_text_waitting_qq = 2131427611;
			
			// aapt resource value: 0x7f0b011c
			public const int umeng_socialize_text_waitting_qzone = 2131427612;
			
			// aapt resource value: 0x7f0b011d
			public const int umeng_socialize_text_waitting_redirect = 2131427613;
			
			// aapt resource value: 0x7f0b012a
			public const int umeng_socialize_text_waitting_share = 2131427626;
			
			// aapt resource value: 0x7f0b0117
			public const int umeng_socialize_text_waitting_weixin = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int umeng_socialize_text_waitting_weixin_circle = 2131427608;
			
			// aapt resource value: 0x7f0b0119
			public const int umeng_socialize_text_waitting_yixin = 2131427609;
			
			// aapt resource value: 0x7f0b011a
			public const int umeng_socialize_text_waitting_yixin_circle = 2131427610;
			
			// aapt resource value: 0x7f0b0127
			public const int umeng_socialize_text_weixin_circle_key = 2131427623;
			
			// aapt resource value: 0x7f0b0126
			public const int umeng_socialize_text_weixin_key = 2131427622;
			
			// aapt resource value: 0x7f0b0100
			public const int umeng_socialize_tip_blacklist = 2131427584;
			
			// aapt resource value: 0x7f0b0101
			public const int umeng_socialize_tip_loginfailed = 2131427585;
			
			// aapt resource value: 0x7f0b0105
			public const int umeng_socialize_ucenter_login_title_guide = 2131427589;
			
			// aapt resource value: 0x7f0b0106
			public const int umeng_socialize_ucenter_login_title_platform = 2131427590;
			
			// aapt resource value: 0x7f0b0022
			public const int unread_count_overt_100 = 2131427362;
			
			// aapt resource value: 0x7f0b00e7
			public const int update_next = 2131427559;
			
			// aapt resource value: 0x7f0b00ab
			public const int updated_at = 2131427499;
			
			// aapt resource value: 0x7f0b00ac
			public const int updated_just_now = 2131427500;
			
			// aapt resource value: 0x7f0b00db
			public const int viewpager_indicator = 2131427547;
			
			// aapt resource value: 0x7f0b002c
			public const int voice_cancel_rcd_release = 2131427372;
			
			static String() {
				// Force the Android resource cache to be updated (if needed).
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
