#pragma warning disable 1591

namespace CaltaZo.Mobile.Droid {
	
	
	/// <summary>
	///  Fake Resource class to aid in intellisense/debugging until resources are generated.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource {
		public class Drawable {
			
			// aapt resource value: 0x7f080017
			public const int abc_ab_share_pack_mtrl_alpha = 2131230743;

			public const int abc_action_bar_item_background_material = 2131230744;

			public const int abc_btn_borderless_material = 2131230745;

			public const int abc_btn_check_material = 2131230746;

			public const int abc_btn_check_material_anim = 2131230747;

			public const int abc_btn_check_to_on_mtrl_000 = 2131230748;

			public const int abc_btn_check_to_on_mtrl_015 = 2131230749;

			public const int abc_btn_colored_material = 2131230750;

			public const int abc_btn_default_mtrl_shape = 2131230751;

			public const int abc_btn_radio_material = 2131230752;

			public const int abc_btn_radio_material_anim = 2131230753;

			public const int abc_btn_radio_to_on_mtrl_000 = 2131230754;

			public const int abc_btn_radio_to_on_mtrl_015 = 2131230755;

			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230756;

			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230757;

			public const int abc_cab_background_internal_bg = 2131230758;

			public const int abc_cab_background_top_material = 2131230759;

			public const int abc_cab_background_top_mtrl_alpha = 2131230760;

			public const int abc_control_background_material = 2131230761;

			public const int abc_dialog_material_background = 2131230762;

			public const int abc_edit_text_material = 2131230763;

			public const int abc_ic_ab_back_material = 2131230764;

			public const int abc_ic_arrow_drop_right_black_24dp = 2131230765;

			public const int abc_ic_clear_material = 2131230766;

			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230767;

			public const int abc_ic_go_search_api_material = 2131230768;

			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230769;

			public const int abc_ic_menu_cut_mtrl_alpha = 2131230770;

			public const int abc_ic_menu_overflow_material = 2131230771;

			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230772;

			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230773;

			public const int abc_ic_menu_share_mtrl_alpha = 2131230774;

			public const int abc_ic_search_api_material = 2131230775;

			public const int abc_ic_voice_search_api_material = 2131230776;

			public const int abc_item_background_holo_dark = 2131230777;

			public const int abc_item_background_holo_light = 2131230778;

			public const int abc_list_divider_material = 2131230779;

			public const int abc_list_divider_mtrl_alpha = 2131230780;

			public const int abc_list_focused_holo = 2131230781;

			public const int abc_list_longpressed_holo = 2131230782;

			public const int abc_list_pressed_holo_dark = 2131230783;

			public const int abc_list_pressed_holo_light = 2131230784;

			public const int abc_list_selector_background_transition_holo_dark = 2131230785;

			public const int abc_list_selector_background_transition_holo_light = 2131230786;

			public const int abc_list_selector_disabled_holo_dark = 2131230787;

			public const int abc_list_selector_disabled_holo_light = 2131230788;

			public const int abc_list_selector_holo_dark = 2131230789;

			public const int abc_list_selector_holo_light = 2131230790;

			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230791;

			public const int abc_popup_background_mtrl_mult = 2131230792;

			public const int abc_ratingbar_indicator_material = 2131230793;

			public const int abc_ratingbar_material = 2131230794;

			public const int abc_ratingbar_small_material = 2131230795;

			public const int abc_scrubber_control_off_mtrl_alpha = 2131230796;

			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230797;

			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230798;

			public const int abc_scrubber_primary_mtrl_alpha = 2131230799;

			public const int abc_scrubber_track_mtrl_alpha = 2131230800;

			public const int abc_seekbar_thumb_material = 2131230801;

			public const int abc_seekbar_tick_mark_material = 2131230802;

			public const int abc_seekbar_track_material = 2131230803;

			public const int abc_spinner_mtrl_am_alpha = 2131230804;

			public const int abc_spinner_textfield_background_material = 2131230805;

			public const int abc_star_black_48dp = 2131230806;

			public const int abc_star_half_black_48dp = 2131230807;

			public const int abc_switch_thumb_material = 2131230808;

			public const int abc_switch_track_mtrl_alpha = 2131230809;

			public const int abc_tab_indicator_material = 2131230810;

			public const int abc_tab_indicator_mtrl_alpha = 2131230811;

			public const int abc_textfield_activated_mtrl_alpha = 2131230816;

