#pragma warning disable 1591

namespace PostOp.Patient.Droid
{
	public partial class Resource
	{
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0a00de
			public const int action0 = 2131362014;
			
			// aapt resource value: 0x7f0a0063
			public const int action_bar = 2131361891;
			
			// aapt resource value: 0x7f0a0031
			public const int action_bar_activity_content = 2131361841;
			
			// aapt resource value: 0x7f0a0062
			public const int action_bar_container = 2131361890;
			
			// aapt resource value: 0x7f0a005e
			public const int action_bar_root = 2131361886;
			
			// aapt resource value: 0x7f0a0032
			public const int action_bar_spinner = 2131361842;
			
			// aapt resource value: 0x7f0a0049
			public const int action_bar_subtitle = 2131361865;
			
			// aapt resource value: 0x7f0a0048
			public const int action_bar_title = 2131361864;
			
			// aapt resource value: 0x7f0a0064
			public const int action_context_bar = 2131361892;
			
			// aapt resource value: 0x7f0a00e2
			public const int action_divider = 2131362018;
			
			// aapt resource value: 0x7f0a0033
			public const int action_menu_divider = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int action_menu_presenter = 2131361844;
			
			// aapt resource value: 0x7f0a0060
			public const int action_mode_bar = 2131361888;
			
			// aapt resource value: 0x7f0a005f
			public const int action_mode_bar_stub = 2131361887;
			
			// aapt resource value: 0x7f0a004a
			public const int action_mode_close_button = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int activity_chooser_view_content = 2131361867;
			
			// aapt resource value: 0x7f0a015a
			public const int add_page = 2131362138;
			
			// aapt resource value: 0x7f0a0054
			public const int alertTitle = 2131361876;
			
			// aapt resource value: 0x7f0a0026
			public const int always = 2131361830;
			
			// aapt resource value: 0x7f0a0079
			public const int app_grid_item_icon = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int app_grid_item_icon_mask = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int app_grid_item_name = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int app_panel_display_view = 2131361916;
			
			// aapt resource value: 0x7f0a007e
			public const int app_panel_dot = 2131361918;
			
			// aapt resource value: 0x7f0a007d
			public const int app_panel_flipper = 2131361917;
			
			// aapt resource value: 0x7f0a0078
			public const int app_panel_grid = 2131361912;
			
			// aapt resource value: 0x7f0a003a
			public const int arrow = 2131361850;
			
			// aapt resource value: 0x7f0a0022
			public const int beginning = 2131361826;
			
			// aapt resource value: 0x7f0a0008
			public const int bottom = 2131361800;
			
			// aapt resource value: 0x7f0a00cc
			public const int bottom_layout1 = 2131361996;
			
			// aapt resource value: 0x7f0a0156
			public const int bottom_panel = 2131362134;
			
			// aapt resource value: 0x7f0a00d7
			public const int button1 = 2131362007;
			
			// aapt resource value: 0x7f0a005a
			public const int buttonPanel = 2131361882;
			
			// aapt resource value: 0x7f0a00c6
			public const int button_album = 2131361990;
			
			// aapt resource value: 0x7f0a0157
			public const int button_cancel = 2131362135;
			
			// aapt resource value: 0x7f0a00cd
			public const int button_takepicture = 2131361997;
			
			// aapt resource value: 0x7f0a0158
			public const int button_torch = 2131362136;
			
			// aapt resource value: 0x7f0a00ac
			public const int calendar_grid = 2131361964;
			
			// aapt resource value: 0x7f0a0080
			public const int calendar_view = 2131361920;
			
			// aapt resource value: 0x7f0a007f
			public const int calendarr_pager = 2131361919;
			
			// aapt resource value: 0x7f0a00df
			public const int cancel_action = 2131362015;
			
			// aapt resource value: 0x7f0a014d
			public const int capture_container = 2131362125;
			
			// aapt resource value: 0x7f0a00c8
			public const int capture_container1 = 2131361992;
			
			// aapt resource value: 0x7f0a0150
			public const int capture_crop_view = 2131362128;
			
			// aapt resource value: 0x7f0a0152
			public const int capture_mask_bottom = 2131362130;
			
			// aapt resource value: 0x7f0a0153
			public const int capture_mask_left = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int capture_mask_right = 2131362132;
			
			// aapt resource value: 0x7f0a014f
			public const int capture_mask_top = 2131362127;
			
			// aapt resource value: 0x7f0a014e
			public const int capture_preview = 2131362126;
			
			// aapt resource value: 0x7f0a00c9
			public const int capture_preview1 = 2131361993;
			
			// aapt resource value: 0x7f0a0151
			public const int capture_scan_line = 2131362129;
			
			// aapt resource value: 0x7f0a0090
			public const int ccppage_control_img = 2131361936;
			
