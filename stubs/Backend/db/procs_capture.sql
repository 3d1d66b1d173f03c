-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): receipt capture (order linking).
-- Callers: FormDlgConfigOrderInputV3 (csp_Bill_ObjList: the bills = POS receipt kinds with rule packages) and
-- ControllerExternInputOrderSave (csp_Order_ExternInput_ObjSave: a parsed / relayed order saved straight away).
-- Defined elsewhere: csp_Bill_ParserComposite_ObjLoad, csp_Order_ParsingDataLog_ObjSave, csp_Bill_ParsingResultLog_ObjSave
-- (procs_main.sql), csp_ShopExtendDataErrorLog_ObjSave (procs_parsers.sql), csp_Order_SameExternCheck and
-- sf_same_extern_count (procs_model.sql), csp_Shop_Cid_ObjSave / _ObjLoad (procs_objects.sql).
-- Tables bill, bill_package, orders, map_address: schema.sql.
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.

DELIMITER $$

-- ---------------------------------------------------------------- helper: dotted version compare
-- 1 when version p_a >= p_b (numeric parts, "1.10.0" > "1.9.9"); an empty p_b is always met
DROP FUNCTION IF EXISTS sf_capture_version_ge$$
CREATE FUNCTION sf_capture_version_ge(p_a VARCHAR(30), p_b VARCHAR(30)) RETURNS INT
    DETERMINISTIC
BEGIN
    DECLARE v_i INT DEFAULT 1;
    DECLARE v_a INT DEFAULT 0;
    DECLARE v_b INT DEFAULT 0;
    IF TRIM(COALESCE(p_b, '')) = '' THEN RETURN 1; END IF;
    WHILE v_i <= 4 DO
        SET v_a = CAST(COALESCE(NULLIF(SUBSTRING_INDEX(SUBSTRING_INDEX(CONCAT(COALESCE(p_a, ''), '.0.0.0.0'), '.', v_i), '.', -1), ''), '0') AS UNSIGNED);
        SET v_b = CAST(COALESCE(NULLIF(SUBSTRING_INDEX(SUBSTRING_INDEX(CONCAT(p_b, '.0.0.0.0'), '.', v_i), '.', -1), ''), '0') AS UNSIGNED);
        IF v_a > v_b THEN RETURN 1; END IF;
        IF v_a < v_b THEN RETURN 0; END IF;
        SET v_i = v_i + 1;
    END WHILE;
    RETURN 1;
END$$