			public const int abc_textfield_default_mtrl_alpha = 2131230817;

			public const int abc_textfield_search_activated_mtrl_alpha = 2131230818;

			public const int abc_textfield_search_default_mtrl_alpha = 2131230819;

			public const int abc_textfield_search_material = 2131230820;

			public const int abc_text_cursor_material = 2131230812;

			public const int abc_text_select_handle_left_mtrl = 2131230813;

			public const int abc_text_select_handle_middle_mtrl = 2131230814;

			public const int abc_text_select_handle_right_mtrl = 2131230815;

			public const int abc_vector_test = 2131230821;

			public const int AddInvitee = 2131230822;

			public const int app_splashscreen_disclaimer = 2131230823;

			public const int arrow_down = 2131230824;

			public const int aura_background_video = 2131230825;

			public const int avd_hide_password = 2131230826;

			public const int avd_show_password = 2131230827;

			public const int background_homeassist = 2131230828;

			public const int background_lifeinsurance = 2131230829;

			public const int background_login = 2131230830;

			public const int background_panic_assist = 2131230831;

			public const int background_policies = 2131230832;

			public const int background_roadassist = 2131230833;

			public const int background_smartdrive = 2131230834;

			public const int background_smartdrive_home = 2131230835;

			public const int background_smartdriveinfo_1 = 2131230836;

			public const int background_smartdriveinfo_2 = 2131230837;

			public const int background_smartdriveinfo_3 = 2131230838;

			public const int BankingDetails = 2131230839;

			public const int BankingDetailsIllustration = 2131230840;

			public const int biometric_success = 2131230841;

			public const int biometric_success_white = 2131230842;

			public const int biometrics = 2131230843;

			public const int biometrics_later = 2131230844;

			public const int biometrics_later_white = 2131230845;

			public const int biometrics_white = 2131230846;

			public const int btn_checkbox_checked_mtrl = 2131230847;

			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230848;

			public const int btn_checkbox_unchecked_mtrl = 2131230849;

			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230850;

			public const int btn_radio_off_mtrl = 2131230851;

			public const int btn_radio_off_to_on_mtrl_animation = 2131230852;

			public const int btn_radio_on_mtrl = 2131230853;

			public const int btn_radio_on_to_off_mtrl_animation = 2131230854;

			public const int CardPayment = 2131230855;

			public const int carousel_activeclaim = 2131230856;

			public const int carousel_changeriskdate = 2131230857;

			public const int carousel_helpout = 2131230858;

			public const int carousel_lifequote = 2131230859;

			public const int carousel_oth = 2131230860;

			public const int Carousel_sytanex_1 = 2131230861;

			public const int Carousel_sytanex_2 = 2131230862;

			public const int Carousel_sytanex_3 = 2131230863;

			public const int carousel_referral = 2131230864;

			public const int carousel_smartdrive = 2131230865;

			public const int carousel_spcclaim = 2131230866;

			public const int carousel_vehicleinspection = 2131230867;

			public const int carousel_windscreen = 2131230868;

			public const int CfspIllustration = 2131230869;

			public const int checkbox_selected = 2131230870;

			public const int checkbox_unselected = 2131230871;

			public const int circle_green_gradient = 2131230872;

			public const int CollectionDate = 2131230873;

			public const int com_appboy_card_background = 2131230874;

			public const int com_braze_content_card_background = 2131230875;

			public const int com_braze_content_card_icon_pinned = 2131230876;

			public const int com_braze_content_card_icon_read = 2131230877;

			public const int com_braze_content_card_icon_unread = 2131230878;

			public const int com_braze_content_card_scrim = 2131230879;

			public const int com_braze_content_card_scrim_focused = 2131230880;

			public const int com_braze_content_cards_rounded_corner_background = 2131230881;

			public const int com_braze_content_cards_unread_bar_background = 2131230882;

			public const int com_braze_inappmessage_button_background = 2131230883;

			public const int com_braze_inappmessage_button_close = 2131230884;

			public const int com_braze_inappmessage_button_close_focused = 2131230885;

			public const int com_braze_inappmessage_chevron = 2131230886;

			public const int com_braze_inappmessage_close_button_selector = 2131230887;

			public const int com_braze_inappmessage_icon_background = 2131230888;

			public const int com_braze_inappmessage_modal_background = 2131230889;

			public const int com_braze_inappmessage_slideup_background = 2131230890;