			// aapt resource value: 0x7f0a000f
			public const int center = 2131361807;
			
			// aapt resource value: 0x7f0a000d
			public const int center_horizontal = 2131361805;
			
			// aapt resource value: 0x7f0a000b
			public const int center_vertical = 2131361803;
			
			// aapt resource value: 0x7f0a008e
			public const int chatting_app_panel = 2131361934;
			
			// aapt resource value: 0x7f0a008b
			public const int chatting_attach_btn = 2131361931;
			
			// aapt resource value: 0x7f0a0097
			public const int chatting_avatar_iv = 2131361943;
			
			// aapt resource value: 0x7f0a0096
			public const int chatting_avatar_mask = 2131361942;
			
			// aapt resource value: 0x7f0a0091
			public const int chatting_bg_ll = 2131361937;
			
			// aapt resource value: 0x7f0a008d
			public const int chatting_bottom_panel = 2131361933;
			
			// aapt resource value: 0x7f0a0040
			public const int chatting_checkbox = 2131361856;
			
			// aapt resource value: 0x7f0a009f
			public const int chatting_click_area = 2131361951;
			
			// aapt resource value: 0x7f0a0092
			public const int chatting_content = 2131361938;
			
			// aapt resource value: 0x7f0a0041
			public const int chatting_content_area = 2131361857;
			
			// aapt resource value: 0x7f0a0087
			public const int chatting_content_et = 2131361927;
			
			// aapt resource value: 0x7f0a009b
			public const int chatting_content_itv = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int chatting_content_iv = 2131361948;
			
			// aapt resource value: 0x7f0a00a1
			public const int chatting_content_mask_iv = 2131361953;
			
			// aapt resource value: 0x7f0a0083
			public const int chatting_foot_bar_group = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int chatting_gift_btn = 2131361924;
			
			// aapt resource value: 0x7f0a009d
			public const int chatting_gift_desc = 2131361949;
			
			// aapt resource value: 0x7f0a008f
			public const int chatting_gift_panel = 2131361935;
			
			// aapt resource value: 0x7f0a0094
			public const int chatting_history_lv = 2131361940;
			
			// aapt resource value: 0x7f0a0042
			public const int chatting_maskview = 2131361858;
			
			// aapt resource value: 0x7f0a0085
			public const int chatting_mode_btn = 2131361925;
			
			// aapt resource value: 0x7f0a0093
			public const int chatting_pull_down_view = 2131361939;
			
			// aapt resource value: 0x7f0a008c
			public const int chatting_send_btn = 2131361932;
			
			// aapt resource value: 0x7f0a0089
			public const int chatting_send_group = 2131361929;
			
			// aapt resource value: 0x7f0a00a7
			public const int chatting_state_iv = 2131361959;
			
			// aapt resource value: 0x7f0a0098
			public const int chatting_time_tv = 2131361944;
			
			// aapt resource value: 0x7f0a009a
			public const int chatting_user_title = 2131361946;
			
			// aapt resource value: 0x7f0a0099
			public const int chatting_user_tv = 2131361945;
			
			// aapt resource value: 0x7f0a00a6
			public const int chatting_voice_anim = 2131361958;
			
			// aapt resource value: 0x7f0a00a3
			public const int chatting_voice_loading = 2131361955;
			
			// aapt resource value: 0x7f0a00a5
			public const int chatting_voice_play_anim_tv = 2131361957;
			
			// aapt resource value: 0x7f0a00a4
			public const int chatting_voice_play_content = 2131361956;
			
			// aapt resource value: 0x7f0a00ab
			public const int chatting_voice_sending = 2131361963;
			
			// aapt resource value: 0x7f0a00aa
			public const int chatting_voice_sending_bg = 2131361962;
			
			// aapt resource value: 0x7f0a008a
			public const int chatting_wordcount_tv = 2131361930;
			
			// aapt resource value: 0x7f0a005c
			public const int checkbox = 2131361884;
			
			// aapt resource value: 0x7f0a00b8
			public const int child_checkbox = 2131361976;
			
			// aapt resource value: 0x7f0a00f1
			public const int child_grid = 2131362033;
			
			// aapt resource value: 0x7f0a00b7
			public const int child_image = 2131361975;
			
			// aapt resource value: 0x7f0a00e5
			public const int chronometer = 2131362021;
			
			// aapt resource value: 0x7f0a0012
			public const int clip_horizontal = 2131361810;
			
			// aapt resource value: 0x7f0a0011
			public const int clip_vertical = 2131361809;
			
			// aapt resource value: 0x7f0a0028
			public const int collapseActionView = 2131361832;
			
			// aapt resource value: 0x7f0a0043
			public const int content = 2131361859;
			
