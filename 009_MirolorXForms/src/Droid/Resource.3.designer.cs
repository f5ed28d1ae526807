#pragma warning disable 1591

namespace Mirolor.XForms.Droid {
    public partial class Resource {
        public partial class Dimension {
            
            static Dimension()
            {
                ActionBarTextSize = 2131165365;
                AddressScrollBarWidth = 2131165346;
                BasicPaddingSize = 2131165299;
                BigTextSize = 2131165307;
                ButtonCornerSize = 2131165319;
                ChatAvatarWrapSize = 2131165380;
                ChattingContentMinHeight = 2131165329;
                ChattingFootEditMaxHeigh = 2131165335;
                ChattingFootEditMinHeigh = 2131165336;
                ChattingFootPaddingBottom = 2131165333;
                ChattingFootSendHeight = 2131165337;
                ChattingFootSendMargin = 2131165334;
                ChattingFootSendMinWidth = 2131165340;
                ChattingFootSmallerPadding = 2131165339;
                ChattingFootSwitcherWidth = 2131165332;
                ChattingFootVoiceHeight = 2131165338;
                CheckBoxHeight = 2131165331;
                CheckBoxWidth = 2131165330;
                ContactAvatarSize = 2131165362;
                ContactListHeight = 2131165363;
                DefaultActionbarHeightLand = 2131165321;
                DefaultActionbarHeightPort = 2131165320;
                DefaultTabbarHeight = 2131165310;
                DividerHeight = 2131165314;
                Emoji_icon_size = 2131165382;
                FixedTitleWidth = 2131165345;
                HintTextSize = 2131165301;
                InputEditTextMinHeight = 2131165298;
                LargePadding = 2131165316;
                LargerPadding = 2131165315;
                LargestListHeight = 2131165324;
                LargestPadding = 2131165304;
                LittlePadding = 2131165344;
                MediumListHeight = 2131165364;
                MinDialogWidth = 2131165375;
                NormalAvatarSize = 2131165326;
                NormalAvatarWrapSize = 2131165322;
                NormalButtonHeight = 2131165313;
                NormalButtonWidth = 2131165374;
                NormalIconSize = 2131165370;
                NormalListHeight = 2131165323;
                NormalPadding = 2131165300;
                NormalTextSize = 2131165297;
                OneDPPadding = 2131165327;
                SmallAvatarSize = 2131165381;
                SmallButtonHeight = 2131165318;
                SmallButtonWidth = 2131165317;
                SmallListHeight = 2131165303;
                SmallPadding = 2131165302;
                SmallTextSize = 2131165305;
                SmallerPadding = 2131165325;
                SmallerTextSize = 2131165328;
                SmallestPadding = 2131165308;
                SmallestTextSize = 2131165309;
                TitleTextSize = 2131165360;
                abc_action_bar_content_inset_material = 2131165222;
                abc_action_bar_default_height = 2131165290;
                abc_action_bar_default_height_material = 2131165211;
                abc_action_bar_default_padding_material = 2131165212;
                abc_action_bar_icon_vertical_padding = 2131165291;
                abc_action_bar_icon_vertical_padding_material = 2131165226;
                abc_action_bar_navigation_padding_start_material = 2131165223;
                abc_action_bar_overflow_padding_end_material = 2131165224;
                abc_action_bar_overflow_padding_start_material = 2131165227;
                abc_action_bar_progress_bar_size = 2131165213;
                abc_action_bar_stacked_max_height = 2131165228;
                abc_action_bar_stacked_tab_max_width = 2131165229;
                abc_action_bar_subtitle_bottom_margin = 2131165295;
                abc_action_bar_subtitle_bottom_margin_material = 2131165230;
                abc_action_bar_subtitle_text_size = 2131165293;
                abc_action_bar_subtitle_top_margin = 2131165294;
                abc_action_bar_subtitle_top_margin_material = 2131165231;
                abc_action_bar_title_text_size = 2131165292;
                abc_action_button_min_height_material = 2131165232;
                abc_action_button_min_width = 2131165296;
                abc_action_button_min_width_material = 2131165233;
                abc_action_button_min_width_overflow_material = 2131165234;
                abc_alert_dialog_button_bar_height = 2131165210;
                abc_button_inset_horizontal_material = 2131165235;
                abc_button_inset_vertical_material = 2131165236;
                abc_button_padding_horizontal_material = 2131165237;
                abc_button_padding_vertical_material = 2131165238;
                abc_config_prefDialogWidth = 2131165216;
                abc_control_corner_material = 2131165239;
                abc_control_inset_material = 2131165240;
                abc_control_padding_material = 2131165241;
                abc_dialog_list_padding_vertical_material = 2131165242;
                abc_dialog_min_width_major = 2131165243;
                abc_dialog_min_width_minor = 2131165244;
                abc_dialog_padding_material = 2131165245;
                abc_dialog_padding_top_material = 2131165246;
                abc_disabled_alpha_material_dark = 2131165247;
                abc_disabled_alpha_material_light = 2131165248;
                abc_dropdownitem_icon_width = 2131165249;
                abc_dropdownitem_text_padding_left = 2131165250;
                abc_dropdownitem_text_padding_right = 2131165251;
                abc_edit_text_inset_bottom_material = 2131165252;
                abc_edit_text_inset_horizontal_material = 2131165253;
                abc_edit_text_inset_top_material = 2131165254;
                abc_floating_window_z = 2131165255;
                abc_list_item_padding_horizontal_material = 2131165256;
                abc_panel_menu_list_width = 2131165257;
                abc_search_view_preferred_width = 2131165258;
                abc_search_view_text_min_width = 2131165217;
                abc_switch_padding = 2131165225;
                abc_text_size_body_1_material = 2131165259;
                abc_text_size_body_2_material = 2131165260;
                abc_text_size_button_material = 2131165261;
                abc_text_size_caption_material = 2131165262;
                abc_text_size_display_1_material = 2131165263;
                abc_text_size_display_2_material = 2131165264;
                abc_text_size_display_3_material = 2131165265;
                abc_text_size_display_4_material = 2131165266;
                abc_text_size_headline_material = 2131165267;
                abc_text_size_large_material = 2131165268;
                abc_text_size_medium_material = 2131165269;
                abc_text_size_menu_material = 2131165270;
                abc_text_size_small_material = 2131165271;
                abc_text_size_subhead_material = 2131165272;
                abc_text_size_subtitle_material_toolbar = 2131165214;
                abc_text_size_title_material = 2131165273;
                abc_text_size_title_material_toolbar = 2131165215;
                activity_horizontal_margin = 2131165288;
                activity_vertical_margin = 2131165289;
                alphabet_size = 2131165279;
                appbar_elevation = 2131165192;
                big_horizontal_progress_height = 2131165306;
                bladeview_fontsize = 2131165371;
                bladeview_popup_fontsize = 2131165372;
                bladeview_popup_height = 2131165373;
                btn_topbar_layout_minwidth = 2131165355;
                btn_topbar_marginHorizontal = 2131165356;
                btn_topbar_minwidth = 2131165357;
                btn_topbar_paddingHorizontal = 2131165358;
                calendar_day_headers_paddingbottom = 2131165282;
                calendar_day_headers_paddingtop = 2131165287;
                calendar_month_title_bottommargin = 2131165284;
                calendar_month_topmargin = 2131165283;
                calendar_text_medium = 2131165285;
                calendar_text_small = 2131165286;
                ccp_button_text_size = 2131165311;
                default_circle_indicator_radius = 2131165383;
                default_circle_indicator_stroke_width = 2131165384;
                default_title_indicator_clip_padding = 2131165385;
                default_title_indicator_footer_indicator_height = 2131165387;
                default_title_indicator_footer_indicator_underline_padding = 2131165388;
                default_title_indicator_footer_line_height = 2131165386;
                default_title_indicator_footer_padding = 2131165389;
                default_title_indicator_text_size = 2131165390;
                default_title_indicator_title_padding = 2131165391;
                default_title_indicator_top_padding = 2131165392;
                dialog_edittext_height = 2131165368;
                dialog_fixed_height_major = 2131165218;
                dialog_fixed_height_minor = 2131165219;
                dialog_fixed_width_major = 2131165220;
                dialog_fixed_width_minor = 2131165221;
                dialog_padding = 2131165367;
                dialog_round_radius = 2131165366;
                disabled_alpha_material_dark = 2131165274;
                disabled_alpha_material_light = 2131165275;
                emoji_largh_item_height = 2131165342;
                emoji_panel_tab_height = 2131165341;
                emoji_panel_tab_image_size = 2131165343;
                fab_border_width = 2131165193;
                fab_content_size = 2131165194;
                fab_elevation = 2131165195;
                fab_size_mini = 2131165196;
                fab_size_normal = 2131165197;
                fab_translation_z_pressed = 2131165198;
                message_editor_hight = 2131165379;
                navigation_elevation = 2131165199;
                navigation_icon_padding = 2131165200;
                navigation_icon_size = 2131165201;
                navigation_max_width = 2131165202;
                navigation_padding_bottom = 2131165203;
                navigation_padding_top_default = 2131165191;
                navigation_separator_vertical_padding = 2131165204;
                notification_large_icon_height = 2131165276;
                notification_large_icon_width = 2131165277;
                notification_subtext_size = 2131165278;
                popup_menu_image_margin_bottom = 2131165353;
                popup_menu_image_margin_left = 2131165350;
                popup_menu_image_margin_right = 2131165352;
                popup_menu_image_margin_top = 2131165351;
                popup_menu_item_height = 2131165348;
                popup_menu_item_minHeight = 2131165349;
                popup_menu_item_width = 2131165347;
                primary_text_size = 2131165312;
                shape_corners = 2131165378;
                snackbar_action_inline_max_width = 2131165184;
                snackbar_background_corner_radius = 2131165185;
                snackbar_elevation = 2131165205;
                snackbar_extra_spacing_horizontal = 2131165186;
                snackbar_max_width = 2131165187;
                snackbar_min_width = 2131165188;
                snackbar_padding_horizontal = 2131165206;
                snackbar_padding_vertical = 2131165207;
                snackbar_padding_vertical_2lines = 2131165189;
                snackbar_text_size = 2131165208;
                tab_max_width = 2131165209;
                tab_min_width = 2131165190;
                text_list_desc = 2131165377;
                text_list_title = 2131165376;
                text_view_content = 2131165369;
                topbar_content_height = 2131165354;
                topbar_height = 2131165359;
                umeng_socialize_pad_window_height = 2131165280;
                umeng_socialize_pad_window_width = 2131165281;
                view_space = 2131165361;
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension()
            {
            }
        }
        