			public const int com_braze_push_ic_left_arrow = 2131230891;

			public const int com_braze_push_ic_right_arrow = 2131230892;

			public const int common_full_open_on_phone = 2131230893;

			public const int common_google_signin_btn_icon_dark = 2131230894;

			public const int common_google_signin_btn_icon_dark_focused = 2131230895;

			public const int common_google_signin_btn_icon_dark_normal = 2131230896;

			public const int common_google_signin_btn_icon_dark_normal_background = 2131230897;

			public const int common_google_signin_btn_icon_disabled = 2131230898;

			public const int common_google_signin_btn_icon_light = 2131230899;

			public const int common_google_signin_btn_icon_light_focused = 2131230900;

			public const int common_google_signin_btn_icon_light_normal = 2131230901;

			public const int common_google_signin_btn_icon_light_normal_background = 2131230902;

			public const int common_google_signin_btn_text_dark = 2131230903;

			public const int common_google_signin_btn_text_dark_focused = 2131230904;

			public const int common_google_signin_btn_text_dark_normal = 2131230905;

			public const int common_google_signin_btn_text_dark_normal_background = 2131230906;

			public const int common_google_signin_btn_text_disabled = 2131230907;

			public const int common_google_signin_btn_text_light = 2131230908;

			public const int common_google_signin_btn_text_light_focused = 2131230909;

			public const int common_google_signin_btn_text_light_normal = 2131230910;

			public const int common_google_signin_btn_text_light_normal_background = 2131230911;

			public const int compat_splash_screen = 2131230912;

			public const int compat_splash_screen_no_icon_background = 2131230913;

			public const int default_profile_picture = 2131230914;

			public const int design_fab_background = 2131230915;

			public const int design_ic_visibility = 2131230916;

			public const int design_ic_visibility_off = 2131230917;

			public const int design_password_eye = 2131230918;

			public const int design_snackbar_background = 2131230919;

			public const int Disc = 2131230920;

			public const int DocUploadIllustration = 2131230921;

			public const int DownloadDocs = 2131230922;

			public const int drawable_ripple = 2131230923;

			public const int drawable_ripple_image = 2131230924;

			public const int drawable_ripple_outlined = 2131230925;

			public const int drawable_ripple_outlined_with_icon = 2131230926;

			public const int drawable_ripple_text = 2131230927;

			public const int drawable_ripple_with_icon = 2131230928;

			public const int drawable_selector = 2131230929;

			public const int drawable_shape = 2131230930;

			public const int drawable_shape_text = 2131230931;

			public const int drawable_shape_with_icon = 2131230932;

			public const int dropdownarrow = 2131230933;

			public const int dva_retry = 2131230934;

			public const int dva_success = 2131230935;

			public const int dva_tip = 2131230936;

			public const int F2FAppleHKLogo = 2131230937;

			public const int F2FDeviceLinking = 2131230938;

			public const int F2FFitBitLogo = 2131230939;

			public const int F2FGarminLogo = 2131230940;

			public const int F2FGoogleFitLogo = 2131230941;

			public const int F2FHeart = 2131230942;

			public const int F2FPolarLogo = 2131230943;

			public const int F2FShoes = 2131230944;

			public const int F2FStravaLogo = 2131230945;

			public const int F2FSuuntoLogo = 2131230946;

			public const int F2FtomTomLogo = 2131230947;

			public const int F2FWallet = 2131230948;

			public const int face_id_white = 2131230949;

			public const int fingerprint = 2131230950;

			public const int fingerprint_dialog_error = 2131230951;

			public const int fingerprint_dialog_fp_icon = 2131230952;

			public const int fingerprint_white = 2131230953;

			public const int FlowBackground = 2131230954;

			public const int GetAQuote = 2131230955;

			public const int googleg_disabled_color_18 = 2131230956;

			public const int googleg_standard_color_18 = 2131230957;

			public const int HAO_HomeAssist = 2131230958;

			public const int HAO_LicenceRenewal = 2131230959;

			public const int HAO_PA = 2131230960;

			public const int HAO_RequestPointsman = 2131230961;

			public const int HAO_RoadsideAssist = 2131230962;

			public const int HAO_WhizzohHome = 2131230963;

			public const int home_carousel_01 = 2131230964;

			public const int home_carousel_02 = 2131230965;

			public const int home_logo = 2131230966;

			public const int ic_arrow_down_24dp = 2131230967;

			public const int ic_clock_black_24dp = 2131230968;