			// aapt resource value: 0x7f0a00c5
			public const int contentFrame = 2131361989;
			
			// aapt resource value: 0x7f0a0055
			public const int contentPanel = 2131361877;
			
			// aapt resource value: 0x7f0a0059
			public const int custom = 2131361881;
			
			// aapt resource value: 0x7f0a0058
			public const int customPanel = 2131361880;
			
			// aapt resource value: 0x7f0a0061
			public const int decor_content_parent = 2131361889;
			
			// aapt resource value: 0x7f0a004e
			public const int default_activity_button = 2131361870;
			
			// aapt resource value: 0x7f0a0029
			public const int dialog = 2131361833;
			
			// aapt resource value: 0x7f0a0103
			public const int direct_share = 2131362051;
			
			// aapt resource value: 0x7f0a0021
			public const int disableHome = 2131361825;
			
			// aapt resource value: 0x7f0a00a2
			public const int downloading_pb = 2131361954;
			
			// aapt resource value: 0x7f0a002a
			public const int dropdown = 2131361834;
			
			// aapt resource value: 0x7f0a0065
			public const int edit_query = 2131361893;
			
			// aapt resource value: 0x7f0a0014
			public const int end = 2131361812;
			
			// aapt resource value: 0x7f0a00ea
			public const int end_padder = 2131362026;
			
			// aapt resource value: 0x7f0a0002
			public const int enterAlways = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int enterAlwaysCollapsed = 2131361795;
			
			// aapt resource value: 0x7f0a0001
			public const int exitUntilCollapsed = 2131361793;
			
			// aapt resource value: 0x7f0a004c
			public const int expand_activities_button = 2131361868;
			
			// aapt resource value: 0x7f0a005b
			public const int expanded_menu = 2131361883;
			
			// aapt resource value: 0x7f0a0010
			public const int fill = 2131361808;
			
			// aapt resource value: 0x7f0a000e
			public const int fill_horizontal = 2131361806;
			
			// aapt resource value: 0x7f0a000c
			public const int fill_vertical = 2131361804;
			
			// aapt resource value: 0x7f0a0018
			public const int @fixed = 2131361816;
			
			// aapt resource value: 0x7f0a00b6
			public const int framelayout = 2131361974;
			
			// aapt resource value: 0x7f0a00ae
			public const int gift_grid_item_icon = 2131361966;
			
			// aapt resource value: 0x7f0a00af
			public const int gift_grid_item_name = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int gift_grid_item_note = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public const int gift_panel_display_view = 2131361969;
			
			// aapt resource value: 0x7f0a00b5
			public const int gift_panel_dot = 2131361973;
			
			// aapt resource value: 0x7f0a00b4
			public const int gift_panel_flipper = 2131361972;
			
			// aapt resource value: 0x7f0a00ad
			public const int gift_panel_grid = 2131361965;
			
			// aapt resource value: 0x7f0a00b3
			public const int gift_panel_subtitle = 2131361971;
			
			// aapt resource value: 0x7f0a00b2
			public const int gift_panel_title = 2131361970;
			
			// aapt resource value: 0x7f0a00ba
			public const int group_count = 2131361978;
			
			// aapt resource value: 0x7f0a00b9
			public const int group_image = 2131361977;
			
			// aapt resource value: 0x7f0a00bb
			public const int group_title = 2131361979;
			
			// aapt resource value: 0x7f0a00eb
			public const int head_contentLayout = 2131362027;
			
			// aapt resource value: 0x7f0a0117
			public const int header = 2131362071;
			
			// aapt resource value: 0x7f0a0035
			public const int home = 2131361845;
			
			// aapt resource value: 0x7f0a001e
			public const int homeAsUp = 2131361822;
			
			// aapt resource value: 0x7f0a0044
			public const int horizontal = 2131361860;
			
			// aapt resource value: 0x7f0a0050
			public const int icon = 2131361872;
			
			// aapt resource value: 0x7f0a00cb
			public const int id_gallery = 2131361995;
			
			// aapt resource value: 0x7f0a0025
			public const int ifRoom = 2131361829;
			
			// aapt resource value: 0x7f0a004d
			public const int image = 2131361869;
			
			// aapt resource value: 0x7f0a00db
			public const int imageButton1 = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int imageButton2 = 2131362012;
			
			// aapt resource value: 0x7f0a00d5
			public const int imageButton3 = 2131362005;
			
			// aapt resource value: 0x7f0a00dd
			public const int imageView1 = 2131362013;
			
			// aapt resource value: 0x7f0a00a0
			public const int img_gif = 2131361952;
			
			// aapt resource value: 0x7f0a00d9
			public const int indicator = 2131362009;
			