        public partial class Drawable {
            
             public static int abc_ab_share_pack_mtrl_alpha;

             public static int abc_btn_borderless_material;

             public static int abc_btn_check_material;

             public static int abc_btn_check_to_on_mtrl_000;

             public static int abc_btn_check_to_on_mtrl_015;

             public static int abc_btn_default_mtrl_shape;

             public static int abc_btn_radio_material;

             public static int abc_btn_radio_to_on_mtrl_000;

             public static int abc_btn_radio_to_on_mtrl_015;

             public static int abc_btn_rating_star_off_mtrl_alpha;

             public static int abc_btn_rating_star_on_mtrl_alpha;

             public static int abc_btn_switch_to_on_mtrl_00001;

             public static int abc_btn_switch_to_on_mtrl_00012;

             public static int abc_cab_background_internal_bg;

             public static int abc_cab_background_top_material;

             public static int abc_cab_background_top_mtrl_alpha;

             public static int abc_dialog_material_background_dark;

             public static int abc_dialog_material_background_light;

             public static int abc_edit_text_material;

             public static int abc_ic_ab_back_mtrl_am_alpha;

             public static int abc_ic_clear_mtrl_alpha;

             public static int abc_ic_commit_search_api_mtrl_alpha;

             public static int abc_ic_go_search_api_mtrl_alpha;

