-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): the procedures that the program's
-- model objects call and that no first-commit file names (their callers are the new classes in
-- src/BelleNor.ShopUserPc/Object/: ObjShop, ObjOrder, ObjNoticeBoard, ObjCompanyOperatingState,
-- ObjCompanyTodayOrderState, ObjShopCashPointInfo, ObjExternApiUserInfo).
-- Parameters are named exactly as the classes pass them to addParameter, in the same order.
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.
-- Uses the helpers of procs_core.sql (sf_session_*, sf_scope_shop, sf_dt, sf_distance_m, sp_job_log_add).
-- Codes: orders.state_cd 0 대기, 1 요청, 2 접수, 3 배차대기, 4 배차, 5 픽업, 6 완료, 7 취소;
--        orders.order_type_cd 0 대행 배달, 1 자체; customer_pay_type_cd 0 현금, 1 카드, 2 선결제;
--        orders.order_flag & 0xFF = 연동 구분 (1 기타, 2 샵엔젤, 5 배민, 8 요기요); job_target 41 = shop PC.

DELIMITER $$

-- ---------------------------------------------------------------- shop (ObjShop.loadFromDB)
-- shop_id 0 = the session's shop; another shop only within the session shop's management group
DROP PROCEDURE IF EXISTS csp_Shop_ObjLoad$$
CREATE PROCEDURE csp_Shop_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT s.shop_id, s.company_id, s.shop_name, s.tel_num,
           s.locate_name, s.locate_address, s.locate_alternative_address, s.locate_memo,
           s.locate_crypt_x, s.locate_crypt_y,
           s.vaccount_num, s.vaccount_bank_name, s.shop_card_charge_agency_cd,
           s.shop_config_flag, s.point_amount AS shop_cash_amount,
           s.shop_management_group_id, s.direct_management_agreed, s.order_list_open_time
      FROM shop s
     WHERE s.shop_id = v_shop;
END$$