			// aapt resource value: 0x7f0a00e9
			public const int info = 2131362025;
			
			// aapt resource value: 0x7f0a00ce
			public const int iv_head = 2131361998;
			
			// aapt resource value: 0x7f0a014b
			public const int iv_left = 2131362123;
			
			// aapt resource value: 0x7f0a0074
			public const int iv_title_label = 2131361908;
			
			// aapt resource value: 0x7f0a0073
			public const int iv_title_left = 2131361907;
			
			// aapt resource value: 0x7f0a0076
			public const int iv_title_right = 2131361910;
			
			// aapt resource value: 0x7f0a0075
			public const int iv_title_right2 = 2131361909;
			
			// aapt resource value: 0x7f0a00bd
			public const int layout_mask_icon = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int layout_mask_text = 2131361982;
			
			// aapt resource value: 0x7f0a0009
			public const int left = 2131361801;
			
			// aapt resource value: 0x7f0a0082
			public const int left_arrow = 2131361922;
			
			// aapt resource value: 0x7f0a00c7
			public const int light1 = 2131361991;
			
			// aapt resource value: 0x7f0a00e3
			public const int line1 = 2131362019;
			
			// aapt resource value: 0x7f0a00e7
			public const int line3 = 2131362023;
			
			// aapt resource value: 0x7f0a00d4
			public const int linearLayout1 = 2131362004;
			
			// aapt resource value: 0x7f0a00da
			public const int linearLayout2 = 2131362010;
			
			// aapt resource value: 0x7f0a001a
			public const int listMode = 2131361818;
			
			// aapt resource value: 0x7f0a0109
			public const int listView = 2131362057;
			
			// aapt resource value: 0x7f0a004f
			public const int list_item = 2131361871;
			
			// aapt resource value: 0x7f0a00c3
			public const int loadingImage = 2131361987;
			
			// aapt resource value: 0x7f0a00c1
			public const int loadingProgressBar = 2131361985;
			
			// aapt resource value: 0x7f0a00c4
			public const int loadingProgressWheel = 2131361988;
			
			// aapt resource value: 0x7f0a00ed
			public const int lvHeaderArrowIv = 2131362029;
			
			// aapt resource value: 0x7f0a00f0
			public const int lvHeaderLastUpdatedTv = 2131362032;
			
			// aapt resource value: 0x7f0a00ec
			public const int lvHeaderLinearLayout = 2131362028;
			
			// aapt resource value: 0x7f0a00ee
			public const int lvHeaderProgressBar = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int lvHeaderTipsTv = 2131362031;
			
			// aapt resource value: 0x7f0a0072
			public const int main_grid = 2131361906;
			
			// aapt resource value: 0x7f0a003e
			public const int main_tab_navigation_img = 2131361854;
			
			// aapt resource value: 0x7f0a003d
			public const int main_tab_root = 2131361853;
			
			// aapt resource value: 0x7f0a00e1
			public const int media_actions = 2131362017;
			
			// aapt resource value: 0x7f0a00bc
			public const int message_layout_mask = 2131361980;
			
			// aapt resource value: 0x7f0a0023
			public const int middle = 2131361827;
			
			// aapt resource value: 0x7f0a0016
			public const int mini = 2131361814;
			
			// aapt resource value: 0x7f0a002f
			public const int multiply = 2131361839;
			
			// aapt resource value: 0x7f0a0095
			public const int nav_footer = 2131361941;
			
			// aapt resource value: 0x7f0a0024
			public const int never = 2131361828;
			
			// aapt resource value: 0x7f0a0004
			public const int none = 2131361796;
			
			// aapt resource value: 0x7f0a0015
			public const int normal = 2131361813;
			
			// aapt resource value: 0x7f0a0101
			public const int open_share = 2131362049;
			
			// aapt resource value: 0x7f0a00d8
			public const int pager = 2131362008;
			
			// aapt resource value: 0x7f0a0006
			public const int parallax = 2131361798;
			
			// aapt resource value: 0x7f0a0100
			public const int parent = 2131362048;
			
			// aapt resource value: 0x7f0a0051
			public const int parentPanel = 2131361873;
			
			// aapt resource value: 0x7f0a00ca
			public const int picture_layout1 = 2131361994;
			
			// aapt resource value: 0x7f0a0005
			public const int pin = 2131361797;
			
			// aapt resource value: 0x7f0a0102
			public const int post_share = 2131362050;
			
			// aapt resource value: 0x7f0a0145
			public const int progressBar1 = 2131362117;
			
			// aapt resource value: 0x7f0a0122
			public const int progress_bar_parent = 2131362082;
			
			// aapt resource value: 0x7f0a0036
			public const int progress_circular = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int progress_horizontal = 2131361847;
			