             public static int abc_ic_menu_copy_mtrl_am_alpha;

             public static int abc_ic_menu_cut_mtrl_alpha;

             public static int abc_ic_menu_moreoverflow_mtrl_alpha;

             public static int abc_ic_menu_paste_mtrl_am_alpha;

             public static int abc_ic_menu_selectall_mtrl_alpha;

             public static int abc_ic_menu_share_mtrl_alpha;

             public static int abc_ic_search_api_mtrl_alpha;

             public static int abc_ic_voice_search_api_mtrl_alpha;

             public static int abc_item_background_holo_dark;

             public static int abc_item_background_holo_light;

             public static int abc_list_divider_mtrl_alpha;

             public static int abc_list_focused_holo;

             public static int abc_list_longpressed_holo;

             public static int abc_list_pressed_holo_dark;

             public static int abc_list_pressed_holo_light;

             public static int abc_list_selector_background_transition_holo_dark;

             public static int abc_list_selector_background_transition_holo_light;

             public static int abc_list_selector_disabled_holo_dark;

             public static int abc_list_selector_disabled_holo_light;

             public static int abc_list_selector_holo_dark;

             public static int abc_list_selector_holo_light;

             public static int abc_menu_hardkey_panel_mtrl_mult;

             public static int abc_popup_background_mtrl_mult;