-- ---------------------------------------------------------------- bills (POS receipt kinds with rule packages)
-- the bills the shop may pick in the V3 settings: in use, with at least one package, and not newer than the app
DROP PROCEDURE IF EXISTS csp_Bill_ObjList$$
CREATE PROCEDURE csp_Bill_ObjList(IN login_key VARCHAR(64), IN shop_id INT, IN app_version VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT b.bill_code AS BillCode, b.bill_name AS BillName
      FROM bill b
     WHERE v_shop IS NOT NULL
       AND b.is_use = 1
       AND sf_capture_version_ge(app_version, b.min_app_version) = 1
       AND EXISTS (SELECT 1 FROM bill_package bp WHERE bp.bill_code = b.bill_code)
     ORDER BY b.bill_code;
END$$

-- ---------------------------------------------------------------- external order save (ControllerExternInputOrderSave)
-- an order parsed from a POS receipt or relayed by the Baemin link, saved straight as waiting (req_state_cd 0) or
-- accepted (2). Refused when the same link kind (order_flag & 0xFF) brought the same extern_data_string in the last
-- two days (sf_same_extern_count, as csp_Order_SameExternCheck), when there is no phone number, or when an accepted order
-- has no address. Coordinates missing: looked up in map_address by the address. ret_val = new order_id.
DROP PROCEDURE IF EXISTS csp_Order_ExternInput_ObjSave$$
CREATE PROCEDURE csp_Order_ExternInput_ObjSave(IN login_key VARCHAR(64), IN req_state_cd INT, IN is_baemin_dll_order INT,
        IN order_type_cd INT, IN order_flag INT, IN extra_flag INT, IN call_datetime VARCHAR(30), IN caller_id VARCHAR(30),
        IN shop_request_option INT, IN shop_request_time INT, IN shop_request_memo VARCHAR(500),
        IN customer_request_option INT, IN customer_request_time INT, IN customer_name VARCHAR(50),
        IN arv_person_tel_num VARCHAR(30), IN arv_person_memo VARCHAR(200), IN arv_locate_name VARCHAR(100),
        IN arv_locate_address VARCHAR(200), IN arv_locate_alternative_address VARCHAR(200), IN arv_locate_memo VARCHAR(200),
        IN arv_locate_crypt_x DOUBLE, IN arv_locate_crypt_y DOUBLE, IN customer_cost INT, IN customer_additional_cost INT,
        IN customer_additional_cost_memo VARCHAR(200), IN customer_pay_type_cd INT, IN customer_pay_type_memo VARCHAR(200),
        IN extern_code VARCHAR(50), IN extern_data_string VARCHAR(2000))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT 0;
    DECLARE v_state INT DEFAULT 0;
    DECLARE v_flag INT DEFAULT 0;
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    DECLARE v_addr VARCHAR(200) DEFAULT '';
    DECLARE v_road VARCHAR(200) DEFAULT '';
    DECLARE v_extern VARCHAR(2000) DEFAULT '';
    DECLARE v_dup INT DEFAULT 0;
    DECLARE v_x DOUBLE DEFAULT 0;
    DECLARE v_y DOUBLE DEFAULT 0;
    DECLARE v_dpt_x DOUBLE DEFAULT 0;
    DECLARE v_dpt_y DOUBLE DEFAULT 0;
    DECLARE v_dist INT DEFAULT 0;
    DECLARE v_call_dt DATETIME DEFAULT NULL;
    DECLARE v_biz INT DEFAULT 0;
    DECLARE v_num VARCHAR(30) DEFAULT '';

    SET v_shop = sf_session_shop(login_key);
    SET v_state = IF(COALESCE(req_state_cd, 0) = 2, 2, 0);
    SET v_flag = COALESCE(order_flag, 0);
    IF (v_flag & 255) = 0 THEN
        SET v_flag = (v_flag & ~255) | IF(COALESCE(is_baemin_dll_order, 0) <> 0, 5, 1);
    END IF;
    SET v_tel = REGEXP_REPLACE(COALESCE(arv_person_tel_num, ''), '[^0-9]', '');
    SET v_addr = TRIM(COALESCE(arv_locate_address, ''));
    SET v_road = TRIM(COALESCE(arv_locate_alternative_address, ''));
    SET v_extern = TRIM(COALESCE(extern_data_string, ''));

    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF v_tel = '' THEN
        SET v_cd = 0, v_msg = '연동주문에 전화번호가 없습니다.';
    ELSEIF v_state = 2 AND v_addr = '' AND v_road = '' THEN
        SET v_cd = 0, v_msg = '연동주문에 주소가 없어 접수할 수 없습니다. 주문창에서 등록해 주십시오.';
    ELSE
        IF v_extern <> '' THEN
            SET v_dup = sf_same_extern_count(v_shop, v_flag, v_extern);
        END IF;

        IF v_dup > 0 THEN
            SET v_cd = 0, v_msg = CONCAT('이미 등록된 연동주문입니다. (', LEFT(v_extern, 40), ')');
        ELSE
            SELECT s.company_id, s.locate_crypt_x, s.locate_crypt_y INTO v_company, v_dpt_x, v_dpt_y
              FROM shop s WHERE s.shop_id = v_shop;

            SET v_x = COALESCE(arv_locate_crypt_x, 0), v_y = COALESCE(arv_locate_crypt_y, 0);
            IF (v_x = 0 OR v_y = 0) AND (v_addr <> '' OR v_road <> '') THEN
                SELECT m.x, m.y INTO v_x, v_y FROM map_address m
                 WHERE (v_addr <> '' AND (m.address = v_addr OR v_addr LIKE CONCAT(m.address, '%')))
                    OR (v_road <> '' AND (m.road_address = v_road OR v_road LIKE CONCAT(m.road_address, '%')))
                 ORDER BY CHAR_LENGTH(m.address) DESC
                 LIMIT 1;
            END IF;
            IF v_x <> 0 AND v_y <> 0 THEN
                SET v_dist = sf_distance_m(v_dpt_x, v_dpt_y, v_x, v_y);
            END IF;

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
                                customer_cost, customer_additional_cost, customer_additional_cost_memo,
                                customer_pay_type_cd, original_customer_pay_type_cd, customer_pay_type_memo,
                                reg_user_id, reg_user_login_id, extern_code, extern_data_string)
            SELECT v_biz, s.shop_id, s.company_id, s.shop_name, v_num, v_state, COALESCE(order_type_cd, 0), v_flag,
                   COALESCE(extra_flag, 0), v_call_dt, NOW(), IF(v_state = 2, NOW(), NULL), COALESCE(caller_id, ''),
                   COALESCE(customer_name, ''), COALESCE(customer_request_option, 0), COALESCE(customer_request_time, 0),
                   COALESCE(shop_request_option, 0), COALESCE(shop_request_time, 0), COALESCE(shop_request_memo, ''),
                   v_tel, COALESCE(arv_person_memo, ''), COALESCE(arv_locate_name, ''), v_addr, v_road,
                   COALESCE(arv_locate_memo, ''), v_x, v_y,
                   s.locate_name, s.locate_address, s.locate_alternative_address, s.locate_memo,
                   s.locate_crypt_x, s.locate_crypt_y, v_dist, v_dist,
                   COALESCE(customer_cost, 0), COALESCE(customer_additional_cost, 0),
                   COALESCE(customer_additional_cost_memo, ''), COALESCE(customer_pay_type_cd, 0),
                   COALESCE(customer_pay_type_cd, 0), COALESCE(customer_pay_type_memo, ''),
                   COALESCE(sf_session_user(login_key), 0), sf_session_login_id(login_key),
                   COALESCE(extern_code, ''), v_extern
              FROM shop s WHERE s.shop_id = v_shop;
            SET v_val = LAST_INSERT_ID(), v_cd = 1, v_msg = IF(v_state = 2, '연동주문을 접수했습니다.', '연동주문을 대기로 등록했습니다.');
            CALL sp_job_log_add(41, 101, v_company, v_shop, v_val, v_state, 0, 0);
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DELIMITER ;