			// aapt resource value: 0x7f0a003c
			public const int radio = 2131361852;
			
			// aapt resource value: 0x7f0a0159
			public const int random = 2131362137;
			
			// aapt resource value: 0x7f0a015b
			public const int remove_page = 2131362139;
			
			// aapt resource value: 0x7f0a000a
			public const int right = 2131361802;
			
			// aapt resource value: 0x7f0a0081
			public const int right_arrow = 2131361921;
			
			// aapt resource value: 0x7f0a014a
			public const int rl_title = 2131362122;
			
			// aapt resource value: 0x7f0a0155
			public const int scan = 2131362133;
			
			// aapt resource value: 0x7f0a0030
			public const int screen = 2131361840;
			
			// aapt resource value: 0x7f0a0000
			public const int scroll = 2131361792;
			
			// aapt resource value: 0x7f0a0056
			public const int scrollView = 2131361878;
			
			// aapt resource value: 0x7f0a0017
			public const int scrollable = 2131361815;
			
			// aapt resource value: 0x7f0a0067
			public const int search_badge = 2131361895;
			
			// aapt resource value: 0x7f0a0066
			public const int search_bar = 2131361894;
			
			// aapt resource value: 0x7f0a0068
			public const int search_button = 2131361896;
			
			// aapt resource value: 0x7f0a006d
			public const int search_close_btn = 2131361901;
			
			// aapt resource value: 0x7f0a0069
			public const int search_edit_frame = 2131361897;
			
			// aapt resource value: 0x7f0a006f
			public const int search_go_btn = 2131361903;
			
			// aapt resource value: 0x7f0a006a
			public const int search_mag_icon = 2131361898;
			
			// aapt resource value: 0x7f0a006b
			public const int search_plate = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int search_src_text = 2131361900;
			
			// aapt resource value: 0x7f0a0108
			public const int search_text = 2131362056;
			
			// aapt resource value: 0x7f0a0070
			public const int search_voice_btn = 2131361904;
			
			// aapt resource value: 0x7f0a0106
			public const int section = 2131362054;
			
			// aapt resource value: 0x7f0a0071
			public const int select_dialog_listview = 2131361905;
			
			// aapt resource value: 0x7f0a0105
			public const int share_all_platform = 2131362053;
			
			// aapt resource value: 0x7f0a0104
			public const int share_multi = 2131362052;
			
			// aapt resource value: 0x7f0a005d
			public const int shortcut = 2131361885;
			
			// aapt resource value: 0x7f0a0020
			public const int showCustom = 2131361824;
			
			// aapt resource value: 0x7f0a001d
			public const int showHome = 2131361821;
			
			// aapt resource value: 0x7f0a001f
			public const int showTitle = 2131361823;
			
			// aapt resource value: 0x7f0a010a
			public const int slideBar = 2131362058;
			
			// aapt resource value: 0x7f0a00c0
			public const int snackbar_action = 2131361984;
			
			// aapt resource value: 0x7f0a00bf
			public const int snackbar_text = 2131361983;
			
			// aapt resource value: 0x7f0a0038
			public const int split_action_bar = 2131361848;
			
			// aapt resource value: 0x7f0a002e
			public const int src_atop = 2131361838;
			
			// aapt resource value: 0x7f0a002d
			public const int src_in = 2131361837;
			
			// aapt resource value: 0x7f0a002c
			public const int src_over = 2131361836;
			
			// aapt resource value: 0x7f0a0013
			public const int start = 2131361811;
			
			// aapt resource value: 0x7f0a00e0
			public const int status_bar_latest_event_content = 2131362016;
			
			// aapt resource value: 0x7f0a006e
			public const int submit_area = 2131361902;
			
			// aapt resource value: 0x7f0a003b
			public const int switchbutton = 2131361851;
			
			// aapt resource value: 0x7f0a001b
			public const int tabMode = 2131361819;
			
			// aapt resource value: 0x7f0a00e8
			public const int text = 2131362024;
			
			// aapt resource value: 0x7f0a00e6
			public const int text2 = 2131362022;
			
			// aapt resource value: 0x7f0a0057
			public const int textSpacerNoButtons = 2131361879;
			
			// aapt resource value: 0x7f0a00d6
			public const int textView1 = 2131362006;
			
			// aapt resource value: 0x7f0a00c2
			public const int textViewStatus = 2131361986;
			
			// aapt resource value: 0x7f0a0086
			public const int text_panel_ll = 2131361926;
			
			// aapt resource value: 0x7f0a00e4
			public const int time = 2131362020;
			
			// aapt resource value: 0x7f0a003f
			public const int title = 2131361855;
			
			// aapt resource value: 0x7f0a0053
			public const int title_template = 2131361875;
			
			// aapt resource value: 0x7f0a0007
			public const int top = 2131361799;
			