             public static int abc_ratingbar_full_material;

             public static int abc_spinner_mtrl_am_alpha;

             public static int abc_spinner_textfield_background_material;

             public static int abc_switch_thumb_material;

             public static int abc_switch_track_mtrl_alpha;

             public static int abc_tab_indicator_material;

             public static int abc_tab_indicator_mtrl_alpha;

             public static int abc_text_cursor_mtrl_alpha;

             public static int abc_textfield_activated_mtrl_alpha;

             public static int abc_textfield_default_mtrl_alpha;

             public static int abc_textfield_search_activated_mtrl_alpha;

             public static int abc_textfield_search_default_mtrl_alpha;

             public static int abc_textfield_search_material;

             public static int ad16;

             public static int albums_bg;

             public static int albums_icon_bg;

             public static int amp1;

             public static int amp2;

             public static int amp3;

             public static int amp4;

             public static int amp5;

             public static int amp6;

             public static int amp7;

             public static int anim_loading_xml;

             public static int app_panel_pic_icon_shade_normal;

             public static int app_panel_pic_icon_shade_pressed;

             public static int app_panel_shade;

             public static int base_loading_large_anim;

             public static int blue_iv;

             public static int blue_iv_darker;

             public static int bottombar_bg;

             public static int btn_more_h;

             public static int btn_more_n;

             public static int btn_shutter;

             public static int btn_titile_back_xml;

             public static int button_flower_default;

             public static int button_flower_pressed;

             public static int calendar_bg_selector;

             public static int capability_file_icon;

             public static int ccp_chat_listitem;

             public static int ccp_trans;

             public static int chat_from_bg_normal;

             public static int chat_from_bg_pressed;

             public static int chat_from_img_bg_normal;

             public static int chat_from_img_bg_pressed;

             public static int chat_gift_to_bg;

             public static int chat_gift_to_bg_normal;

             public static int chat_gift_to_bg_pressed;

             public static int chat_send_btn;

             public static int chat_tips_bg;

             public static int chat_to_bg_normal;

             public static int chat_to_bg_pressed;

             public static int chat_to_img_bg_normal;

             public static int chat_to_img_bg_pressed;

             public static int chatfrom_bg;

             public static int chatfrom_bg_voice_downloading;

             public static int chatfrom_img_bg;

             public static int chatfrom_voice_playing;

             public static int chatfrom_voice_playing_f1;

             public static int chatfrom_voice_playing_f2;

             public static int chatfrom_voice_playing_f3;

             public static int chatting_biaoqing_operation_enabled;

             public static int chatting_biaoqing_operation_normal;

             public static int chatting_gift_btn;

             public static int chatting_setmode_biaoqing_btn;

             public static int chatting_setmode_keyboard_btn;

             public static int chatting_setmode_keyboard_btn_normal;

             public static int chatting_setmode_keyboard_btn_pressed;

             public static int chatting_setmode_voice_btn;

             public static int chatting_setmode_voice_btn_normal;

             public static int chatting_setmode_voice_btn_pressed;

             public static int chatto_bg;

             public static int chatto_bg_voice_downloading;

             public static int chatto_img_bg;

             public static int chatto_voice_playing;

             public static int chatto_voice_playing_f1;

             public static int chatto_voice_playing_f2;

             public static int chatto_voice_playing_f3;

             public static int custom_tab_indicator_selected;

             public static int custom_tab_indicator_selected_focused;

             public static int custom_tab_indicator_selected_pressed;

             public static int custom_tab_indicator_unselected;

             public static int custom_tab_indicator_unselected_focused;

             public static int custom_tab_indicator_unselected_pressed;

