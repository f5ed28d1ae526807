#pragma warning disable 1591

namespace Mirolor.XForms.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				action0 = 2131362008;
				action_bar = 2131361891;
				action_bar_activity_content = 2131361841;
				action_bar_container = 2131361890;
				action_bar_root = 2131361886;
				action_bar_spinner = 2131361842;
				action_bar_subtitle = 2131361865;
				action_bar_title = 2131361864;
				action_context_bar = 2131361892;
				action_divider = 2131362012;
				action_menu_divider = 2131361843;
				action_menu_presenter = 2131361844;
				action_mode_bar = 2131361888;
				action_mode_bar_stub = 2131361887;
				action_mode_close_button = 2131361866;
				activity_chooser_view_content = 2131361867;
				add_page = 2131362132;
				alertTitle = 2131361876;
				always = 2131361830;
				app_grid_item_icon = 2131361913;
				app_grid_item_icon_mask = 2131361914;
				app_grid_item_name = 2131361915;
				app_panel_display_view = 2131361916;
				app_panel_dot = 2131361918;
				app_panel_flipper = 2131361917;
				app_panel_grid = 2131361912;
				arrow = 2131361850;
				beginning = 2131361826;
				bottom = 2131361800;
				bottom_layout1 = 2131361996;
				bottom_panel = 2131362128;
				button1 = 2131362001;
				buttonPanel = 2131361882;
				button_album = 2131361990;
				button_cancel = 2131362129;
				button_takepicture = 2131361997;
				button_torch = 2131362130;
				calendar_grid = 2131361964;
				calendar_view = 2131361920;
				calendarr_pager = 2131361919;
				cancel_action = 2131362009;
				capture_container = 2131362119;
				capture_container1 = 2131361992;
				capture_crop_view = 2131362122;
				capture_mask_bottom = 2131362124;
				capture_mask_left = 2131362125;
				capture_mask_right = 2131362126;
				capture_mask_top = 2131362121;
				capture_preview = 2131362120;
				capture_preview1 = 2131361993;
				capture_scan_line = 2131362123;
				ccppage_control_img = 2131361936;
				center = 2131361807;
				center_horizontal = 2131361805;
				center_vertical = 2131361803;
				chatting_app_panel = 2131361934;
				chatting_attach_btn = 2131361931;
				chatting_avatar_iv = 2131361943;
				chatting_avatar_mask = 2131361942;
				chatting_bg_ll = 2131361937;
				chatting_bottom_panel = 2131361933;
				chatting_checkbox = 2131361856;
				chatting_click_area = 2131361951;
				chatting_content = 2131361938;
				chatting_content_area = 2131361857;
				chatting_content_et = 2131361927;
				chatting_content_itv = 2131361947;
				chatting_content_iv = 2131361948;
				chatting_content_mask_iv = 2131361953;
				chatting_foot_bar_group = 2131361923;
				chatting_gift_btn = 2131361924;
				chatting_gift_desc = 2131361949;
				chatting_gift_panel = 2131361935;
				chatting_history_lv = 2131361940;
				chatting_maskview = 2131361858;
				chatting_mode_btn = 2131361925;
				chatting_pull_down_view = 2131361939;
				chatting_send_btn = 2131361932;
				chatting_send_group = 2131361929;
				chatting_state_iv = 2131361959;
				chatting_time_tv = 2131361944;
				chatting_user_title = 2131361946;
				chatting_user_tv = 2131361945;
				chatting_voice_anim = 2131361958;
				chatting_voice_loading = 2131361955;
				chatting_voice_play_anim_tv = 2131361957;
				chatting_voice_play_content = 2131361956;
				chatting_voice_sending = 2131361963;
				chatting_voice_sending_bg = 2131361962;
				chatting_wordcount_tv = 2131361930;
				checkbox = 2131361884;
				child_checkbox = 2131361976;
				child_grid = 2131362027;
				child_image = 2131361975;
				chronometer = 2131362015;
				clip_horizontal = 2131361810;
				clip_vertical = 2131361809;
				collapseActionView = 2131361832;
				content = 2131361859;
				contentFrame = 2131361989;
				contentPanel = 2131361877;
				custom = 2131361881;
				customPanel = 2131361880;
				decor_content_parent = 2131361889;
				default_activity_button = 2131361870;
				dialog = 2131361833;
				direct_share = 2131362045;
				disableHome = 2131361825;
				downloading_pb = 2131361954;
				dropdown = 2131361834;
				edit_query = 2131361893;
				end = 2131361812;
				end_padder = 2131362020;
				enterAlways = 2131361794;
				enterAlwaysCollapsed = 2131361795;
				exitUntilCollapsed = 2131361793;
				expand_activities_button = 2131361868;
				expanded_menu = 2131361883;
				fill = 2131361808;
				fill_horizontal = 2131361806;
				fill_vertical = 2131361804;
				@fixed = 2131361816;
				framelayout = 2131361974;
				gift_grid_item_icon = 2131361966;
				gift_grid_item_name = 2131361967;
				gift_grid_item_note = 2131361968;
				gift_panel_display_view = 2131361969;
				gift_panel_dot = 2131361973;
				gift_panel_flipper = 2131361972;
				gift_panel_grid = 2131361965;
				gift_panel_subtitle = 2131361971;
				gift_panel_title = 2131361970;
				group_count = 2131361978;
				group_image = 2131361977;
				group_title = 2131361979;
				head_contentLayout = 2131362021;
				header = 2131362065;
				home = 2131361845;
				homeAsUp = 2131361822;
				horizontal = 2131361860;
				icon = 2131361872;
				id_gallery = 2131361995;
				ifRoom = 2131361829;
				image = 2131361869;
				imageButton1 = 2131362005;
				imageButton2 = 2131362006;
				imageButton3 = 2131361999;
				imageView1 = 2131362007;
				img_gif = 2131361952;
				indicator = 2131362003;
				info = 2131362019;
				iv_left = 2131362117;
				iv_title_label = 2131361908;
				iv_title_left = 2131361907;
				iv_title_right = 2131361910;
				iv_title_right2 = 2131361909;
				layout_mask_icon = 2131361981;
				layout_mask_text = 2131361982;
				left = 2131361801;
				left_arrow = 2131361922;
				light1 = 2131361991;
				line1 = 2131362013;
				line3 = 2131362017;
				linearLayout1 = 2131361998;
				linearLayout2 = 2131362004;
				listMode = 2131361818;
				listView = 2131362051;
				list_item = 2131361871;
				loadingImage = 2131361987;
				loadingProgressBar = 2131361985;
				loadingProgressWheel = 2131361988;
				lvHeaderArrowIv = 2131362023;
				lvHeaderLastUpdatedTv = 2131362026;
				lvHeaderLinearLayout = 2131362022;
				lvHeaderProgressBar = 2131362024;
				lvHeaderTipsTv = 2131362025;
				main_grid = 2131361906;
				main_tab_navigation_img = 2131361854;
				main_tab_root = 2131361853;
				media_actions = 2131362011;
				message_layout_mask = 2131361980;
				middle = 2131361827;
				mini = 2131361814;
				multiply = 2131361839;
				nav_footer = 2131361941;
				never = 2131361828;
				none = 2131361796;
				normal = 2131361813;
				open_share = 2131362043;
				pager = 2131362002;
				parallax = 2131361798;
				parent = 2131362042;
				parentPanel = 2131361873;
				picture_layout1 = 2131361994;
				pin = 2131361797;
				post_share = 2131362044;
				progressBar1 = 2131362111;
				progress_bar_parent = 2131362076;
				progress_circular = 2131361846;
				progress_horizontal = 2131361847;
				radio = 2131361852;
				random = 2131362131;
				remove_page = 2131362133;
				right = 2131361802;
				right_arrow = 2131361921;
				rl_title = 2131362116;
				scan = 2131362127;
				screen = 2131361840;
				scroll = 2131361792;
				scrollView = 2131361878;
				scrollable = 2131361815;
				search_badge = 2131361895;
				search_bar = 2131361894;
				search_button = 2131361896;
				search_close_btn = 2131361901;
				search_edit_frame = 2131361897;
				search_go_btn = 2131361903;
				search_mag_icon = 2131361898;
				search_plate = 2131361899;
				search_src_text = 2131361900;
				search_text = 2131362050;
				search_voice_btn = 2131361904;
				section = 2131362048;
				select_dialog_listview = 2131361905;
				share_all_platform = 2131362047;
				share_multi = 2131362046;
				shortcut = 2131361885;
				showCustom = 2131361824;
				showHome = 2131361821;
				showTitle = 2131361823;
				slideBar = 2131362052;
				snackbar_action = 2131361984;
				snackbar_text = 2131361983;
				split_action_bar = 2131361848;
				src_atop = 2131361838;
				src_in = 2131361837;
				src_over = 2131361836;
				start = 2131361811;
				status_bar_latest_event_content = 2131362010;
				submit_area = 2131361902;
				switchbutton = 2131361851;
				tabMode = 2131361819;
				text = 2131362018;
				text2 = 2131362016;
				textSpacerNoButtons = 2131361879;
				textView1 = 2131362000;
				textViewStatus = 2131361986;
				text_panel_ll = 2131361926;
				time = 2131362014;
				title = 2131361855;
				title_template = 2131361875;
				top = 2131361799;
				topPanel = 2131361874;
				triangle = 2131361862;
				tv_title_info = 2131362118;
				tv_title_right = 2131361911;
				umeng_socialize_alert_body = 2131362055;
				umeng_socialize_alert_button = 2131362057;
				umeng_socialize_alert_footer = 2131362056;
				umeng_socialize_avatar_imv = 2131362033;
				umeng_socialize_bind_cancel = 2131362064;
				umeng_socialize_bind_douban = 2131362062;
				umeng_socialize_bind_no_tip = 2131362063;
				umeng_socialize_bind_qzone = 2131362058;
				umeng_socialize_bind_renren = 2131362061;
				umeng_socialize_bind_sina = 2131362060;
				umeng_socialize_bind_tel = 2131362059;
				umeng_socialize_first_area = 2131362068;
				umeng_socialize_first_area_title = 2131362067;
				umeng_socialize_follow = 2131362073;
				umeng_socialize_follow_check = 2131362074;
				umeng_socialize_follow_layout = 2131362080;
				umeng_socialize_full_alert_dialog_divider = 2131362071;
				umeng_socialize_full_alert_dialog_item_icon = 2131362035;
				umeng_socialize_full_alert_dialog_item_status = 2131362037;
				umeng_socialize_full_alert_dialog_item_text = 2131362036;
				umeng_socialize_line_serach = 2131362049;
				umeng_socialize_list_fds = 2131362030;
				umeng_socialize_list_fds_root = 2131362032;
				umeng_socialize_list_progress = 2131362031;
				umeng_socialize_list_recently_fds_root = 2131362029;
				umeng_socialize_location_ic = 2131362082;
				umeng_socialize_location_progressbar = 2131362083;
				umeng_socialize_platforms_lv = 2131362040;
				umeng_socialize_platforms_lv_second = 2131362041;
				umeng_socialize_post_fetch_image = 2131362090;
				umeng_socialize_progress = 2131362053;
				umeng_socialize_second_area = 2131362070;
				umeng_socialize_second_area_title = 2131362069;
				umeng_socialize_share_at = 2131362084;
				umeng_socialize_share_bottom_area = 2131362079;
				umeng_socialize_share_edittext = 2131362088;
				umeng_socialize_share_info = 2131362039;
				umeng_socialize_share_location = 2131362081;
				umeng_socialize_share_previewImg = 2131362085;
				umeng_socialize_share_previewImg_progressbar = 2131362087;
				umeng_socialize_share_previewImg_remove = 2131362086;
				umeng_socialize_share_root = 2131362077;
				umeng_socialize_share_titlebar = 2131362078;
				umeng_socialize_share_word_num = 2131362089;
				umeng_socialize_shareboard_image = 2131362091;
				umeng_socialize_shareboard_pltform_name = 2131362092;
				umeng_socialize_spinner_img = 2131362093;
				umeng_socialize_spinner_txt = 2131362094;
				umeng_socialize_switcher = 2131362028;
				umeng_socialize_text_view = 2131362034;
				umeng_socialize_tipinfo = 2131362054;
				umeng_socialize_title = 2131362038;
				umeng_socialize_title_bar_leftBt = 2131362095;
				umeng_socialize_title_bar_middleTv = 2131362096;
				umeng_socialize_title_bar_middle_tab = 2131362097;
				umeng_socialize_title_bar_rightBt = 2131362100;
				umeng_socialize_title_bar_rightBt_progress = 2131362101;
				umeng_socialize_title_middle_left = 2131362098;
				umeng_socialize_title_middle_right = 2131362099;
				umeng_socialize_titlebar = 2131362072;
				umeng_xp_ScrollView = 2131362066;
				underline = 2131361863;
				up = 2131361849;
				uploading_pb = 2131361960;
				uploading_tv = 2131361961;
				uploading_view = 2131361950;
				useLogo = 2131361820;
				vertical = 2131361861;
				view_offset_helper = 2131361817;
				voice_rcd_hint_anim = 2131362104;
				voice_rcd_hint_anim_area = 2131362103;
				voice_rcd_hint_cancel_area = 2131362107;
				voice_rcd_hint_cancel_icon = 2131362108;
				voice_rcd_hint_cancel_icon_small = 2131362106;
				voice_rcd_hint_cancel_text = 2131362109;
				voice_rcd_hint_loading = 2131362110;
				voice_rcd_hint_rcding = 2131362102;
				voice_rcd_hint_tooshort = 2131362112;
				voice_rcd_normal_wording = 2131362105;
				voice_record_bt = 2131361928;
				webView = 2131362075;
				wheelcity_city = 2131362114;
				wheelcity_country = 2131362113;
				wheelcity_country_name = 2131362115;
				withText = 2131361831;
				wrap_content = 2131361835;
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 2131230722
			public static int abc_config_activityDefaultDur = 2131230722;
			
			// aapt resource value: 2131230723
			public static int abc_config_activityShortDur = 2131230723;
			
			// aapt resource value: 2131230721
			public static int abc_max_action_buttons = 2131230721;
			
			// aapt resource value: 2131230724
			public static int cancel_button_image_alpha = 2131230724;
			
			// aapt resource value: 2131230726
			public static int default_circle_indicator_orientation = 2131230726;
			
			// aapt resource value: 2131230727
			public static int default_title_indicator_footer_indicator_style = 2131230727;
			
			// aapt resource value: 2131230720
			public static int snackbar_text_max_lines = 2131230720;
			
			// aapt resource value: 2131230725
			public static int status_bar_notification_info_maxnum = 2131230725;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 2130903040
			public static int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 2130903041
			public static int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 2130903042
			public static int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 2130903043
			public static int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 2130903044
			public static int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 2130903045
			public static int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 2130903046
			public static int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 2130903047
			public static int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 2130903048
			public static int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 2130903049
			public static int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 2130903050
			public static int abc_dialog_title_material = 2130903050;
			
			// aapt resource value: 2130903051
			public static int abc_expanded_menu_layout = 2130903051;
			
			// aapt resource value: 2130903052
			public static int abc_list_menu_item_checkbox = 2130903052;
			
			// aapt resource value: 2130903053
			public static int abc_list_menu_item_icon = 2130903053;
			
			// aapt resource value: 2130903054
			public static int abc_list_menu_item_layout = 2130903054;
			
			// aapt resource value: 2130903055
			public static int abc_list_menu_item_radio = 2130903055;
			
			// aapt resource value: 2130903056
			public static int abc_popup_menu_item_layout = 2130903056;
			
			// aapt resource value: 2130903057
			public static int abc_screen_content_include = 2130903057;
			
			// aapt resource value: 2130903058
			public static int abc_screen_simple = 2130903058;
			
			// aapt resource value: 2130903059
			public static int abc_screen_simple_overlay_action_mode = 2130903059;
			
			// aapt resource value: 2130903060
			public static int abc_screen_toolbar = 2130903060;
			
			// aapt resource value: 2130903061
			public static int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 2130903062
			public static int abc_search_view = 2130903062;
			
			// aapt resource value: 2130903063
			public static int abc_select_dialog_material = 2130903063;
			
			// aapt resource value: 2130903064
			public static int abc_simple_dropdown_hint = 2130903064;
			
			// aapt resource value: 2130903065
			public static int activity_main = 2130903065;
			
			// aapt resource value: 2130903066
			public static int activity_title = 2130903066;
			
			// aapt resource value: 2130903067
			public static int app_grid = 2130903067;
			
			// aapt resource value: 2130903068
			public static int app_grid_item = 2130903068;
			
			// aapt resource value: 2130903069
			public static int app_panel = 2130903069;
			
			// aapt resource value: 2130903070
			public static int calendar_pager = 2130903070;
			
			// aapt resource value: 2130903071
			public static int calendar_pager_layout = 2130903071;
			
			// aapt resource value: 2130903072
			public static int calendar_picker = 2130903072;
			
			// aapt resource value: 2130903073
			public static int ccp_chatting_footer2 = 2130903073;
			
			// aapt resource value: 2130903074
			public static int ccppage_control_image = 2130903074;
			
			// aapt resource value: 2130903075
			public static int chatting_activity = 2130903075;
			
			// aapt resource value: 2130903076
			public static int chatting_item_avatar_from = 2130903076;
			
			// aapt resource value: 2130903077
			public static int chatting_item_avatar_to = 2130903077;
			
			// aapt resource value: 2130903078
			public static int chatting_item_from = 2130903078;
			
			// aapt resource value: 2130903079
			public static int chatting_item_from_gift = 2130903079;
			
			// aapt resource value: 2130903080
			public static int chatting_item_from_picture = 2130903080;
			
			// aapt resource value: 2130903081
			public static int chatting_item_from_voice = 2130903081;
			
			// aapt resource value: 2130903082
			public static int chatting_item_system = 2130903082;
			
			// aapt resource value: 2130903083
			public static int chatting_item_to = 2130903083;
			
			// aapt resource value: 2130903084
			public static int chatting_item_to_gift = 2130903084;
			
			// aapt resource value: 2130903085
			public static int chatting_item_to_picture = 2130903085;
			
			// aapt resource value: 2130903086
			public static int chatting_item_to_voice = 2130903086;
			
			// aapt resource value: 2130903087
			public static int design_navigation_item = 2130903087;
			
			// aapt resource value: 2130903088
			public static int design_navigation_item_header = 2130903088;
			
			// aapt resource value: 2130903089
			public static int design_navigation_item_separator = 2130903089;
			
			// aapt resource value: 2130903090
			public static int design_navigation_item_subheader = 2130903090;
			
			// aapt resource value: 2130903091
			public static int design_navigation_menu = 2130903091;
			
			// aapt resource value: 2130903092
			public static int dialog = 2130903092;
			
			// aapt resource value: 2130903093
			public static int extcalendar_pager_layout = 2130903093;
			
			// aapt resource value: 2130903094
			public static int extcalendar_picker = 2130903094;
			
			// aapt resource value: 2130903095
			public static int extdialog = 2130903095;
			
			// aapt resource value: 2130903096
			public static int extmonth = 2130903096;
			
			// aapt resource value: 2130903097
			public static int extweek = 2130903097;
			
			// aapt resource value: 2130903098
			public static int gift_grid = 2130903098;
			
			// aapt resource value: 2130903099
			public static int gift_grid_item = 2130903099;
			
			// aapt resource value: 2130903100
			public static int gift_panel = 2130903100;
			
			// aapt resource value: 2130903101
			public static int grid_child_item = 2130903101;
			
			// aapt resource value: 2130903102
			public static int grid_group_item = 2130903102;
			
			// aapt resource value: 2130903103
			public static int include_message_newmask = 2130903103;
			
			// aapt resource value: 2130903104
			public static int layout_snackbar = 2130903104;
			
			// aapt resource value: 2130903105
			public static int layout_snackbar_include = 2130903105;
			
			// aapt resource value: 2130903106
			public static int layout_tab_icon = 2130903106;
			
			// aapt resource value: 2130903107
			public static int layout_tab_text = 2130903107;
			
			// aapt resource value: 2130903108
			public static int loading = 2130903108;
			
			// aapt resource value: 2130903109
			public static int loadingimage = 2130903109;
			
			// aapt resource value: 2130903110
			public static int loadingprogress = 2130903110;
			
			// aapt resource value: 2130903111
			public static int month = 2130903111;
			
			// aapt resource value: 2130903112
			public static int NewCameraActivityLayout = 2130903112;
			
			// aapt resource value: 2130903113
			public static int NewCameraFragmentLayout = 2130903113;
			
			// aapt resource value: 2130903114
			public static int NewCameraOverLayout = 2130903114;
			
			// aapt resource value: 2130903115
			public static int NewPreviewActivity = 2130903115;
			
			// aapt resource value: 2130903116
			public static int NewPreviewFragment = 2130903116;
			
			// aapt resource value: 2130903117
			public static int notification_media_action = 2130903117;
			
			// aapt resource value: 2130903118
			public static int notification_media_cancel_action = 2130903118;
			
			// aapt resource value: 2130903119
			public static int notification_template_big_media = 2130903119;
			
			// aapt resource value: 2130903120
			public static int notification_template_big_media_narrow = 2130903120;
			
			// aapt resource value: 2130903121
			public static int notification_template_lines = 2130903121;
			
			// aapt resource value: 2130903122
			public static int notification_template_media = 2130903122;
			
			// aapt resource value: 2130903123
			public static int notification_template_part_chronometer = 2130903123;
			
			// aapt resource value: 2130903124
			public static int notification_template_part_time = 2130903124;
			
			// aapt resource value: 2130903125
			public static int pull_to_refresh = 2130903125;
			
			// aapt resource value: 2130903126
			public static int select_dialog_item_material = 2130903126;
			
			// aapt resource value: 2130903127
			public static int select_dialog_multichoice_material = 2130903127;
			
			// aapt resource value: 2130903128
			public static int select_dialog_singlechoice_material = 2130903128;
			
			// aapt resource value: 2130903129
			public static int show_image_activity = 2130903129;
			
			// aapt resource value: 2130903130
			public static int simple_tabs = 2130903130;
			
			// aapt resource value: 2130903131
			public static int support_simple_spinner_dropdown_item = 2130903131;
			
			// aapt resource value: 2130903132
			public static int themed_circles = 2130903132;
			
			// aapt resource value: 2130903133
			public static int umeng_bak_at_list = 2130903133;
			
			// aapt resource value: 2130903134
			public static int umeng_bak_at_list_item = 2130903134;
			
			// aapt resource value: 2130903135
			public static int umeng_bak_platform_item_simple = 2130903135;
			
			// aapt resource value: 2130903136
			public static int umeng_bak_platform_selector_dialog = 2130903136;
			
			// aapt resource value: 2130903137
			public static int umeng_example_socialize_sharemod_example = 2130903137;
			
			// aapt resource value: 2130903138
			public static int umeng_socialize_at_item = 2130903138;
			
			// aapt resource value: 2130903139
			public static int umeng_socialize_at_overlay = 2130903139;
			
			// aapt resource value: 2130903140
			public static int umeng_socialize_at_view = 2130903140;
			
			// aapt resource value: 2130903141
			public static int umeng_socialize_base_alert_dialog = 2130903141;
			
			// aapt resource value: 2130903142
			public static int umeng_socialize_base_alert_dialog_button = 2130903142;
			
			// aapt resource value: 2130903143
			public static int umeng_socialize_bind_select_dialog = 2130903143;
			
			// aapt resource value: 2130903144
			public static int umeng_socialize_composer_header = 2130903144;
			
			// aapt resource value: 2130903145
			public static int umeng_socialize_failed_load_page = 2130903145;
			
			// aapt resource value: 2130903146
			public static int umeng_socialize_full_alert_dialog = 2130903146;
			
			// aapt resource value: 2130903147
			public static int umeng_socialize_full_alert_dialog_item = 2130903147;
			
			// aapt resource value: 2130903148
			public static int umeng_socialize_full_curtain = 2130903148;
			
			// aapt resource value: 2130903149
			public static int umeng_socialize_oauth_dialog = 2130903149;
			
			// aapt resource value: 2130903150
			public static int umeng_socialize_post_share = 2130903150;
			
			// aapt resource value: 2130903151
			public static int umeng_socialize_shareboard_item = 2130903151;
			
			// aapt resource value: 2130903152
			public static int umeng_socialize_simple_spinner_item = 2130903152;
			
			// aapt resource value: 2130903153
			public static int umeng_socialize_titile_bar = 2130903153;
			
			// aapt resource value: 2130903154
			public static int voice_rcd_hint_window2 = 2130903154;
			
			// aapt resource value: 2130903155
			public static int vpi__tab = 2130903155;
			
			// aapt resource value: 2130903156
			public static int week = 2130903156;
			
			// aapt resource value: 2130903157
			public static int wheelcity_cities_layout = 2130903157;
			
			// aapt resource value: 2130903158
			public static int wheelcity_country_layout = 2130903158;
			
			// aapt resource value: 2130903159
			public static int ZxingOverlay = 2130903159;
			
			// aapt resource value: 2130903160
			public static int zxingscanneractivitylayout = 2130903160;
			
			// aapt resource value: 2130903161
			public static int zxingscannerfragmentlayout = 2130903161;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 2131558400
			public static int menu = 2131558400;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}
#pragma warning restore 1591