			// aapt resource value: 0x7f0a0052
			public const int topPanel = 2131361874;
			
			// aapt resource value: 0x7f0a0046
			public const int triangle = 2131361862;
			
			// aapt resource value: 0x7f0a00d3
			public const int tv_action = 2131362003;
			
			// aapt resource value: 0x7f0a00d2
			public const int tv_department = 2131362002;
			
			// aapt resource value: 0x7f0a00d1
			public const int tv_hospital = 2131362001;
			
			// aapt resource value: 0x7f0a00cf
			public const int tv_name = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int tv_title = 2131362000;
			
			// aapt resource value: 0x7f0a014c
			public const int tv_title_info = 2131362124;
			
			// aapt resource value: 0x7f0a0077
			public const int tv_title_right = 2131361911;
			
			// aapt resource value: 0x7f0a010d
			public const int umeng_socialize_alert_body = 2131362061;
			
			// aapt resource value: 0x7f0a010f
			public const int umeng_socialize_alert_button = 2131362063;
			
			// aapt resource value: 0x7f0a010e
			public const int umeng_socialize_alert_footer = 2131362062;
			
			// aapt resource value: 0x7f0a00f7
			public const int umeng_socialize_avatar_imv = 2131362039;
			
			// aapt resource value: 0x7f0a0116
			public const int umeng_socialize_bind_cancel = 2131362070;
			
			// aapt resource value: 0x7f0a0114
			public const int umeng_socialize_bind_douban = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int umeng_socialize_bind_no_tip = 2131362069;
			
			// aapt resource value: 0x7f0a0110
			public const int umeng_socialize_bind_qzone = 2131362064;
			
			// aapt resource value: 0x7f0a0113
			public const int umeng_socialize_bind_renren = 2131362067;
			
			// aapt resource value: 0x7f0a0112
			public const int umeng_socialize_bind_sina = 2131362066;
			
			// aapt resource value: 0x7f0a0111
			public const int umeng_socialize_bind_tel = 2131362065;
			
			// aapt resource value: 0x7f0a011a
			public const int umeng_socialize_first_area = 2131362074;
			
			// aapt resource value: 0x7f0a0119
			public const int umeng_socialize_first_area_title = 2131362073;
			
			// aapt resource value: 0x7f0a011f
			public const int umeng_socialize_follow = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int umeng_socialize_follow_check = 2131362080;
			
			// aapt resource value: 0x7f0a0126
			public const int umeng_socialize_follow_layout = 2131362086;
			
			// aapt resource value: 0x7f0a011d
			public const int umeng_socialize_full_alert_dialog_divider = 2131362077;
			
			// aapt resource value: 0x7f0a00f9
			public const int umeng_socialize_full_alert_dialog_item_icon = 2131362041;
			
			// aapt resource value: 0x7f0a00fb
			public const int umeng_socialize_full_alert_dialog_item_status = 2131362043;
			
			// aapt resource value: 0x7f0a00fa
			public const int umeng_socialize_full_alert_dialog_item_text = 2131362042;
			
			// aapt resource value: 0x7f0a0107
			public const int umeng_socialize_line_serach = 2131362055;
			
			// aapt resource value: 0x7f0a00f4
			public const int umeng_socialize_list_fds = 2131362036;
			
			// aapt resource value: 0x7f0a00f6
			public const int umeng_socialize_list_fds_root = 2131362038;
			
			// aapt resource value: 0x7f0a00f5
			public const int umeng_socialize_list_progress = 2131362037;
			
			// aapt resource value: 0x7f0a00f3
			public const int umeng_socialize_list_recently_fds_root = 2131362035;
			
			// aapt resource value: 0x7f0a0128
			public const int umeng_socialize_location_ic = 2131362088;
			
			// aapt resource value: 0x7f0a0129
			public const int umeng_socialize_location_progressbar = 2131362089;
			
			// aapt resource value: 0x7f0a00fe
			public const int umeng_socialize_platforms_lv = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int umeng_socialize_platforms_lv_second = 2131362047;
			
			// aapt resource value: 0x7f0a0130
			public const int umeng_socialize_post_fetch_image = 2131362096;
			
			// aapt resource value: 0x7f0a010b
			public const int umeng_socialize_progress = 2131362059;
			
			// aapt resource value: 0x7f0a011c
			public const int umeng_socialize_second_area = 2131362076;
			
			// aapt resource value: 0x7f0a011b
			public const int umeng_socialize_second_area_title = 2131362075;
			
			// aapt resource value: 0x7f0a012a
			public const int umeng_socialize_share_at = 2131362090;
			
			// aapt resource value: 0x7f0a0125
			public const int umeng_socialize_share_bottom_area = 2131362085;
			