             public static int edittext_bg_selector;

             public static int edittext_group_bg_selector;

             public static int fab_background;

             public static int friends_sends_pictures_no;

             public static int friends_sends_pictures_select_icon_selected;

             public static int friends_sends_pictures_select_icon_unselected;

             public static int ic_change;

             public static int ic_chat_newmsg_alram;

             public static int ic_errorstatus;

             public static int ic_flash;

             public static int ic_launcher;

             public static int ic_light;

             public static int ic_photo;

             public static int ic_play_gif;

             public static int ic_popup_ok;

             public static int ic_popup_sorry;

             public static int ic_successstatus;

             public static int icon_touxiang_persion_gray;

             public static int iconfont_jiantou_iv;

             public static int iconfont_jiazai_iv;

             public static int im_btn_send;

             public static int im_btn_send_pressed;

             public static int image_icon;

             public static int img_back;

             public static int input_bar_bg_active;

             public static int input_bar_bg_normal;

             public static int left_iv;

             public static int loading_00001;

             public static int loading_00002;

             public static int loading_00003;

             public static int loading_00004;

             public static int loading_00005;

             public static int loading_00006;

             public static int loading_00007;

             public static int loading_00008;

             public static int loading_00009;

             public static int loading_00010;

             public static int loading_00011;

             public static int loading_00012;

             public static int loading_00013;

             public static int loading_00014;

             public static int loading_00015;

             public static int loading_00016;

             public static int loading_00017;

             public static int loading_00018;

             public static int loading_00019;

             public static int loading_00020;

             public static int loading_00021;

             public static int loading_00022;

             public static int loading_00023;

             public static int loading_00024;

             public static int loading_00025;

             public static int loading_00026;

             public static int loading_00027;

             public static int loading_00028;

             public static int loading_00029;

             public static int loading_00030;

             public static int loading_iv;

             public static int logo_iv;

             public static int msg_state_fail_resend;

             public static int msg_state_fail_resend_pressed;

             public static int msg_state_failed_resend;

             public static int mz_doctor_15;

             public static int name_btn_pressed;

             public static int notification_template_icon_bg;

             public static int page_active;

             public static int page_active_dark;

             public static int page_normal;

             public static int page_normal_dark;

             public static int photoframe;

             public static int photograph_icon;

             public static int pictures_select_icon;

             public static int present_iv;

             public static int present_iv_darker;

             public static int progress_medium_holo;

             public static int progress_small_holo;

             public static int rcd_cancel_bg;

             public static int rcd_cancel_icon;

             public static int rounded_edittext;

             public static int roundedbg;

             public static int roundedbgdark;

             public static int scan_line;

             public static int shadow;

             public static int shake_umeng_socialize_close;

             public static int shake_umeng_socialize_close_button_style;

             public static int shake_umeng_socialize_close_pressed;

             public static int shake_umeng_socialize_edittext_corner;

             public static int shake_umeng_socialize_imgview_border;

             public static int shake_umeng_socialize_shake_layout_corner;

             public static int shake_umeng_socialize_share_btn_style;

             public static int shap;

             public static int snackbar_background;

             public static int spinner_16_inner_holo;

             public static int spinner_16_outer_holo;

             public static int spinner_48_inner_holo;

             public static int spinner_48_outer_holo;

             public static int text_view_border;

             public static int type_select_btn;

             public static int type_select_btn_focused;

             public static int type_select_btn_nor;

             public static int type_select_btn_pressed;

             public static int umeng_socialize_action_back;

             public static int umeng_socialize_action_back_normal;

             public static int umeng_socialize_action_back_selected;

             public static int umeng_socialize_at_button;

             public static int umeng_socialize_at_normal;

             public static int umeng_socialize_at_selected;

             public static int umeng_socialize_bind_bg;

             public static int umeng_socialize_button_blue;

             public static int umeng_socialize_button_grey;

             public static int umeng_socialize_button_grey_blue;

             public static int umeng_socialize_button_login;

             public static int umeng_socialize_button_login_normal;

             public static int umeng_socialize_button_login_pressed;

             public static int umeng_socialize_button_red;

             public static int umeng_socialize_button_red_blue;

             public static int umeng_socialize_button_white;

             public static int umeng_socialize_button_white_blue;