-- ---------------------------------------------------------------- shop cash withdraw info (ObjShopCashPointInfo.loadFromDB)
DROP PROCEDURE IF EXISTS csp_Shop_CashPointInfo_ObjLoad$$
CREATE PROCEDURE csp_Shop_CashPointInfo_ObjLoad(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SELECT s.shop_id, s.bank_name, s.account_num, s.account_owner,
           CAST(s.point_amount AS SIGNED) AS shop_money
      FROM shop s
     WHERE s.shop_id = v_shop;
END$$

-- ---------------------------------------------------------------- extern order open APIs (ObjExternApiUserInfo.loadFromDB)
-- possible: every extern source the parser packages know; mine: the sources this shop's orders came from
DROP PROCEDURE IF EXISTS csp_Shop_ExternApiUserInfo_ObjLoad$$
CREATE PROCEDURE csp_Shop_ExternApiUserInfo_ObjLoad(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SELECT s.shop_id,
           COALESCE((SELECT GROUP_CONCAT(DISTINCT bp.package_extern_code ORDER BY bp.package_extern_code SEPARATOR ',')
                       FROM bill_package bp WHERE bp.package_extern_code <> ''), '') AS possible_open_api_list,
           COALESCE((SELECT GROUP_CONCAT(DISTINCT o.extern_code ORDER BY o.extern_code SEPARATOR ',')
                       FROM orders o WHERE o.shop_id = s.shop_id AND o.extern_code <> ''), '') AS my_reg_open_api_list
      FROM shop s
     WHERE s.shop_id = v_shop;
END$$

-- ---------------------------------------------------------------- order (ObjOrder)
-- one order of the session's shop (or of its management group); order_proc_report_info = the progress times
DROP PROCEDURE IF EXISTS csp_Order_ObjLoad$$
CREATE PROCEDURE csp_Order_ObjLoad(IN login_key VARCHAR(64), IN order_id BIGINT)
    READS SQL DATA
BEGIN
    SELECT o.order_id, o.order_biz_date, o.shop_id, o.company_id, o.brand_company_id, o.shop_name, o.order_num,
           o.state_cd, o.order_type_cd, o.order_flag, o.extra_flag, o.edit_lock, o.driver_order_flag, o.bind_order_id,
           o.call_datetime, o.date_0, o.date_1, o.date_2, o.date_3, o.date_4, o.date_5, o.date_6, o.date_7,
           o.caller_id, o.customer_name, o.customer_request_option, o.customer_request_time,
           o.shop_request_option, o.shop_request_time, o.shop_request_memo,
           o.arv_person_tel_num, o.arv_person_memo,
           o.arv_locate_name, o.arv_locate_address, o.arv_locate_alternative_address, o.arv_locate_memo,
           o.arv_locate_crypt_x, o.arv_locate_crypt_y,
           o.dpt_locate_name, o.dpt_locate_address, o.dpt_locate_alternative_address, o.dpt_locate_memo,
           o.dpt_locate_crypt_x, o.dpt_locate_crypt_y, o.dpt_locate_pre,
           o.locate_distance, o.locate_ratio_distance,
           o.customer_cost, o.customer_taxfree_cost, o.customer_additional_cost, o.customer_additional_cost_memo,
           o.customer_pay_type_cd, o.customer_pay_type_memo, o.original_customer_pay_type_cd,
           o.customer_pay_card_amount, o.customer_pay_cash_amount, o.customer_pay_step, o.customer_pay_step_memo,
           o.order_payment_state,
           o.shop_cost, o.shop_cost_tax_amount, o.shop_cost_memo, o.shop_cost_company_support_amount, o.shop_order_fee,
           o.margin_cost, o.margin_vat, o.basic_cost, o.added_cost, o.extra_cost, o.weekday_extra_cost, o.time_extra_cost,
           o.weather_extra_cost, o.pickup_extra_cost, o.something_extra_cost, o.something_extra_cost_memo,
           o.driver_id, o.driver_name, o.driver_contact_num, o.driver_company_name, o.driver_order_fee,
           o.driver_shop_cost_discount_amount, o.driver_message,
           o.reg_user_login_id, o.cancel_user_login_id, o.cancel_reason, o.reg_deny_driver,
           CASE WHEN o.order_proc_report_info <> '' THEN o.order_proc_report_info
                ELSE CONCAT_WS(' / ',
                        IF(o.call_datetime IS NULL, NULL, CONCAT('등록 ', DATE_FORMAT(o.call_datetime, '%H:%i:%s'))),
                        IF(o.date_2 IS NULL, NULL, CONCAT('접수 ', DATE_FORMAT(o.date_2, '%H:%i:%s'))),
                        IF(o.date_4 IS NULL, NULL, CONCAT('배차 ', DATE_FORMAT(o.date_4, '%H:%i:%s'))),
                        IF(o.date_5 IS NULL, NULL, CONCAT('픽업 ', DATE_FORMAT(o.date_5, '%H:%i:%s'))),
                        IF(o.date_6 IS NULL, NULL, CONCAT('완료 ', DATE_FORMAT(o.date_6, '%H:%i:%s'))),
                        IF(o.date_7 IS NULL, NULL, CONCAT('취소 ', DATE_FORMAT(o.date_7, '%H:%i:%s'),
                                                          IF(o.cancel_reason = '', '', CONCAT(' (', o.cancel_reason, ')')))))
           END AS order_proc_report_info,
           o.extern_code, o.extern_data_string
      FROM orders o
     WHERE o.order_id = order_id
       AND sf_scope_shop(login_key, o.shop_id) IS NOT NULL;
END$$

-- insert (order_id 0: ret_val = new order_id) or update (ret_val = the order's state_cd after the save; the state itself
-- changes only through csp_Order_StateChange5). order_total_count > 1 marks the memo "[idx/total]" (several parcels).
-- A new order starts in state 0 (대기) or 2 (접수, date_2 = now); departure defaults to the shop's location.
DROP PROCEDURE IF EXISTS csp_Order_ObjSave$$
CREATE PROCEDURE csp_Order_ObjSave(IN login_key VARCHAR(64), IN order_id BIGINT, IN order_count_idx INT, IN order_total_count INT,
        IN state_cd INT, IN order_type_cd INT, IN order_flag INT, IN extra_flag INT, IN call_datetime VARCHAR(30),
        IN caller_id VARCHAR(30), IN shop_request_option INT, IN shop_request_time INT, IN shop_request_memo VARCHAR(500),
        IN customer_request_option INT, IN customer_request_time INT, IN customer_name VARCHAR(50),
        IN arv_person_tel_num VARCHAR(30), IN arv_person_memo VARCHAR(200),
        IN arv_locate_name VARCHAR(100), IN arv_locate_address VARCHAR(200), IN arv_locate_alternative_address VARCHAR(200),
        IN arv_locate_memo VARCHAR(200), IN arv_locate_crypt_x DOUBLE, IN arv_locate_crypt_y DOUBLE,
        IN dpt_locate_name VARCHAR(100), IN dpt_locate_address VARCHAR(200), IN dpt_locate_alternative_address VARCHAR(200),
        IN dpt_locate_memo VARCHAR(200), IN dpt_locate_crypt_x DOUBLE, IN dpt_locate_crypt_y DOUBLE,
        IN locate_distance INT, IN locate_ratio_distance INT,
        IN customer_cost INT, IN customer_taxfree_cost INT, IN customer_additional_cost INT,
        IN customer_additional_cost_memo VARCHAR(200), IN customer_pay_type_cd INT, IN customer_pay_type_memo VARCHAR(200),
        IN shop_cost INT, IN shop_cost_tax_amount INT, IN shop_cost_memo VARCHAR(500), IN margin_cost INT, IN margin_vat INT,
        IN extern_code VARCHAR(50), IN extern_data_string VARCHAR(2000))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT 0;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_old_state INT DEFAULT 0;
    DECLARE v_edit_lock INT DEFAULT 0;
    DECLARE v_new_state INT DEFAULT 0;
    DECLARE v_call_dt DATETIME DEFAULT NULL;
    DECLARE v_biz INT DEFAULT 0;
    DECLARE v_num VARCHAR(30) DEFAULT '';
    DECLARE v_memo VARCHAR(500) DEFAULT '';
    DECLARE v_dpt_name VARCHAR(100) DEFAULT '';
    DECLARE v_dpt_addr VARCHAR(200) DEFAULT '';
    DECLARE v_dpt_alt VARCHAR(200) DEFAULT '';
    DECLARE v_dpt_memo VARCHAR(200) DEFAULT '';
    DECLARE v_dpt_x DOUBLE DEFAULT 0;
    DECLARE v_dpt_y DOUBLE DEFAULT 0;
    DECLARE v_dist INT DEFAULT 0;

    SET v_shop = sf_session_shop(login_key);
    SET v_memo = TRIM(COALESCE(shop_request_memo, ''));
    IF COALESCE(order_total_count, 1) > 1 THEN
        SET v_memo = TRIM(CONCAT(v_memo, ' [', GREATEST(COALESCE(order_count_idx, 1), 1), '/', order_total_count, ']'));
    END IF;

    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF TRIM(COALESCE(arv_locate_address, '')) = '' AND TRIM(COALESCE(arv_locate_alternative_address, '')) = ''
           AND TRIM(COALESCE(arv_locate_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '도착지 주소를 입력해 주십시오.';
    ELSE
        SELECT s.company_id, s.locate_name, s.locate_address, s.locate_alternative_address, s.locate_memo,
               s.locate_crypt_x, s.locate_crypt_y
          INTO v_company, v_dpt_name, v_dpt_addr, v_dpt_alt, v_dpt_memo, v_dpt_x, v_dpt_y
          FROM shop s WHERE s.shop_id = v_shop;
        -- departure given by the caller wins over the shop's own location
        IF COALESCE(dpt_locate_crypt_x, 0) <> 0 AND COALESCE(dpt_locate_crypt_y, 0) <> 0 THEN
            SET v_dpt_x = dpt_locate_crypt_x, v_dpt_y = dpt_locate_crypt_y;
        END IF;
        IF TRIM(COALESCE(dpt_locate_name, '')) <> '' THEN SET v_dpt_name = dpt_locate_name; END IF;
        IF TRIM(COALESCE(dpt_locate_address, '')) <> '' THEN SET v_dpt_addr = dpt_locate_address; END IF;
        IF TRIM(COALESCE(dpt_locate_alternative_address, '')) <> '' THEN SET v_dpt_alt = dpt_locate_alternative_address; END IF;
        IF TRIM(COALESCE(dpt_locate_memo, '')) <> '' THEN SET v_dpt_memo = dpt_locate_memo; END IF;
        SET v_dist = COALESCE(locate_distance, 0);
        IF v_dist <= 0 THEN
            SET v_dist = sf_distance_m(v_dpt_x, v_dpt_y, COALESCE(arv_locate_crypt_x, 0), COALESCE(arv_locate_crypt_y, 0));
        END IF;

        IF COALESCE(order_id, 0) > 0 THEN
            SELECT COUNT(*), COALESCE(MAX(o.state_cd), 0), COALESCE(MAX(o.edit_lock), 0)
              INTO v_found, v_old_state, v_edit_lock
              FROM orders o WHERE o.order_id = order_id AND o.shop_id = v_shop;
        END IF;

        IF COALESCE(order_id, 0) > 0 AND v_found = 0 THEN
            SET v_cd = 0, v_msg = '주문 정보를 찾을 수 없습니다.';
        ELSEIF v_found > 0 AND v_old_state >= 6 THEN
            SET v_cd = 0, v_msg = '완료 또는 취소된 콜은 수정할 수 없습니다.';
        ELSEIF v_found > 0 AND v_edit_lock <> 0 THEN
            SET v_cd = 0, v_msg = '다른 곳에서 수정중인 콜입니다. 잠시 후 다시 시도해 주십시오.';
        ELSEIF v_found > 0 THEN
            UPDATE orders o
               SET o.order_type_cd = COALESCE(order_type_cd, o.order_type_cd),
                   o.order_flag = COALESCE(order_flag, o.order_flag),
                   o.extra_flag = COALESCE(extra_flag, o.extra_flag),
                   o.caller_id = COALESCE(caller_id, ''),
                   o.shop_request_option = COALESCE(shop_request_option, 0),
                   o.shop_request_time = COALESCE(shop_request_time, 0),
                   o.shop_request_memo = v_memo,
                   o.customer_request_option = COALESCE(customer_request_option, 0),
                   o.customer_request_time = COALESCE(customer_request_time, 0),
                   o.customer_name = COALESCE(customer_name, ''),
                   o.arv_person_tel_num = COALESCE(arv_person_tel_num, ''),
                   o.arv_person_memo = COALESCE(arv_person_memo, ''),
                   o.arv_locate_name = COALESCE(arv_locate_name, ''),
                   o.arv_locate_address = COALESCE(arv_locate_address, ''),
                   o.arv_locate_alternative_address = COALESCE(arv_locate_alternative_address, ''),
                   o.arv_locate_memo = COALESCE(arv_locate_memo, ''),
                   o.arv_locate_crypt_x = COALESCE(arv_locate_crypt_x, 0),
                   o.arv_locate_crypt_y = COALESCE(arv_locate_crypt_y, 0),
                   o.dpt_locate_name = v_dpt_name, o.dpt_locate_address = v_dpt_addr,
                   o.dpt_locate_alternative_address = v_dpt_alt, o.dpt_locate_memo = v_dpt_memo,
                   o.dpt_locate_crypt_x = v_dpt_x, o.dpt_locate_crypt_y = v_dpt_y,
                   o.locate_distance = v_dist,
                   o.locate_ratio_distance = IF(COALESCE(locate_ratio_distance, 0) > 0, locate_ratio_distance, v_dist),
                   o.customer_cost = COALESCE(customer_cost, 0),
                   o.customer_taxfree_cost = COALESCE(customer_taxfree_cost, 0),
                   o.customer_additional_cost = COALESCE(customer_additional_cost, 0),
                   o.customer_additional_cost_memo = COALESCE(customer_additional_cost_memo, ''),
                   o.customer_pay_type_cd = COALESCE(customer_pay_type_cd, 0),
                   o.customer_pay_type_memo = COALESCE(customer_pay_type_memo, ''),
                   o.shop_cost = COALESCE(shop_cost, 0),
                   o.shop_cost_tax_amount = COALESCE(shop_cost_tax_amount, 0),
                   o.shop_cost_memo = COALESCE(shop_cost_memo, ''),
                   o.margin_cost = COALESCE(margin_cost, 0),
                   o.margin_vat = COALESCE(margin_vat, 0),
                   o.extern_code = COALESCE(extern_code, ''),
                   o.extern_data_string = COALESCE(extern_data_string, '')
             WHERE o.order_id = order_id;
            SELECT o.state_cd INTO v_new_state FROM orders o WHERE o.order_id = order_id;
            SET v_val = v_new_state, v_cd = 1, v_msg = '저장되었습니다.';
            CALL sp_job_log_add(41, 102, v_company, v_shop, order_id, v_new_state, 0, 0);
        ELSE
            SET v_new_state = IF(COALESCE(state_cd, 0) = 2, 2, 0);
            SET v_call_dt = COALESCE(sf_dt(call_datetime), NOW());
            SET v_biz = CAST(DATE_FORMAT(v_call_dt, '%Y%m%d') AS UNSIGNED);
            SELECT CAST(COUNT(*) + 1 AS CHAR) INTO v_num FROM orders o WHERE o.shop_id = v_shop AND o.order_biz_date = v_biz;
            INSERT INTO orders (order_biz_date, shop_id, company_id, shop_name, order_num, state_cd, order_type_cd, order_flag,
                                extra_flag, call_datetime, date_0, date_2, caller_id, customer_name, customer_request_option,
                                customer_request_time, shop_request_option, shop_request_time, shop_request_memo,
                                arv_person_tel_num, arv_person_memo, arv_locate_name, arv_locate_address,
                                arv_locate_alternative_address, arv_locate_memo, arv_locate_crypt_x, arv_locate_crypt_y,
                                dpt_locate_name, dpt_locate_address, dpt_locate_alternative_address, dpt_locate_memo,
                                dpt_locate_crypt_x, dpt_locate_crypt_y, locate_distance, locate_ratio_distance,
                                customer_cost, customer_taxfree_cost, customer_additional_cost, customer_additional_cost_memo,
                                customer_pay_type_cd, original_customer_pay_type_cd, customer_pay_type_memo,
                                shop_cost, shop_cost_tax_amount, shop_cost_memo, margin_cost, margin_vat,
                                reg_user_id, reg_user_login_id, extern_code, extern_data_string)
            SELECT v_biz, s.shop_id, s.company_id, s.shop_name, v_num, v_new_state, COALESCE(order_type_cd, 0),
                   COALESCE(order_flag, 0), COALESCE(extra_flag, 0), v_call_dt, NOW(), IF(v_new_state = 2, NOW(), NULL),
                   COALESCE(caller_id, ''), COALESCE(customer_name, ''), COALESCE(customer_request_option, 0),
                   COALESCE(customer_request_time, 0), COALESCE(shop_request_option, 0), COALESCE(shop_request_time, 0),
                   v_memo, COALESCE(arv_person_tel_num, ''), COALESCE(arv_person_memo, ''), COALESCE(arv_locate_name, ''),
                   COALESCE(arv_locate_address, ''), COALESCE(arv_locate_alternative_address, ''),
                   COALESCE(arv_locate_memo, ''), COALESCE(arv_locate_crypt_x, 0), COALESCE(arv_locate_crypt_y, 0),
                   v_dpt_name, v_dpt_addr, v_dpt_alt, v_dpt_memo, v_dpt_x, v_dpt_y, v_dist,
                   IF(COALESCE(locate_ratio_distance, 0) > 0, locate_ratio_distance, v_dist),
                   COALESCE(customer_cost, 0), COALESCE(customer_taxfree_cost, 0), COALESCE(customer_additional_cost, 0),
                   COALESCE(customer_additional_cost_memo, ''), COALESCE(customer_pay_type_cd, 0),
                   COALESCE(customer_pay_type_cd, 0), COALESCE(customer_pay_type_memo, ''),
                   COALESCE(shop_cost, 0), COALESCE(shop_cost_tax_amount, 0), COALESCE(shop_cost_memo, ''),
                   COALESCE(margin_cost, 0), COALESCE(margin_vat, 0),
                   COALESCE(sf_session_user(login_key), 0), sf_session_login_id(login_key),
                   COALESCE(extern_code, ''), COALESCE(extern_data_string, '')
              FROM shop s WHERE s.shop_id = v_shop;
            SET v_val = LAST_INSERT_ID(), v_cd = 1, v_msg = '등록되었습니다.';
            CALL sp_job_log_add(41, 101, v_company, v_shop, v_val, v_new_state, 0, 0);
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- extra_flag of one order (bit 0x1 조리완료, 0x2 나중에 조리)
DROP PROCEDURE IF EXISTS csp_Order_ExtraFlagSet$$
CREATE PROCEDURE csp_Order_ExtraFlagSet(IN login_key VARCHAR(64), IN order_id BIGINT, IN extra_flag INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT 0;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_state INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        SELECT COUNT(*), COALESCE(MAX(o.state_cd), 0), COALESCE(MAX(o.company_id), 0) INTO v_found, v_state, v_company
          FROM orders o WHERE o.order_id = order_id AND o.shop_id = v_shop;
        IF v_found = 0 THEN
            SET v_cd = 0, v_msg = '주문 정보를 찾을 수 없습니다.';
        ELSEIF v_state = 7 THEN
            SET v_cd = 0, v_msg = '취소된 콜입니다.';
        ELSE
            UPDATE orders o SET o.extra_flag = COALESCE(extra_flag, 0) WHERE o.order_id = order_id;
            SET v_cd = 1, v_msg = '';
            CALL sp_job_log_add(41, 102, v_company, v_shop, order_id, v_state, 0, 0);
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(IF(v_cd = 1, COALESCE(extra_flag, 0), 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- how many orders of shop p_shop (last 2 days) came from the same extern source (order_flag & 0xFF) with the same,
-- non-empty extern data (also used by csp_Order_ExternInput_ObjSave, procs_capture.sql)
DROP FUNCTION IF EXISTS sf_same_extern_count$$
CREATE FUNCTION sf_same_extern_count(p_shop INT, p_flag INT, p_extern VARCHAR(2000)) RETURNS INT
    READS SQL DATA
BEGIN
    DECLARE v INT DEFAULT 0;
    SELECT COUNT(*) INTO v FROM orders o
     WHERE o.shop_id = p_shop
       AND (o.order_flag & 255) = (p_flag & 255)
       AND o.extern_data_string = p_extern
       AND o.extern_data_string <> ''
       AND o.reg_datetime >= DATE_SUB(CURDATE(), INTERVAL 1 DAY);
    RETURN v;
END$$

-- how many orders of the session's shop (last 2 days) came from the same extern source (order_flag & 0xFF) with the
-- same extern data: ret_val = that count (ObjOrder.isHaveSameExternOrderFromDB: > 0 means a duplicate)
DROP PROCEDURE IF EXISTS csp_Order_SameExternCheck$$
CREATE PROCEDURE csp_Order_SameExternCheck(IN login_key VARCHAR(64), IN order_flag INT, IN extern_data_string VARCHAR(2000))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_count INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.' AS ret_msg;
    ELSE
        SET v_count = sf_same_extern_count(v_shop, COALESCE(order_flag, 0), COALESCE(extern_data_string, ''));
        SELECT 1 AS ret_cd, CAST(v_count AS SIGNED) AS ret_val,
               IF(v_count > 0, '이미 등록된 외부 주문입니다.', '') AS ret_msg;
    END IF;
END$$

-- ---------------------------------------------------------------- notice board (ObjNoticeBoard)
-- a notice the session's shop may see: of its company (or, scope 2, of one of its company's upper levels),
-- addressed to every shop (target_shop_id 0) or to this shop
DROP PROCEDURE IF EXISTS csp_NoticeBoard_ObjLoad$$
CREATE PROCEDURE csp_NoticeBoard_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    SELECT n.nid, n.company_id, n.target_type_cd, n.target_shop_id, n.scope, n.is_popup, n.notice_head, n.notice_body,
           n.reg_user_name, n.reg_datetime,
           IF(nr.nid IS NULL, 0, 1) AS is_read
      FROM notice_board n
      JOIN company c ON c.company_id = v_company
      LEFT JOIN notice_read nr ON nr.nid = n.nid AND nr.shop_id = v_shop
     WHERE n.nid = nid
       AND (n.target_shop_id = 0 OR n.target_shop_id = v_shop)
       AND (n.company_id = v_company
            OR (n.scope = 2 AND n.company_id IN (c.company_parent_id, c.company_level_0_id, c.company_level_1_id,
                                                 c.company_level_2_id, c.company_level_3_id, c.company_level_4_id)));
END$$

-- the session's shop has read the notice
DROP PROCEDURE IF EXISTS csp_NoticeBoard_ReadSet$$
CREATE PROCEDURE csp_NoticeBoard_ReadSet(IN login_key VARCHAR(64), IN nid BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        SELECT COUNT(*) INTO v_found FROM notice_board n WHERE n.nid = nid;
        IF v_found = 0 THEN
            SET v_cd = 0, v_msg = '공지사항을 찾을 수 없습니다.';
        ELSE
            INSERT INTO notice_read (nid, shop_id, user_id, read_datetime)
            VALUES (nid, v_shop, COALESCE(sf_session_user(login_key), 0), NOW())
            ON DUPLICATE KEY UPDATE read_datetime = VALUES(read_datetime), user_id = VALUES(user_id);
            SET v_cd = 1;
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(IF(v_cd = 1, COALESCE(nid, 0), 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- ---------------------------------------------------------------- company state (ObjCompanyOperatingState / ObjCompanyTodayOrderState)
-- operating state of the session's company; no published state = nothing shown (flag 0, work_delay_time -1)
DROP PROCEDURE IF EXISTS csp_Company_OperatingState_ObjLoad$$
CREATE PROCEDURE csp_Company_OperatingState_ObjLoad(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    SET v_company = sf_session_company(login_key);
    SELECT c.company_id,
           COALESCE(os.call_state_flag, 0) AS call_state_flag,
           COALESCE(os.call_state_type_cd, 0) AS call_state_type_cd,
           COALESCE(os.work_delay_time, -1) AS work_delay_time,
           COALESCE(os.shop_notify_text, '') AS shop_notify_text,
           COALESCE(os.call_auto_state_1_count, 0) AS call_auto_state_1_count,
           COALESCE(os.call_auto_state_2_count, 0) AS call_auto_state_2_count
      FROM company c
      LEFT JOIN company_operating_state os ON os.company_id = c.company_id
     WHERE c.company_id = v_company;
END$$

-- today's agency orders (order_type_cd 0) of the session's company: waiting for a driver (2 접수, 3 배차대기) and running
-- (4 배차, 5 픽업); is_with_share 1 counts every company under the same top level (company_level_0_id)
DROP PROCEDURE IF EXISTS csp_Company_TodayOrderState_ObjLoad$$
CREATE PROCEDURE csp_Company_TodayOrderState_ObjLoad(IN login_key VARCHAR(64), IN is_with_share INT)
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_level0 INT DEFAULT 0;
    SET v_company = sf_session_company(login_key);
    SELECT COALESCE(MAX(c.company_level_0_id), 0) INTO v_level0 FROM company c WHERE c.company_id = v_company;
    SELECT c.company_id,
           CAST(COALESCE(SUM(o.state_cd IN (2, 3)), 0) AS SIGNED) AS order_count_wait,
           CAST(COALESCE(SUM(o.state_cd IN (4, 5)), 0) AS SIGNED) AS order_count_running
      FROM company c
      LEFT JOIN company oc ON (oc.company_id = c.company_id
                               OR (COALESCE(is_with_share, 0) = 1 AND v_level0 <> 0 AND oc.company_level_0_id = v_level0))
      LEFT JOIN orders o ON o.company_id = oc.company_id
                        AND o.order_type_cd = 0
                        AND o.call_datetime >= CURDATE()
     WHERE c.company_id = v_company
     GROUP BY c.company_id;
END$$

DELIMITER ;