			// aapt resource value: 0x7f0a012e
			public const int umeng_socialize_share_edittext = 2131362094;
			
			// aapt resource value: 0x7f0a00fd
			public const int umeng_socialize_share_info = 2131362045;
			
			// aapt resource value: 0x7f0a0127
			public const int umeng_socialize_share_location = 2131362087;
			
			// aapt resource value: 0x7f0a012b
			public const int umeng_socialize_share_previewImg = 2131362091;
			
			// aapt resource value: 0x7f0a012d
			public const int umeng_socialize_share_previewImg_progressbar = 2131362093;
			
			// aapt resource value: 0x7f0a012c
			public const int umeng_socialize_share_previewImg_remove = 2131362092;
			
			// aapt resource value: 0x7f0a0123
			public const int umeng_socialize_share_root = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int umeng_socialize_share_titlebar = 2131362084;
			
			// aapt resource value: 0x7f0a012f
			public const int umeng_socialize_share_word_num = 2131362095;
			
			// aapt resource value: 0x7f0a0131
			public const int umeng_socialize_shareboard_image = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int umeng_socialize_shareboard_pltform_name = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int umeng_socialize_spinner_img = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int umeng_socialize_spinner_txt = 2131362100;
			
			// aapt resource value: 0x7f0a00f2
			public const int umeng_socialize_switcher = 2131362034;
			
			// aapt resource value: 0x7f0a00f8
			public const int umeng_socialize_text_view = 2131362040;
			
			// aapt resource value: 0x7f0a010c
			public const int umeng_socialize_tipinfo = 2131362060;
			
			// aapt resource value: 0x7f0a00fc
			public const int umeng_socialize_title = 2131362044;
			
			// aapt resource value: 0x7f0a0135
			public const int umeng_socialize_title_bar_leftBt = 2131362101;
			
			// aapt resource value: 0x7f0a0136
			public const int umeng_socialize_title_bar_middleTv = 2131362102;
			
			// aapt resource value: 0x7f0a0137
			public const int umeng_socialize_title_bar_middle_tab = 2131362103;
			
			// aapt resource value: 0x7f0a013a
			public const int umeng_socialize_title_bar_rightBt = 2131362106;
			
			// aapt resource value: 0x7f0a013b
			public const int umeng_socialize_title_bar_rightBt_progress = 2131362107;
			
			// aapt resource value: 0x7f0a0138
			public const int umeng_socialize_title_middle_left = 2131362104;
			
			// aapt resource value: 0x7f0a0139
			public const int umeng_socialize_title_middle_right = 2131362105;
			
			// aapt resource value: 0x7f0a011e
			public const int umeng_socialize_titlebar = 2131362078;
			
			// aapt resource value: 0x7f0a0118
			public const int umeng_xp_ScrollView = 2131362072;
			
			// aapt resource value: 0x7f0a0047
			public const int underline = 2131361863;
			
			// aapt resource value: 0x7f0a0039
			public const int up = 2131361849;
			
			// aapt resource value: 0x7f0a00a8
			public const int uploading_pb = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int uploading_tv = 2131361961;
			
			// aapt resource value: 0x7f0a009e
			public const int uploading_view = 2131361950;
			
			// aapt resource value: 0x7f0a001c
			public const int useLogo = 2131361820;
			
			// aapt resource value: 0x7f0a0045
			public const int vertical = 2131361861;
			
			// aapt resource value: 0x7f0a0019
			public const int view_offset_helper = 2131361817;
			
			// aapt resource value: 0x7f0a013e
			public const int voice_rcd_hint_anim = 2131362110;
			
			// aapt resource value: 0x7f0a013d
			public const int voice_rcd_hint_anim_area = 2131362109;
			
			// aapt resource value: 0x7f0a0141
			public const int voice_rcd_hint_cancel_area = 2131362113;
			
			// aapt resource value: 0x7f0a0142
			public const int voice_rcd_hint_cancel_icon = 2131362114;
			
			// aapt resource value: 0x7f0a0140
			public const int voice_rcd_hint_cancel_icon_small = 2131362112;
			
			// aapt resource value: 0x7f0a0143
			public const int voice_rcd_hint_cancel_text = 2131362115;
			
			// aapt resource value: 0x7f0a0144
			public const int voice_rcd_hint_loading = 2131362116;
			
			// aapt resource value: 0x7f0a013c
			public const int voice_rcd_hint_rcding = 2131362108;
			
			// aapt resource value: 0x7f0a0146
			public const int voice_rcd_hint_tooshort = 2131362118;
			
			// aapt resource value: 0x7f0a013f
			public const int voice_rcd_normal_wording = 2131362111;
			
			// aapt resource value: 0x7f0a0088
			public const int voice_record_bt = 2131361928;
			