			public const int ic_icon_cross_purple = 2131230969;

			public const int ic_keyboard_black_24dp = 2131230970;

			public const int ic_launcher_background = 2131230971;

			public const int ic_mtrl_checked_circle = 2131230972;

			public const int ic_mtrl_chip_checked_black = 2131230973;

			public const int ic_mtrl_chip_checked_circle = 2131230974;

			public const int ic_mtrl_chip_close_circle = 2131230975;

			public const int ic_smartdrive = 2131230976;

			public const int ic_vehicle = 2131230977;

			public const int icon_addperson = 2131230978;

			public const int icon_arrow_down = 2131230979;

			public const int icon_arrow_left_white = 2131230980;

			public const int icon_arrow_next = 2131230981;

			public const int icon_arrow_right_white = 2131230982;

			public const int icon_assist = 2131230983;

			public const int icon_assist_white = 2131230984;

			public const int icon_aura_car = 2131230985;

			public const int icon_aura_phone = 2131230986;

			public const int icon_aura_sa = 2131230987;

			public const int icon_background = 2131230988;

			public const int icon_battery_optimizations_info = 2131230989;

			public const int icon_calendar = 2131230990;

			public const int icon_camera = 2131230991;

			public const int icon_carwifi = 2131230992;

			public const int icon_cc_other = 2131230993;

			public const int icon_cellphone = 2131230994;

			public const int icon_cellphone_purple = 2131230995;

			public const int icon_chat_bubble = 2131230996;

			public const int icon_chat_header = 2131230997;

			public const int icon_chevron_right = 2131230998;

			public const int icon_chevron_right_green = 2131230999;

			public const int icon_circle = 2131231000;

			public const int icon_circle_filled = 2131231001;

			public const int icon_claims_empty_tick = 2131231002;

			public const int icon_claims_tick = 2131231003;

			public const int icon_clock_light = 2131231004;

			public const int icon_cog = 2131231005;

			public const int icon_cross = 2131231006;

			public const int icon_cross_white = 2131231007;

			public const int icon_danger_detail = 2131231008;

			public const int icon_dashboard_selected = 2131231009;

			public const int icon_dashboard_unselected = 2131231010;

			public const int icon_date = 2131231011;

			public const int icon_document = 2131231012;

			public const int icon_documents = 2131231013;

			public const int icon_documents_selected = 2131231014;

			public const int icon_documents_unselected = 2131231015;

			public const int icon_dva_additional = 2131231016;

			public const int icon_dva_check = 2131231017;

			public const int icon_dva_complete = 2131231018;

			public const int icon_dva_front = 2131231019;

			public const int icon_dva_interior = 2131231020;

			public const int icon_dva_left = 2131231021;

			public const int icon_dva_licence_disk = 2131231022;

			public const int icon_dva_odometer = 2131231023;

			public const int icon_dva_rear = 2131231024;

			public const int icon_dva_right = 2131231025;

			public const int icon_dva_uploading = 2131231026;

			public const int icon_dva_video = 2131231027;

			public const int icon_empty_message_center = 2131231028;

			public const int icon_error = 2131231029;

			public const int icon_fileupload = 2131231030;

			public const int icon_filledtick_purple = 2131231031;

			public const int icon_fingerprint = 2131231032;

			public const int icon_fingerprint_purple = 2131231033;

			public const int icon_flash_off = 2131231034;

			public const int icon_flash_on = 2131231035;

			public const int icon_gallery = 2131231036;

			public const int icon_geyser_claim = 2131231037;

			public const int icon_green_arrow = 2131231038;

			public const int icon_green_tick = 2131231039;

			public const int icon_headphone = 2131231040;

			public const int icon_headset = 2131231041;

			public const int icon_heart_large = 2131231042;

			public const int icon_helpatout_selected = 2131231043;

			public const int icon_helpatout_unselected = 2131231044;

			public const int icon_helping_out = 2131231045;

			public const int icon_home = 2131231046;

			public const int icon_info = 2131231047;

			public const int icon_info_bubble_green = 2131231048;

			public const int icon_info_detail = 2131231049;

			public const int icon_info_green = 2131231050;

			public const int icon_links_broken = 2131231051;

			public const int icon_links_white = 2131231052;

			public const int icon_lock = 2131231053;

			public const int icon_logo_trans = 2131231054;

			public const int icon_member_add_button_green = 2131231055;

