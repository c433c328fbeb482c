/*
 * Gives names to numeric status codes as compile-time constants on a sealed class, and pairs them
 * with a type initializer that first forces the static constructor of Elrevia.Delphi.Units.System
 * to run and then calls an empty Initialization hook. Every isc_ constant except isc_err_max is a
 * uint. Their values rise strictly from isc_arith_except (335544321) to isc_gstat_sysmemex
 * (336920607), so no two names share a value. C# replaces each const read with its literal when
 * the reading code is compiled, so reading a code never runs the static constructor. Only a
 * non-constant use such as calling Initialization or creating an instance does.
 */
using Elrevia.Delphi;
namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// Holds no instance state, because every member is const or static, so any instance is empty.
	/// No constructor is declared, so the compiler supplies a public parameterless one, and sealed
	/// only stops other classes deriving from it. Creating an instance counts as first use of the
	/// type and runs the static constructor below, just as calling Initialization does.
	/// </summary>
	public sealed class IBErrorCodes
	{
		// Constants
		public const uint isc_arith_except = 335544321;
		/// <summary>
		/// Shows the +1 rule: 335544321 + 1 = 335544322 here, and 335544322 + 1 = 335544323 on the
		/// next entry. Inserting a code in the middle of this run would mean either taking an
		/// unused value or shifting every later value, and shifting changes the meaning of each
		/// code after the insert.
		/// </summary>
		public const uint isc_bad_dbkey = 335544322;
		public const uint isc_bad_db_format = 335544323;
		public const uint isc_bad_db_handle = 335544324;
		public const uint isc_bad_dpb_content = 335544325;
		public const uint isc_bad_dpb_form = 335544326;
		public const uint isc_bad_req_handle = 335544327;
		public const uint isc_bad_segstr_handle = 335544328;
		public const uint isc_bad_segstr_id = 335544329;
		public const uint isc_bad_tpb_content = 335544330;
		public const uint isc_bad_tpb_form = 335544331;
		public const uint isc_bad_trans_handle = 335544332;
		public const uint isc_bug_check = 335544333;
		public const uint isc_convert_error = 335544334;
		public const uint isc_db_corrupt = 335544335;
		public const uint isc_deadlock = 335544336;
		public const uint isc_excess_trans = 335544337;
		public const uint isc_from_no_match = 335544338;
		public const uint isc_infinap = 335544339;
		public const uint isc_infona = 335544340;
		public const uint isc_infunk = 335544341;
		public const uint isc_integ_fail = 335544342;
		public const uint isc_invalid_blr = 335544343;
		public const uint isc_io_error = 335544344;
		public const uint isc_lock_conflict = 335544345;
		public const uint isc_metadata_corrupt = 335544346;
		public const uint isc_not_valid = 335544347;
		public const uint isc_no_cur_rec = 335544348;
		public const uint isc_no_dup = 335544349;
		public const uint isc_no_finish = 335544350;
		public const uint isc_no_meta_update = 335544351;
		public const uint isc_no_priv = 335544352;
		public const uint isc_no_recon = 335544353;
		public const uint isc_no_record = 335544354;
		public const uint isc_no_segstr_close = 335544355;
		public const uint isc_obsolete_metadata = 335544356;
		public const uint isc_open_trans = 335544357;
		public const uint isc_port_len = 335544358;
		public const uint isc_read_only_field = 335544359;
		public const uint isc_read_only_rel = 335544360;
		public const uint isc_read_only_trans = 335544361;
		public const uint isc_read_only_view = 335544362;
		public const uint isc_req_no_trans = 335544363;
		public const uint isc_req_sync = 335544364;
		public const uint isc_req_wrong_db = 335544365;
		public const uint isc_segment = 335544366;
		public const uint isc_segstr_eof = 335544367;
		public const uint isc_segstr_no_op = 335544368;
		public const uint isc_segstr_no_read = 335544369;
		public const uint isc_segstr_no_trans = 335544370;
		public const uint isc_segstr_no_write = 335544371;
		public const uint isc_segstr_wrong_db = 335544372;
		public const uint isc_sys_request = 335544373;
		public const uint isc_stream_eof = 335544374;
		public const uint isc_unavailable = 335544375;
		public const uint isc_unres_rel = 335544376;
		public const uint isc_uns_ext = 335544377;
		public const uint isc_wish_list = 335544378;
		public const uint isc_wrong_ods = 335544379;
		public const uint isc_wronumarg = 335544380;
		public const uint isc_imp_exc = 335544381;
		public const uint isc_random = 335544382;
		public const uint isc_fatal_conflict = 335544383;
		public const uint isc_badblk = 335544384;
		public const uint isc_invpoolcl = 335544385;
		public const uint isc_nopoolids = 335544386;
		public const uint isc_relbadblk = 335544387;
		public const uint isc_blktoobig = 335544388;
		public const uint isc_bufexh = 335544389;
		public const uint isc_syntaxerr = 335544390;
		public const uint isc_bufinuse = 335544391;
		public const uint isc_bdbincon = 335544392;
		public const uint isc_reqinuse = 335544393;
		public const uint isc_badodsver = 335544394;
		public const uint isc_relnotdef = 335544395;
		public const uint isc_fldnotdef = 335544396;
		public const uint isc_dirtypage = 335544397;
		public const uint isc_waifortra = 335544398;
		public const uint isc_doubleloc = 335544399;
		public const uint isc_nodnotfnd = 335544400;
		public const uint isc_dupnodfnd = 335544401;
		public const uint isc_locnotmar = 335544402;
		public const uint isc_badpagtyp = 335544403;
		public const uint isc_corrupt = 335544404;
		public const uint isc_badpage = 335544405;
		public const uint isc_badindex = 335544406;
		public const uint isc_dbbnotzer = 335544407;
		public const uint isc_tranotzer = 335544408;
		public const uint isc_trareqmis = 335544409;
		public const uint isc_badhndcnt = 335544410;
		public const uint isc_wrotpbver = 335544411;
		public const uint isc_wroblrver = 335544412;
		public const uint isc_wrodpbver = 335544413;
		public const uint isc_blobnotsup = 335544414;
		public const uint isc_badrelation = 335544415;
		public const uint isc_nodetach = 335544416;
		public const uint isc_notremote = 335544417;
		public const uint isc_trainlim = 335544418;
		public const uint isc_notinlim = 335544419;
		public const uint isc_traoutsta = 335544420;
		public const uint isc_connect_reject = 335544421;
		public const uint isc_dbfile = 335544422;
		public const uint isc_orphan = 335544423;
		public const uint isc_no_lock_mgr = 335544424;
		public const uint isc_ctxinuse = 335544425;
		public const uint isc_ctxnotdef = 335544426;
		public const uint isc_datnotsup = 335544427;
		public const uint isc_badmsgnum = 335544428;
		public const uint isc_badparnum = 335544429;
		public const uint isc_virmemexh = 335544430;
		public const uint isc_blocking_signal = 335544431;
		public const uint isc_lockmanerr = 335544432;
		public const uint isc_journerr = 335544433;
		public const uint isc_keytoobig = 335544434;
		public const uint isc_nullsegkey = 335544435;
		public const uint isc_sqlerr = 335544436;
		public const uint isc_wrodynver = 335544437;
		public const uint isc_funnotdef = 335544438;
		public const uint isc_funmismat = 335544439;
		public const uint isc_bad_msg_vec = 335544440;
		public const uint isc_bad_detach = 335544441;
		public const uint isc_noargacc_read = 335544442;
		public const uint isc_noargacc_write = 335544443;
		public const uint isc_read_only = 335544444;
		public const uint isc_ext_err = 335544445;
		public const uint isc_non_updatable = 335544446;
		public const uint isc_no_rollback = 335544447;
		public const uint isc_bad_sec_info = 335544448;
		public const uint isc_invalid_sec_info = 335544449;
		public const uint isc_misc_interpreted = 335544450;
		public const uint isc_update_conflict = 335544451;
		public const uint isc_unlicensed = 335544452;
		public const uint isc_obj_in_use = 335544453;
		public const uint isc_nofilter = 335544454;
		public const uint isc_shadow_accessed = 335544455;
		public const uint isc_invalid_sdl = 335544456;
		public const uint isc_out_of_bounds = 335544457;
		public const uint isc_invalid_dimension = 335544458;
		public const uint isc_rec_in_limbo = 335544459;
		public const uint isc_shadow_missing = 335544460;
		public const uint isc_cant_validate = 335544461;
		public const uint isc_cant_start_journal = 335544462;
		public const uint isc_gennotdef = 335544463;
		public const uint isc_cant_start_logging = 335544464;
		public const uint isc_bad_segstr_type = 335544465;
		public const uint isc_foreign_key = 335544466;
		public const uint isc_high_minor = 335544467;
		public const uint isc_tra_state = 335544468;
		public const uint isc_trans_invalid = 335544469;
		public const uint isc_buf_invalid = 335544470;
		public const uint isc_indexnotdefined = 335544471;
		public const uint isc_login = 335544472;
		public const uint isc_invalid_bookmark = 335544473;
		public const uint isc_bad_lock_level = 335544474;
		public const uint isc_relation_lock = 335544475;
		public const uint isc_record_lock = 335544476;
		public const uint isc_max_idx = 335544477;
		public const uint isc_jrn_enable = 335544478;
		public const uint isc_old_failure = 335544479;
		public const uint isc_old_in_progress = 335544480;
		public const uint isc_old_no_space = 335544481;
		public const uint isc_no_wal_no_jrn = 335544482;
		public const uint isc_num_old_files = 335544483;
		public const uint isc_wal_file_open = 335544484;
		public const uint isc_bad_stmt_handle = 335544485;
		public const uint isc_wal_failure = 335544486;
		public const uint isc_walw_err = 335544487;
		public const uint isc_logh_small = 335544488;
		public const uint isc_logh_inv_version = 335544489;
		public const uint isc_logh_open_flag = 335544490;
		public const uint isc_logh_open_flag2 = 335544491;
		public const uint isc_logh_diff_dbname = 335544492;
		public const uint isc_logf_unexpected_eof = 335544493;
		public const uint isc_logr_incomplete = 335544494;
		public const uint isc_logr_header_small = 335544495;
		public const uint isc_logb_small = 335544496;
		public const uint isc_wal_illegal_attach = 335544497;
		public const uint isc_wal_invalid_wpb = 335544498;
		public const uint isc_wal_err_rollover = 335544499;
		public const uint isc_no_wal = 335544500;
		public const uint isc_drop_wal = 335544501;
		public const uint isc_stream_not_defined = 335544502;
		public const uint isc_wal_subsys_error = 335544503;
		public const uint isc_wal_subsys_corrupt = 335544504;
		public const uint isc_no_archive = 335544505;
		public const uint isc_shutinprog = 335544506;
		public const uint isc_range_in_use = 335544507;
		public const uint isc_range_not_found = 335544508;
		public const uint isc_charset_not_found = 335544509;
		public const uint isc_lock_timeout = 335544510;
		public const uint isc_prcnotdef = 335544511;
		public const uint isc_prcmismat = 335544512;
		public const uint isc_wal_bugcheck = 335544513;
		public const uint isc_wal_cant_expand = 335544514;
		public const uint isc_codnotdef = 335544515;
		public const uint isc_xcpnotdef = 335544516;
		public const uint isc_except = 335544517;
		public const uint isc_cache_restart = 335544518;
		public const uint isc_bad_lock_handle = 335544519;
		public const uint isc_jrn_present = 335544520;
		public const uint isc_wal_err_rollover2 = 335544521;
		public const uint isc_wal_err_logwrite = 335544522;
		public const uint isc_wal_err_jrn_comm = 335544523;
		public const uint isc_wal_err_expansion = 335544524;
		public const uint isc_wal_err_setup = 335544525;
		public const uint isc_wal_err_ww_sync = 335544526;
		public const uint isc_wal_err_ww_start = 335544527;
		public const uint isc_shutdown = 335544528;
		public const uint isc_existing_priv_mod = 335544529;
		public const uint isc_primary_key_ref = 335544530;
		public const uint isc_primary_key_notnull = 335544531;
		public const uint isc_ref_cnstrnt_notfound = 335544532;
		public const uint isc_foreign_key_notfound = 335544533;
		public const uint isc_ref_cnstrnt_update = 335544534;
		public const uint isc_check_cnstrnt_update = 335544535;
		public const uint isc_check_cnstrnt_del = 335544536;
		public const uint isc_integ_index_seg_del = 335544537;
		public const uint isc_integ_index_seg_mod = 335544538;
		public const uint isc_integ_index_del = 335544539;
		public const uint isc_integ_index_mod = 335544540;
		public const uint isc_check_trig_del = 335544541;
		public const uint isc_check_trig_update = 335544542;
		public const uint isc_cnstrnt_fld_del = 335544543;
		public const uint isc_cnstrnt_fld_rename = 335544544;
		public const uint isc_rel_cnstrnt_update = 335544545;
		public const uint isc_constaint_on_view = 335544546;
		public const uint isc_invld_cnstrnt_type = 335544547;
		public const uint isc_primary_key_exists = 335544548;
		public const uint isc_systrig_update = 335544549;
		public const uint isc_not_rel_owner = 335544550;
		public const uint isc_grant_obj_notfound = 335544551;
		public const uint isc_grant_fld_notfound = 335544552;
		public const uint isc_grant_nopriv = 335544553;
		public const uint isc_nonsql_security_rel = 335544554;
		public const uint isc_nonsql_security_fld = 335544555;
		public const uint isc_wal_cache_err = 335544556;
		public const uint isc_shutfail = 335544557;
		public const uint isc_check_constraint = 335544558;
		public const uint isc_bad_svc_handle = 335544559;
		public const uint isc_shutwarn = 335544560;
		public const uint isc_wrospbver = 335544561;
		public const uint isc_bad_spb_form = 335544562;
		public const uint isc_svcnotdef = 335544563;
		public const uint isc_no_jrn = 335544564;
		public const uint isc_transliteration_failed = 335544565;
		public const uint isc_start_cm_for_wal = 335544566;
		public const uint isc_wal_ovflow_log_required = 335544567;
		public const uint isc_text_subtype = 335544568;
		/// <summary>
		/// Checks the +1 step partway down. isc_dsql_error is 248 entries after isc_arith_except,
		/// and 335544321 + 248 = 335544569, which is exactly its value.
		/// </summary>
		public const uint isc_dsql_error = 335544569;
		public const uint isc_dsql_command_err = 335544570;
		public const uint isc_dsql_constant_err = 335544571;
		public const uint isc_dsql_cursor_err = 335544572;
		public const uint isc_dsql_datatype_err = 335544573;
		public const uint isc_dsql_decl_err = 335544574;
		public const uint isc_dsql_cursor_update_err = 335544575;
		public const uint isc_dsql_cursor_open_err = 335544576;
		public const uint isc_dsql_cursor_close_err = 335544577;
		public const uint isc_dsql_field_err = 335544578;
		public const uint isc_dsql_internal_err = 335544579;
		public const uint isc_dsql_relation_err = 335544580;
		public const uint isc_dsql_procedure_err = 335544581;
		public const uint isc_dsql_request_err = 335544582;
		public const uint isc_dsql_sqlda_err = 335544583;
		public const uint isc_dsql_var_count_err = 335544584;
		public const uint isc_dsql_stmt_handle = 335544585;
		public const uint isc_dsql_function_err = 335544586;
		public const uint isc_dsql_blob_err = 335544587;
		public const uint isc_collation_not_found = 335544588;
		public const uint isc_collation_not_for_charset = 335544589;
		public const uint isc_dsql_dup_option = 335544590;
		public const uint isc_dsql_tran_err = 335544591;
		public const uint isc_dsql_invalid_array = 335544592;
		public const uint isc_dsql_max_arr_dim_exceeded = 335544593;
		public const uint isc_dsql_arr_range_error = 335544594;
		public const uint isc_dsql_trigger_err = 335544595;
		public const uint isc_dsql_subselect_err = 335544596;
		public const uint isc_dsql_crdb_prepare_err = 335544597;
		public const uint isc_specify_field_err = 335544598;
		public const uint isc_num_field_err = 335544599;
		public const uint isc_col_name_err = 335544600;
		public const uint isc_where_err = 335544601;
		public const uint isc_table_view_err = 335544602;
		public const uint isc_distinct_err = 335544603;
		public const uint isc_key_field_count_err = 335544604;
		public const uint isc_subquery_err = 335544605;
		public const uint isc_expression_eval_err = 335544606;
		public const uint isc_node_err = 335544607;
		public const uint isc_command_end_err = 335544608;
		public const uint isc_index_name = 335544609;
		public const uint isc_exception_name = 335544610;
		public const uint isc_field_name = 335544611;
		public const uint isc_token_err = 335544612;
		public const uint isc_union_err = 335544613;
		public const uint isc_dsql_construct_err = 335544614;
		public const uint isc_field_aggregate_err = 335544615;
		public const uint isc_field_ref_err = 335544616;
		public const uint isc_order_by_err = 335544617;
		public const uint isc_return_mode_err = 335544618;
		public const uint isc_extern_func_err = 335544619;
		public const uint isc_alias_conflict_err = 335544620;
		public const uint isc_procedure_conflict_error = 335544621;
		public const uint isc_relation_conflict_err = 335544622;
		public const uint isc_dsql_domain_err = 335544623;
		public const uint isc_idx_seg_err = 335544624;
		public const uint isc_node_name_err = 335544625;
		public const uint isc_table_name = 335544626;
		public const uint isc_proc_name = 335544627;
		public const uint isc_idx_create_err = 335544628;
		public const uint isc_wal_shadow_err = 335544629;
		public const uint isc_dependency = 335544630;
		public const uint isc_idx_key_err = 335544631;
		public const uint isc_dsql_file_length_err = 335544632;
		public const uint isc_dsql_shadow_number_err = 335544633;
		public const uint isc_dsql_token_unk_err = 335544634;
		public const uint isc_dsql_no_relation_alias = 335544635;
		public const uint isc_indexname = 335544636;
		public const uint isc_no_stream_plan = 335544637;
		public const uint isc_stream_twice = 335544638;
		public const uint isc_stream_not_found = 335544639;
		public const uint isc_collation_requires_text = 335544640;
		public const uint isc_dsql_domain_not_found = 335544641;
		public const uint isc_index_unused = 335544642;
		public const uint isc_dsql_self_join = 335544643;
		public const uint isc_stream_bof = 335544644;
		public const uint isc_stream_crack = 335544645;
		public const uint isc_db_or_file_exists = 335544646;
		public const uint isc_invalid_operator = 335544647;
		public const uint isc_conn_lost = 335544648;
		public const uint isc_bad_checksum = 335544649;
		public const uint isc_page_type_err = 335544650;
		public const uint isc_ext_readonly_err = 335544651;
		public const uint isc_sing_select_err = 335544652;
		public const uint isc_psw_attach = 335544653;
		public const uint isc_psw_start_trans = 335544654;
		public const uint isc_invalid_direction = 335544655;
		public const uint isc_dsql_var_conflict = 335544656;
		public const uint isc_dsql_no_blob_array = 335544657;
		public const uint isc_dsql_base_table = 335544658;
		public const uint isc_duplicate_base_table = 335544659;
		public const uint isc_view_alias = 335544660;
		public const uint isc_index_root_page_full = 335544661;
		public const uint isc_dsql_blob_type_unknown = 335544662;
		public const uint isc_req_max_clones_exceeded = 335544663;
		public const uint isc_dsql_duplicate_spec = 335544664;
		public const uint isc_unique_key_violation = 335544665;
		public const uint isc_srvr_version_too_old = 335544666;
		public const uint isc_drdb_completed_with_errs = 335544667;
		public const uint isc_dsql_procedure_use_err = 335544668;
		public const uint isc_dsql_count_mismatch = 335544669;
		public const uint isc_blob_idx_err = 335544670;
		public const uint isc_array_idx_err = 335544671;
		public const uint isc_key_field_err = 335544672;
		public const uint isc_no_delete = 335544673;
		public const uint isc_del_last_field = 335544674;
		public const uint isc_sort_err = 335544675;
		public const uint isc_sort_mem_err = 335544676;
		public const uint isc_version_err = 335544677;
		public const uint isc_inval_key_posn = 335544678;
		public const uint isc_no_segments_err = 335544679;
		public const uint isc_crrp_data_err = 335544680;
		public const uint isc_rec_size_err = 335544681;
		public const uint isc_dsql_field_ref = 335544682;
		public const uint isc_req_depth_exceeded = 335544683;
		public const uint isc_no_field_access = 335544684;
		public const uint isc_no_dbkey = 335544685;
		public const uint isc_jrn_format_err = 335544686;
		public const uint isc_jrn_file_full = 335544687;
		public const uint isc_dsql_open_cursor_request = 335544688;
		/// <summary>
		/// The same check further on: this entry is 368 entries after isc_arith_except, and
		/// 335544321 + 368 = 335544689 matches. So the run has no skip before this point.
		/// </summary>
		public const uint isc_ib_error = 335544689;
		public const uint isc_cache_redef = 335544690;
		public const uint isc_cache_too_small = 335544691;
		public const uint isc_log_redef = 335544692;
		public const uint isc_log_too_small = 335544693;
		public const uint isc_partition_too_small = 335544694;
		public const uint isc_partition_not_supp = 335544695;
		public const uint isc_log_length_spec = 335544696;
		public const uint isc_precision_err = 335544697;
		public const uint isc_scale_nogt = 335544698;
		public const uint isc_expec_short = 335544699;
		public const uint isc_expec_long = 335544700;
		public const uint isc_expec_ushort = 335544701;
		public const uint isc_like_escape_invalid = 335544702;
		public const uint isc_svcnoexe = 335544703;
		public const uint isc_net_lookup_err = 335544704;
		public const uint isc_service_unknown = 335544705;
		public const uint isc_host_unknown = 335544706;
		public const uint isc_grant_nopriv_on_base = 335544707;
		public const uint isc_dyn_fld_ambiguous = 335544708;
		public const uint isc_dsql_agg_ref_err = 335544709;
		public const uint isc_complex_view = 335544710;
		public const uint isc_unprepared_stmt = 335544711;
		public const uint isc_expec_positive = 335544712;
		public const uint isc_dsql_sqlda_value_err = 335544713;
		public const uint isc_invalid_array_id = 335544714;
		public const uint isc_extfile_uns_op = 335544715;
		public const uint isc_svc_in_use = 335544716;
		public const uint isc_err_stack_limit = 335544717;
		public const uint isc_invalid_key = 335544718;
		public const uint isc_net_init_error = 335544719;
		public const uint isc_loadlib_failure = 335544720;
		public const uint isc_network_error = 335544721;
		public const uint isc_net_connect_err = 335544722;
		public const uint isc_net_connect_listen_err = 335544723;
		public const uint isc_net_event_connect_err = 335544724;
		public const uint isc_net_event_listen_err = 335544725;
		public const uint isc_net_read_err = 335544726;
		public const uint isc_net_write_err = 335544727;
		public const uint isc_integ_index_deactivate = 335544728;
		public const uint isc_integ_deactivate_primary = 335544729;
		public const uint isc_cse_not_supported = 335544730;
		public const uint isc_tra_must_sweep = 335544731;
		public const uint isc_unsupported_network_drive = 335544732;
		public const uint isc_io_create_err = 335544733;
		public const uint isc_io_open_err = 335544734;
		public const uint isc_io_close_err = 335544735;
		public const uint isc_io_read_err = 335544736;
		public const uint isc_io_write_err = 335544737;
		public const uint isc_io_delete_err = 335544738;
		public const uint isc_io_access_err = 335544739;
		public const uint isc_udf_exception = 335544740;
		public const uint isc_lost_db_connection = 335544741;
		public const uint isc_no_write_user_priv = 335544742;
		public const uint isc_token_too_long = 335544743;
		public const uint isc_max_att_exceeded = 335544744;
		/// <summary>
		/// Last value before the run's only skip. 335544745 is followed by 335544747 at
		/// isc_usrname_too_long, so 335544746 has no name anywhere in this class, and a status
		/// holding it equals none of these constants.
		/// </summary>
		public const uint isc_login_same_as_role_name = 335544745;
		/// <summary>
		/// From here to the end of the run, each value is one higher than its position alone would
		/// give. This entry is 425 entries after isc_arith_except, and 335544321 + 425 + 1 =
		/// 335544747.
		/// </summary>
		public const uint isc_usrname_too_long = 335544747;
		public const uint isc_password_too_long = 335544748;
		public const uint isc_usrname_required = 335544749;
		public const uint isc_password_required = 335544750;
		public const uint isc_bad_protocol = 335544751;
		public const uint isc_dup_usrname_found = 335544752;
		public const uint isc_usrname_not_found = 335544753;
		public const uint isc_error_adding_sec_record = 335544754;
		public const uint isc_error_modifying_sec_record = 335544755;
		public const uint isc_error_deleting_sec_record = 335544756;
		public const uint isc_error_updating_sec_db = 335544757;
		public const uint isc_sort_rec_size_err = 335544758;
		public const uint isc_bad_default_value = 335544759;
		public const uint isc_invalid_clause = 335544760;
		public const uint isc_too_many_handles = 335544761;
		public const uint isc_optimizer_blk_exc = 335544762;
		public const uint isc_invalid_string_constant = 335544763;
		public const uint isc_transitional_date = 335544764;
		public const uint isc_read_only_database = 335544765;
		public const uint isc_must_be_dialect_2_and_up = 335544766;
		public const uint isc_blob_filter_exception = 335544767;
		public const uint isc_exception_access_violation = 335544768;
		public const uint isc_exception_datatype_missalignment = 335544769;
		public const uint isc_exception_array_bounds_exceeded = 335544770;
		public const uint isc_exception_float_denormal_operand = 335544771;
		public const uint isc_exception_float_divide_by_zero = 335544772;
		public const uint isc_exception_float_inexact_result = 335544773;
		public const uint isc_exception_float_invalid_operand = 335544774;
		public const uint isc_exception_float_overflow = 335544775;
		public const uint isc_exception_float_stack_check = 335544776;
		public const uint isc_exception_float_underflow = 335544777;
		public const uint isc_exception_integer_divide_by_zero = 335544778;
		public const uint isc_exception_integer_overflow = 335544779;
		public const uint isc_exception_unknown = 335544780;
		public const uint isc_exception_stack_overflow = 335544781;
		public const uint isc_exception_sigsegv = 335544782;
		public const uint isc_exception_sigill = 335544783;
		public const uint isc_exception_sigbus = 335544784;
		public const uint isc_exception_sigfpe = 335544785;
		public const uint isc_ext_file_delete = 335544786;
		public const uint isc_ext_file_modify = 335544787;
		public const uint isc_adm_task_denied = 335544788;
		public const uint isc_extract_input_mismatch = 335544789;
		public const uint isc_insufficient_svc_privileges = 335544790;
		public const uint isc_file_in_use = 335544791;
		public const uint isc_service_att_err = 335544792;
		public const uint isc_ddl_not_allowed_by_db_sql_dial = 335544793;
		public const uint isc_cancelled = 335544794;
		public const uint isc_unexp_spb_form = 335544795;
		public const uint isc_sql_dialect_datatype_unsupport = 335544796;
		public const uint isc_svcnouser = 335544797;
		public const uint isc_depend_on_uncommitted_rel = 335544798;
		public const uint isc_svc_name_missing = 335544799;
		public const uint isc_too_many_contexts = 335544800;
		public const uint isc_datype_notsup = 335544801;
		public const uint isc_dialect_reset_warning = 335544802;
		public const uint isc_dialect_not_changed = 335544803;
		public const uint isc_database_create_failed = 335544804;
		public const uint isc_inv_dialect_specified = 335544805;
		public const uint isc_valid_db_dialects = 335544806;
		public const uint isc_sqlwarn = 335544807;
		public const uint isc_dtype_renamed = 335544808;
		public const uint isc_extern_func_dir_error = 335544809;
		public const uint isc_date_range_exceeded = 335544810;
		public const uint isc_inv_client_dialect_specified = 335544811;
		public const uint isc_valid_client_dialects = 335544812;
		public const uint isc_optimizer_between_err = 335544813;
		public const uint isc_service_not_supported = 335544814;
		public const uint isc_savepoint_err = 335544815;
		public const uint isc_generator_name = 335544816;
		/// <summary>
		/// Ends the first run: 495 entries after isc_arith_except, and 335544321 + 495 + 1 =
		/// 335544817, where the extra 1 is the skipped value. The next constant is 335740929, which
		/// is 196112 higher, so no named code lies between the two.
		/// </summary>
		public const uint isc_udf_name = 335544817;
		/// <summary>
		/// Starts the isc_gfix_ group, whose values rise with uneven gaps instead of a steady +1.
		/// For example, 335740930 is followed by 335740932, 335740948 by 335740951 and 335740995 by
		/// 335741012. A value inside those gaps, such as 335740931, has no name here, so comparing
		/// a status in this range against every constant in the class can still find no match.
		/// </summary>
		public const uint isc_gfix_db_name = 335740929;
		public const uint isc_gfix_invalid_sw = 335740930;
		public const uint isc_gfix_incmp_sw = 335740932;
		public const uint isc_gfix_replay_req = 335740933;
		public const uint isc_gfix_pgbuf_req = 335740934;
		public const uint isc_gfix_val_req = 335740935;
		public const uint isc_gfix_pval_req = 335740936;
		public const uint isc_gfix_trn_req = 335740937;
		public const uint isc_gfix_full_req = 335740940;
		public const uint isc_gfix_usrname_req = 335740941;
		public const uint isc_gfix_pass_req = 335740942;
		public const uint isc_gfix_subs_name = 335740943;
		public const uint isc_gfix_wal_req = 335740944;
		public const uint isc_gfix_sec_req = 335740945;
		public const uint isc_gfix_nval_req = 335740946;
		public const uint isc_gfix_type_shut = 335740947;
		public const uint isc_gfix_retry = 335740948;
		public const uint isc_gfix_retry_db = 335740951;
		/// <summary>
		/// Jumps from 335740951 at isc_gfix_retry_db to 335740991, a gap of 40. The following four
		/// entries then step by one up to 335740995 at isc_gfix_trn_not_valid.
		/// </summary>
		public const uint isc_gfix_exceed_max = 335740991;
		public const uint isc_gfix_corrupt_pool = 335740992;
		public const uint isc_gfix_mem_exhausted = 335740993;
		public const uint isc_gfix_bad_pool = 335740994;
		public const uint isc_gfix_trn_not_valid = 335740995;
		public const uint isc_gfix_unexp_eoi = 335741012;
		public const uint isc_gfix_recon_fail = 335741018;
		public const uint isc_gfix_trn_unknown = 335741036;
		public const uint isc_gfix_mode_req = 335741038;
		public const uint isc_gfix_opt_SQL_dialect = 335741039;
		/// <summary>
		/// Last of the isc_gfix_ group at 335741041. The next group begins at 336003074, which is
		/// 262033 higher.
		/// </summary>
		public const uint isc_gfix_commits_opt = 335741041;
		/// <summary>
		/// Starts the isc_dsql_ group, which runs from 336003074 to 336003093 in steps of one,
		/// except that 336003078 is skipped.
		/// </summary>
		public const uint isc_dsql_dbkey_from_non_table = 336003074;
		public const uint isc_dsql_transitional_numeric = 336003075;
		public const uint isc_dsql_dialect_warning_expr = 336003076;
		public const uint isc_sql_db_dialect_dtype_unsupport = 336003077;
		/// <summary>
		/// Follows that skip, since 336003077 + 2 = 336003079, so only this pair of neighbours in
		/// the isc_dsql_ group differs by 2. Its name begins with isc_ twice and is referred to
		/// exactly as written.
		/// </summary>
		public const uint isc_isc_sql_dialect_conflict_num = 336003079;
		public const uint isc_dsql_warning_number_ambiguous = 336003080;
		public const uint isc_dsql_warning_number_ambiguous1 = 336003081;
		public const uint isc_dsql_warn_precision_ambiguous = 336003082;
		public const uint isc_dsql_warn_precision_ambiguous1 = 336003083;
		public const uint isc_dsql_warn_precision_ambiguous2 = 336003084;
		public const uint isc_dsql_rows_ties_err = 336003085;
		public const uint isc_dsql_cursor_stmt_err = 336003086;
		public const uint isc_dsql_on_commit_invalid = 336003087;
		public const uint isc_dsql_gen_cnstrnt_ref_temp = 336003088;
		public const uint isc_dsql_persist_cnstrnt_ref_temp = 336003089;
		public const uint isc_dsql_temp_cnstrnt_ref_persist = 336003090;
		public const uint isc_dsql_persist_refs_temp = 336003091;
		public const uint isc_dsql_temp_refs_persist = 336003092;
		public const uint isc_dsql_temp_refs_mismatch = 336003093;
		/// <summary>
		/// Starts the isc_dyn_ group, whose values all lie between 336068796 and 336068821. Its
		/// first nine entries step by one from 336068796 to 336068804.
		/// </summary>
		public const uint isc_dyn_role_does_not_exist = 336068796;
		public const uint isc_dyn_no_grant_admin_opt = 336068797;
		public const uint isc_dyn_user_not_role_member = 336068798;
		public const uint isc_dyn_delete_role_failed = 336068799;
		public const uint isc_dyn_grant_role_to_user = 336068800;
		public const uint isc_dyn_inv_sql_role_name = 336068801;
		public const uint isc_dyn_dup_sql_role = 336068802;
		public const uint isc_dyn_kywd_spec_for_role = 336068803;
		public const uint isc_dyn_roles_not_supported = 336068804;
		/// <summary>
		/// Resumes the isc_dyn_ group at 336068812 after a gap of 8. The values 336068805 through
		/// 336068811 carry no name, and from here the entries again step by one up to 336068818.
		/// </summary>
		public const uint isc_dyn_domain_name_exists = 336068812;
		public const uint isc_dyn_field_name_exists = 336068813;
		public const uint isc_dyn_dependency_exists = 336068814;
		public const uint isc_dyn_dtype_invalid = 336068815;
		public const uint isc_dyn_char_fld_too_small = 336068816;
		public const uint isc_dyn_invalid_dtype_conversion = 336068817;
		public const uint isc_dyn_dtype_conv_invalid = 336068818;
		/// <summary>
		/// 336068818 is followed by 336068820 here, so 336068819 is also unnamed. The group ends
		/// one step later at 336068821.
		/// </summary>
		public const uint isc_dyn_gen_does_not_exist = 336068820;
		public const uint isc_dyn_delete_generator_failed = 336068821;
		/// <summary>
		/// Starts isc_gbak_, which at 83 names is the largest group after the first run and spans
		/// 336330753 to 336331034 with many gaps. Its opening stretch steps by one up to 336330767
		/// at isc_gbak_unk_device.
		/// </summary>
		public const uint isc_gbak_unknown_switch = 336330753;
		public const uint isc_gbak_page_size_missing = 336330754;
		public const uint isc_gbak_page_size_toobig = 336330755;
		public const uint isc_gbak_redir_ouput_missing = 336330756;
		public const uint isc_gbak_switches_conflict = 336330757;
		public const uint isc_gbak_unknown_device = 336330758;
		public const uint isc_gbak_no_protection = 336330759;
		public const uint isc_gbak_page_size_not_allowed = 336330760;
		public const uint isc_gbak_multi_source_dest = 336330761;
		public const uint isc_gbak_filename_missing = 336330762;
		public const uint isc_gbak_dup_inout_names = 336330763;
		public const uint isc_gbak_inv_page_size = 336330764;
		public const uint isc_gbak_db_specified = 336330765;
		public const uint isc_gbak_db_exists = 336330766;
		public const uint isc_gbak_unk_device = 336330767;
		/// <summary>
		/// Resumes after 336330768 through 336330771, which have no names. It then steps by one
		/// from 336330772 to 336330804 at isc_gbak_inv_array_dim.
		/// </summary>
		public const uint isc_gbak_blob_info_failed = 336330772;
		public const uint isc_gbak_unk_blob_item = 336330773;
		public const uint isc_gbak_get_seg_failed = 336330774;
		public const uint isc_gbak_close_blob_failed = 336330775;
		public const uint isc_gbak_open_blob_failed = 336330776;
		public const uint isc_gbak_put_blr_gen_id_failed = 336330777;
		public const uint isc_gbak_unk_type = 336330778;
		public const uint isc_gbak_comp_req_failed = 336330779;
		public const uint isc_gbak_start_req_failed = 336330780;
		public const uint isc_gbak_rec_failed = 336330781;
		public const uint isc_gbak_rel_req_failed = 336330782;
		public const uint isc_gbak_db_info_failed = 336330783;
		public const uint isc_gbak_no_db_desc = 336330784;
		public const uint isc_gbak_db_create_failed = 336330785;
		public const uint isc_gbak_decomp_len_error = 336330786;
		public const uint isc_gbak_tbl_missing = 336330787;
		public const uint isc_gbak_blob_col_missing = 336330788;
		public const uint isc_gbak_create_blob_failed = 336330789;
		public const uint isc_gbak_put_seg_failed = 336330790;
		public const uint isc_gbak_rec_len_exp = 336330791;
		public const uint isc_gbak_inv_rec_len = 336330792;
		public const uint isc_gbak_exp_data_type = 336330793;
		public const uint isc_gbak_gen_id_failed = 336330794;
		public const uint isc_gbak_unk_rec_type = 336330795;
		public const uint isc_gbak_inv_bkup_ver = 336330796;
		public const uint isc_gbak_missing_bkup_desc = 336330797;
		public const uint isc_gbak_string_trunc = 336330798;
		public const uint isc_gbak_cant_rest_record = 336330799;
		public const uint isc_gbak_send_failed = 336330800;
		public const uint isc_gbak_no_tbl_name = 336330801;
		public const uint isc_gbak_unexp_eof = 336330802;
		public const uint isc_gbak_db_format_too_old = 336330803;
		public const uint isc_gbak_inv_array_dim = 336330804;
		/// <summary>
		/// Skips 336330805 and 336330806 after isc_gbak_inv_array_dim. The next two entries,
		/// 336330817 and 336330818, come after a further gap of 10.
		/// </summary>
		public const uint isc_gbak_xdr_len_expected = 336330807;
		public const uint isc_gbak_open_bkup_error = 336330817;
		public const uint isc_gbak_open_error = 336330818;
		/// <summary>
		/// The widest jump inside the isc_gbak_ group: 336330934 − 336330818 = 116. From here the
		/// gaps are irregular, for example 336330941 to 336330952 and 336331005 to 336331010, so an
		/// entry's place in the list says nothing about its value.
		/// </summary>
		public const uint isc_gbak_missing_block_fac = 336330934;
		public const uint isc_gbak_inv_block_fac = 336330935;
		public const uint isc_gbak_block_fac_specified = 336330936;
		public const uint isc_gbak_missing_username = 336330940;
		public const uint isc_gbak_missing_password = 336330941;
		public const uint isc_gbak_missing_skipped_bytes = 336330952;
		public const uint isc_gbak_inv_skipped_bytes = 336330953;
		public const uint isc_gbak_err_restore_charset = 336330965;
		public const uint isc_gbak_err_restore_collation = 336330967;
		public const uint isc_gbak_read_error = 336330972;
		public const uint isc_gbak_write_error = 336330973;
		public const uint isc_gbak_db_in_use = 336330985;
		public const uint isc_gbak_sysmemex = 336330990;
		public const uint isc_gbak_restore_role_failed = 336331002;
		public const uint isc_gbak_role_op_missing = 336331005;
		public const uint isc_gbak_page_buffers_missing = 336331010;
		public const uint isc_gbak_page_buffers_wrong_param = 336331011;
		public const uint isc_gbak_page_buffers_restore = 336331012;
		public const uint isc_gbak_inv_size = 336331014;
		public const uint isc_gbak_file_outof_sequence = 336331015;
		public const uint isc_gbak_join_file_missing = 336331016;
		public const uint isc_gbak_stdin_not_supptd = 336331017;
		public const uint isc_gbak_stdout_not_supptd = 336331018;
		public const uint isc_gbak_bkup_corrupt = 336331019;
		public const uint isc_gbak_unk_db_file_spec = 336331020;
		public const uint isc_gbak_hdr_write_failed = 336331021;
		public const uint isc_gbak_disk_space_ex = 336331022;
		public const uint isc_gbak_size_lt_min = 336331023;
		public const uint isc_gbak_svc_name_missing = 336331025;
		public const uint isc_gbak_not_ownr = 336331026;
		public const uint isc_gbak_mode_req = 336331031;
		/// <summary>
		/// Last isc_gbak_ value at 336331034. The isc_gsec_ group after it starts at 336723983.
		/// </summary>
		public const uint isc_gbak_validate_restore = 336331034;
		/// <summary>
		/// Starts isc_gsec_, whose values come in four stretches that each step by one:
		/// 336723983–336723992, 336723996–336724006, 336724008–336724012 and 336724044–336724049.
		/// </summary>
		public const uint isc_gsec_cant_open_db = 336723983;
		public const uint isc_gsec_switches_error = 336723984;
		public const uint isc_gsec_no_op_spec = 336723985;
		public const uint isc_gsec_no_usr_name = 336723986;
		public const uint isc_gsec_err_add = 336723987;
		public const uint isc_gsec_err_modify = 336723988;
		public const uint isc_gsec_err_find_mod = 336723989;
		public const uint isc_gsec_err_rec_not_found = 336723990;
		public const uint isc_gsec_err_delete = 336723991;
		public const uint isc_gsec_err_find_del = 336723992;
		public const uint isc_gsec_err_find_disp = 336723996;
		public const uint isc_gsec_inv_param = 336723997;
		public const uint isc_gsec_op_specified = 336723998;
		public const uint isc_gsec_pw_specified = 336723999;
		public const uint isc_gsec_uid_specified = 336724000;
		public const uint isc_gsec_gid_specified = 336724001;
		public const uint isc_gsec_proj_specified = 336724002;
		public const uint isc_gsec_org_specified = 336724003;
		public const uint isc_gsec_fname_specified = 336724004;
		public const uint isc_gsec_mname_specified = 336724005;
		public const uint isc_gsec_lname_specified = 336724006;
		public const uint isc_gsec_inv_switch = 336724008;
		public const uint isc_gsec_amb_switch = 336724009;
		public const uint isc_gsec_no_op_specified = 336724010;
		public const uint isc_gsec_params_not_allowed = 336724011;
		public const uint isc_gsec_incompat_switch = 336724012;
		/// <summary>
		/// Jump of 32 from 336724012 to 336724044. The last six isc_gsec_ entries then step by one
		/// to 336724049.
		/// </summary>
		public const uint isc_gsec_inv_username = 336724044;
		public const uint isc_gsec_inv_pw_length = 336724045;
		public const uint isc_gsec_db_specified = 336724046;
		public const uint isc_gsec_db_admin_specified = 336724047;
		public const uint isc_gsec_db_admin_pw_specified = 336724048;
		public const uint isc_gsec_sql_role_specified = 336724049;
		/// <summary>
		/// Starts the isc_license_ group at 336789504, 19 below the next entry at 336789523. From
		/// there the values step by one to 336789532, skip 336789533 and continue to 336789541.
		/// </summary>
		public const uint isc_license_no_file = 336789504;
		public const uint isc_license_op_specified = 336789523;
		public const uint isc_license_op_missing = 336789524;
		public const uint isc_license_inv_switch = 336789525;
		public const uint isc_license_inv_switch_combo = 336789526;
		public const uint isc_license_inv_op_combo = 336789527;
		public const uint isc_license_amb_switch = 336789528;
		public const uint isc_license_inv_parameter = 336789529;
		public const uint isc_license_param_specified = 336789530;
		public const uint isc_license_param_req = 336789531;
		public const uint isc_license_syntx_error = 336789532;
		public const uint isc_license_dup_id = 336789534;
		public const uint isc_license_inv_id_key = 336789535;
		public const uint isc_license_err_remove = 336789536;
		public const uint isc_license_err_update = 336789537;
		public const uint isc_license_err_convert = 336789538;
		public const uint isc_license_err_unk = 336789539;
		public const uint isc_license_svc_err_add = 336789540;
		public const uint isc_license_svc_err_remove = 336789541;
		/// <summary>
		/// 336789541 to 336789563 is a gap of 22, and this entry stands alone before the final
		/// stretch of the range.
		/// </summary>
		public const uint isc_license_eval_exists = 336789563;
		/// <summary>
		/// Starts the last stretch of this range, 336789570 to 336789578, stepping by one. Not
		/// every name here begins with isc_license_: this one, isc_node_locked_full_unlimited_serve
		/// and isc_dev_only_full_server_licenses sit among them. Picking codes by name prefix alone
		/// would therefore miss values inside this numeric range.
		/// </summary>
		public const uint isc_smp_cpu_license = 336789570;
		public const uint isc_node_locked_full_unlimited_serve = 336789571;
		public const uint isc_dev_only_full_server_licenses = 336789572;
		public const uint isc_license_not_registered = 336789573;
		public const uint isc_license_library_unloadable = 336789574;
		public const uint isc_license_registration_file = 336789575;
		public const uint isc_license_expire_limit = 336789576;
		public const uint isc_license_bad_reg_file = 336789577;
		public const uint isc_license_bad_lic_file = 336789578;
		/// <summary>
		/// Starts the isc_gstat_ group, the final and highest range: 336920577–336920580, then
		/// 336920605–336920607. The top value, 336920607, is below int.MaxValue (2147483647), so a
		/// signed int holding any code in this class is positive and casts to uint without change.
		/// </summary>
		public const uint isc_gstat_unknown_switch = 336920577;
		public const uint isc_gstat_retry = 336920578;
		public const uint isc_gstat_wrong_ods = 336920579;
		public const uint isc_gstat_unexpected_eof = 336920580;
		public const uint isc_gstat_open_err = 336920605;
		public const uint isc_gstat_read_err = 336920606;
		public const uint isc_gstat_sysmemex = 336920607;
		/// <summary>
		/// Unlike every other constant, this one is a ushort. At 714 it is far below the smallest
		/// code, 335544321, so it equals none of the values listed above. In a comparison with one
		/// of the uint codes or a uint variable, C# widens it to uint implicitly, so no cast is
		/// needed.
		/// </summary>
		public const ushort isc_err_max = 714;

		/// <summary>
		/// Runs at most once, before the first call to Initialization or the first instance is
		/// created, and reading a const never triggers it. If either step inside throws, the
		/// runtime wraps the error in TypeInitializationException and the type stays unusable.
		/// Every later non-constant access then throws again instead of retrying the setup.
		/// </summary>
		static IBErrorCodes()
		{
			// Forces the type initializer of Elrevia.Delphi.Units.System to finish before anything
			// else here runs. RunClassConstructor does nothing when that initializer has already
			// run, so starting both types in any order does not run it twice. The type is written
			// out in full because the same statement also names the .NET System namespace.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// Must stay after the line above, so that whatever Initialization does finds
			// Elrevia.Delphi.Units.System already initialized. Calling a static method of this
			// class from inside its own static constructor does not start the constructor again.
			Initialization();
		}

		/// <summary>
		/// Public hook with an empty body, called by the static constructor. An outside call first
		/// triggers the static constructor, so the first such call runs the body twice, once from
		/// the constructor and once for the caller, and later calls run it once. Anything added
		/// here must give the same result when repeated.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