			// aapt resource value: 0x7f0a0121
			public const int webView = 2131362081;
			
			// aapt resource value: 0x7f0a0148
			public const int wheelcity_city = 2131362120;
			
			// aapt resource value: 0x7f0a0147
			public const int wheelcity_country = 2131362119;
			
			// aapt resource value: 0x7f0a0149
			public const int wheelcity_country_name = 2131362121;
			
			// aapt resource value: 0x7f0a0027
			public const int withText = 2131361831;
			
			// aapt resource value: 0x7f0a002b
			public const int wrap_content = 2131361835;
			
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
			
			// aapt resource value: 0x7f080002
			public const int abc_config_activityDefaultDur = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int abc_config_activityShortDur = 2131230723;
			
			// aapt resource value: 0x7f080001
			public const int abc_max_action_buttons = 2131230721;
			
			// aapt resource value: 0x7f080004
			public const int cancel_button_image_alpha = 2131230724;
			
			// aapt resource value: 0x7f080006
			public const int default_circle_indicator_orientation = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int default_title_indicator_footer_indicator_style = 2131230727;
			
			// aapt resource value: 0x7f080000
			public const int snackbar_text_max_lines = 2131230720;
			
			// aapt resource value: 0x7f080005
			public const int status_bar_notification_info_maxnum = 2131230725;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_expanded_menu_layout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_list_menu_item_checkbox = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_icon = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_layout = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_radio = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_popup_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_screen_content_include = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_screen_simple = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_simple_overlay_action_mode = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_toolbar = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_select_dialog_material = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_simple_dropdown_hint = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int activity_main = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int activity_title = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int app_grid = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int app_grid_item = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int app_panel = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int calendar_pager = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int calendar_pager_layout = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int calendar_picker = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int ccp_chatting_footer2 = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int ccppage_control_image = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int chatting_activity = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int chatting_item_avatar_from = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int chatting_item_avatar_to = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int chatting_item_from = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int chatting_item_from_gift = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int chatting_item_from_picture = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int chatting_item_from_voice = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int chatting_item_system = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int chatting_item_to = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int chatting_item_to_gift = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int chatting_item_to_picture = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int chatting_item_to_voice = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int design_navigation_item = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int design_navigation_item_header = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int design_navigation_item_separator = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int design_navigation_item_subheader = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int design_navigation_menu = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int dialog = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int extcalendar_pager_layout = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int extcalendar_picker = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int extdialog = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int extmonth = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int extweek = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int gift_grid = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int gift_grid_item = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int gift_panel = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int grid_child_item = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int grid_group_item = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int include_message_newmask = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int layout_snackbar = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int layout_snackbar_include = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int layout_tab_icon = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int layout_tab_text = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int loading = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int loadingimage = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int loadingprogress = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int month = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int NewCameraActivityLayout = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int NewCameraFragmentLayout = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int NewCameraOverLayout = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int NewDoctorCell = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int NewPreviewActivity = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int NewPreviewFragment = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int notification_media_action = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int notification_media_cancel_action = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int notification_template_big_media = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int notification_template_big_media_narrow = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int notification_template_lines = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int notification_template_media = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int notification_template_part_chronometer = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int notification_template_part_time = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int pull_to_refresh = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int select_dialog_item_material = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int select_dialog_multichoice_material = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int select_dialog_singlechoice_material = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int show_image_activity = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int simple_tabs = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int support_simple_spinner_dropdown_item = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int themed_circles = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int umeng_bak_at_list = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int umeng_bak_at_list_item = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int umeng_bak_platform_item_simple = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int umeng_bak_platform_selector_dialog = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int umeng_example_socialize_sharemod_example = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int umeng_socialize_at_item = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int umeng_socialize_at_overlay = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int umeng_socialize_at_view = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int umeng_socialize_base_alert_dialog = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int umeng_socialize_base_alert_dialog_button = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int umeng_socialize_bind_select_dialog = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int umeng_socialize_composer_header = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int umeng_socialize_failed_load_page = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int umeng_socialize_full_alert_dialog = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int umeng_socialize_full_alert_dialog_item = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int umeng_socialize_full_curtain = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int umeng_socialize_oauth_dialog = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int umeng_socialize_post_share = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int umeng_socialize_shareboard_item = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int umeng_socialize_simple_spinner_item = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int umeng_socialize_titile_bar = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int voice_rcd_hint_window2 = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int vpi__tab = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int week = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int wheelcity_cities_layout = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int wheelcity_country_layout = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int ZxingOverlay = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int zxingscanneractivitylayout = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int zxingscannerfragmentlayout = 2130903162;
			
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
			public const int menu = 2131558400;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
	}
}
#pragma warning restore 1591