			public const int icon_member_add_button_transparent = 2131231056;

			public const int icon_member_add_button_with_white_plus = 2131231057;

			public const int icon_menu = 2131231058;

			public const int icon_menu_selected = 2131231059;

			public const int icon_menu_unselected = 2131231060;

			public const int icon_message_center = 2131231061;

			public const int icon_message_center_open = 2131231062;

			public const int icon_motorwarranty = 2131231063;

			public const int icon_out_steering_detail = 2131231064;

			public const int icon_OUTID = 2131231065;

			public const int icon_outId_fingerPrint = 2131231066;

			public const int icon_OUTIDWording = 2131231067;

			public const int icon_pa_armed = 2131231068;

			public const int icon_pa_armed_white = 2131231069;

			public const int icon_pa_medical = 2131231070;

			public const int icon_pa_medical_white = 2131231071;

			public const int icon_panic_assist_sos = 2131231072;

			public const int icon_panicassistshare = 2131231073;

			public const int icon_password = 2131231074;

			public const int icon_password_hide = 2131231075;

			public const int icon_password_show = 2131231076;

			public const int icon_pet = 2131231077;

			public const int icon_phone_purpleoutline = 2131231078;

			public const int icon_pointsman = 2131231079;

			public const int icon_proofofpayment_white = 2131231080;

			public const int icon_question = 2131231081;

			public const int icon_rating_star_checked = 2131231082;

			public const int icon_rating_star_unchecked = 2131231083;

			public const int icon_refer_business_selected = 2131231084;

			public const int icon_refer_business_unselected = 2131231085;

			public const int icon_refer_hand = 2131231086;

			public const int icon_refer_house_selected = 2131231087;

			public const int icon_refer_house_unselected = 2131231088;

			public const int icon_refer_life_selected = 2131231089;

			public const int icon_refer_life_unselected = 2131231090;

			public const int icon_refer_number_one = 2131231091;

			public const int icon_refer_number_two = 2131231092;

			public const int icon_refer_pet_selected = 2131231093;

			public const int icon_refer_pet_unselected = 2131231094;

			public const int icon_refer_vehicle_selected = 2131231095;

			public const int icon_refer_vehicle_unselected = 2131231096;

			public const int icon_reload = 2131231097;

			public const int icon_reset_password = 2131231098;

			public const int icon_risk_bike = 2131231099;

			public const int icon_risk_funeral = 2131231100;

			public const int icon_scanner = 2131231101;

			public const int icon_schedule_toolbar = 2131231102;

			public const int icon_settings_biometric = 2131231103;

			public const int icon_settings_facial_id = 2131231104;

			public const int icon_settings_white = 2131231105;

			public const int icon_slider_thumb = 2131231106;

			public const int icon_smartdrive = 2131231107;

			public const int icon_smartdrive_badge = 2131231108;

			public const int icon_smartdrive_selected = 2131231109;

			public const int icon_smartdrive_unselected = 2131231110;

			public const int icon_starhalf = 2131231111;

			public const int icon_staroff = 2131231112;

			public const int icon_staron = 2131231113;

			public const int icon_success_detail = 2131231114;

			public const int icon_tap_to_refresh = 2131231115;

			public const int icon_thumbs_up = 2131231116;

			public const int icon_tick = 2131231117;

			public const int icon_truck = 2131231118;

			public const int icon_unread_notification = 2131231119;

			public const int icon_uploadcamera = 2131231120;

			public const int icon_user = 2131231121;

			public const int icon_vehicle_acc_claim = 2131231122;

			public const int icon_vehicle_assessment = 2131231123;

			public const int icon_vehicle_assessment_purple = 2131231124;

			public const int icon_vehicle_claim_auth = 2131231125;

			public const int icon_vehicle_claim_finalisation = 2131231126;

			public const int icon_vehicle_submit_claim = 2131231127;

			public const int icon_vehicleincident_contact = 2131231128;

			public const int icon_viewpassword = 2131231129;

			public const int icon_wheel = 2131231130;

			public const int icon_windscreen_claim = 2131231131;

			public const int img_emergencybulb = 2131231132;

			public const int img_renewpanicassistanceillustration = 2131231133;

			public const int img_roadside = 2131231134;

			public const int img_tow = 2131231135;

			public const int LeftArrow = 2131231136;

			public const int LicenseDiscIllustration = 2131231137;

			public const int LifeQuote_Notification = 2131231138;