             public static int umeng_socialize_default_avatar;

             public static int umeng_socialize_douban_off;

             public static int umeng_socialize_douban_on;

             public static int umeng_socialize_facebook;

             public static int umeng_socialize_fetch_image;

             public static int umeng_socialize_follow_check;

             public static int umeng_socialize_follow_off;

             public static int umeng_socialize_follow_on;

             public static int umeng_socialize_gmail_off;

             public static int umeng_socialize_gmail_on;

             public static int umeng_socialize_google;

             public static int umeng_socialize_light_bar_bg;

             public static int umeng_socialize_light_bar_bg_pad;

             public static int umeng_socialize_location_ic;

             public static int umeng_socialize_location_off;

             public static int umeng_socialize_location_on;

             public static int umeng_socialize_nav_bar_bg;

             public static int umeng_socialize_nav_bar_bg_pad;

             public static int umeng_socialize_oauth_check;

             public static int umeng_socialize_oauth_check_off;

             public static int umeng_socialize_oauth_check_on;

             public static int umeng_socialize_qq_off;

             public static int umeng_socialize_qq_on;

             public static int umeng_socialize_qzone_off;

             public static int umeng_socialize_qzone_on;

             public static int umeng_socialize_refersh;

             public static int umeng_socialize_renren_off;

             public static int umeng_socialize_renren_on;

             public static int umeng_socialize_search_icon;

             public static int umeng_socialize_shape_solid_black;

             public static int umeng_socialize_shape_solid_grey;

             public static int umeng_socialize_share_music;

             public static int umeng_socialize_share_pic;

             public static int umeng_socialize_share_to_button;

             public static int umeng_socialize_share_transparent_corner;

             public static int umeng_socialize_share_video;

             public static int umeng_socialize_shareboard_item_background;

             public static int umeng_socialize_sidebar_normal;

             public static int umeng_socialize_sidebar_selected;

             public static int umeng_socialize_sidebar_selector;

             public static int umeng_socialize_sina_off;

             public static int umeng_socialize_sina_on;

             public static int umeng_socialize_sms_off;

             public static int umeng_socialize_sms_on;

             public static int umeng_socialize_title_back_bt;

             public static int umeng_socialize_title_back_bt_normal;

             public static int umeng_socialize_title_back_bt_selected;

             public static int umeng_socialize_title_right_bt;

             public static int umeng_socialize_title_right_bt_normal;

             public static int umeng_socialize_title_right_bt_selected;

             public static int umeng_socialize_title_tab_button_left;

             public static int umeng_socialize_title_tab_button_right;

             public static int umeng_socialize_title_tab_left_normal;

             public static int umeng_socialize_title_tab_left_pressed;

             public static int umeng_socialize_title_tab_right_normal;

             public static int umeng_socialize_title_tab_right_pressed;

             public static int umeng_socialize_twitter;

             public static int umeng_socialize_tx_off;

             public static int umeng_socialize_tx_on;

             public static int umeng_socialize_wechat;

             public static int umeng_socialize_wechat_gray;

             public static int umeng_socialize_window_shadow_pad;

             public static int umeng_socialize_wxcircle;

             public static int umeng_socialize_wxcircle_gray;

             public static int umeng_socialize_x_button;

             public static int unread_dot_shape;

             public static int voice_rcd_btn_nor;

             public static int voice_rcd_btn_pressed;

             public static int voice_rcd_btn_talk_nor;

             public static int voice_rcd_btn_talk_press;

             public static int voice_rcd_cancel_bg;

             public static int voice_rcd_hint;

             public static int voice_rcd_hint_bg;

             public static int voice_record;

             public static int voice_record_press;

             public static int voice_to_short;

             public static int vpi__tab_indicator;

             public static int vpi__tab_selected_focused_holo;

             public static int vpi__tab_selected_holo;

             public static int vpi__tab_selected_pressed_holo;

             public static int vpi__tab_unselected_focused_holo;

             public static int vpi__tab_unselected_holo;

             public static int vpi__tab_unselected_pressed_holo;

             public static int wheel_bg;

             public static int wheel_val;

             public static int white_iv;

             public static int white_iv_darker;

             public static int white_right_iv;

             public static int white_right_iv_darker;
        }
    }
}
#pragma warning restore 1591