			public const int MACChip = 2131231139;

			public const int MACDocuments = 2131231140;

			public const int MACPolicy = 2131231141;

			public const int MACProfile = 2131231142;

			public const int MakeAChange = 2131231143;

			public const int material_cursor_drawable = 2131231144;

			public const int material_ic_calendar_black_24dp = 2131231145;

			public const int material_ic_clear_black_24dp = 2131231146;

			public const int material_ic_edit_black_24dp = 2131231147;

			public const int material_ic_keyboard_arrow_left_black_24dp = 2131231148;

			public const int material_ic_keyboard_arrow_next_black_24dp = 2131231149;

			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131231150;

			public const int material_ic_keyboard_arrow_right_black_24dp = 2131231151;

			public const int material_ic_menu_arrow_down_black_24dp = 2131231152;

			public const int material_ic_menu_arrow_up_black_24dp = 2131231153;

			public const int MaterialActivityIndicatorBackground = 2131231154;

			public const int MaterialProgressBar = 2131231155;

			public const int mtrl_dialog_background = 2131231156;

			public const int mtrl_dropdown_arrow = 2131231157;

			public const int mtrl_ic_arrow_drop_down = 2131231158;

			public const int mtrl_ic_arrow_drop_up = 2131231159;

			public const int mtrl_ic_cancel = 2131231160;

			public const int mtrl_ic_error = 2131231161;

			public const int mtrl_navigation_bar_item_background = 2131231162;

			public const int mtrl_popupmenu_background = 2131231163;

			public const int mtrl_popupmenu_background_dark = 2131231164;

			public const int mtrl_tabs_default_indicator = 2131231165;

			public const int navigation_empty_icon = 2131231166;

			public const int NewClaim = 2131231167;

			public const int notification_action_background = 2131231168;

			public const int notification_bg = 2131231169;

			public const int notification_bg_low = 2131231170;

			public const int notification_bg_low_normal = 2131231171;

			public const int notification_bg_low_pressed = 2131231172;

			public const int notification_bg_normal = 2131231173;

			public const int notification_bg_normal_pressed = 2131231174;

			public const int notification_icon_background = 2131231175;

			public const int notification_template_icon_bg = 2131231176;

			public const int notification_template_icon_low_bg = 2131231177;

			public const int notification_tile_bg = 2131231178;

			public const int notify_panel_notification_icon_bg = 2131231179;

			public const int out_appicon = 2131231180;

			public const int out_fsp = 2131231181;

			public const int out_splash_logo = 2131231182;

			public const int PA_Notification = 2131231183;

			public const int PAAddWhite = 2131231184;

			public const int PAArmedResponse = 2131231185;

			public const int PALandingPageIllustration = 2131231186;

			public const int PAManageDetails = 2131231187;

			public const int PAManageMembers = 2131231188;

			public const int PAMedicalResponse = 2131231189;

			public const int PATest = 2131231190;

			public const int PayInStore = 2131231191;

			public const int Pet_Notification = 2131231192;

			public const int preference_list_divider_material = 2131231193;

			public const int Profile = 2131231194;

			public const int RemoveInvitee = 2131231195;

			public const int RightArrow = 2131231196;

			public const int ScanAndPay = 2131231197;

			public const int selected_circle = 2131231198;

			public const int Shield = 2131231199;

			public const int SmartDrive_Notification = 2131231200;

			public const int SnapScan = 2131231201;

			public const int SOS = 2131231202;

			public const int splash_screen = 2131231203;

			public const int StartDate = 2131231204;

			public const int test_custom_background = 2131231205;

			public const int test_level_drawable = 2131231206;

			public const int tooltip_frame_dark = 2131231207;

			public const int tooltip_frame_light = 2131231208;

			public const int unselected_circle = 2131231209;

			public const int UsernameAndPassword = 2131231210;

			public const int VehicleDetails = 2131231211;

			public const int xf_arrow_dropdown = 2131231212;

			public const int xf_arrow_right = 2131231213;

			public const int xf_check = 2131231214;

			public const int xf_checkbox_selected = 2131231215;

			public const int xf_checkbox_unselected = 2131231216;

			public const int xf_clear = 2131231217;

			public const int xf_error = 2131231218;

			public const int xf_radio_button_selected = 2131231219;

			public const int xf_radio_button_unselected = 2131231220;

			public const int Zapper = 2131231221;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
	}
}
#pragma warning restore 1591
