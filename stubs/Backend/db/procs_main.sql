-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): the procedures of the main window
-- and its views/dialogs (delivery list, call list, CID list, statistics, notices, waiting-call list, agreements) and the
-- order-input logs FormMain writes. Parameters are named and ordered as the client passes them (addParameter).
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.
-- Every action returns one row ret_cd (1 = OK, <= 0 = error), ret_val (new id or other value), ret_msg.
-- Uses the helpers of procs_core.sql (sf_session_*, sf_scope_shop, sf_dt, sp_job_log_add).
-- Adds one table of its own: shop_direct_management_agreement (the signed direct-management contract of a shop).

SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS shop_direct_management_agreement (
    shop_id                 INT NOT NULL PRIMARY KEY,
    contract_title          VARCHAR(200) NOT NULL DEFAULT '',
    contract_body           TEXT NOT NULL,
    agree_datetime          DATETIME NULL,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

DELIMITER $$

-- =====================================================================================================================
-- Delivery orders (FormViewDeliveryList, FormMain.changeOrderState)
-- =====================================================================================================================

-- today's orders of the session's shop; "today" starts at the shop's order_list_open_time (hour, 0-23)
DROP PROCEDURE IF EXISTS csp_Order_List_Today3$$
CREATE PROCEDURE csp_Order_List_Today3(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_open_hour INT DEFAULT 0;
    DECLARE v_from DATETIME;
    SET v_shop = sf_session_shop(login_key);
    SELECT COALESCE(MAX(s.order_list_open_time), 0) INTO v_open_hour FROM shop s WHERE s.shop_id = v_shop;
    SET v_from = CURDATE() + INTERVAL v_open_hour HOUR;
    IF v_from > NOW() THEN SET v_from = v_from - INTERVAL 1 DAY; END IF;
    SELECT o.*
      FROM orders o
     WHERE o.shop_id = v_shop
       AND o.call_datetime >= v_from
     ORDER BY o.call_datetime DESC, o.order_id DESC;
END$$

-- state change asked by the shop: 0/1 -> 2 accept (extra_data_int = request minutes), 0..3 -> 7 cancel (a bundle is
-- cancelled whole; extra_data_var = reason), 2..5 -> 6 complete. req_old_state_cd must still be the order's state.
DROP PROCEDURE IF EXISTS csp_Order_StateChange5$$
CREATE PROCEDURE csp_Order_StateChange5(IN login_key VARCHAR(64), IN order_id BIGINT, IN req_old_state_cd INT,
                                        IN req_new_state_cd INT, IN extra_data_int INT, IN extra_data_var VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT 0;
    DECLARE v_state INT DEFAULT NULL;
    DECLARE v_bind BIGINT DEFAULT 0;
    DECLARE v_login_id VARCHAR(50) DEFAULT '';
    DECLARE v_done INT DEFAULT 0;
    DECLARE v_id BIGINT;
    DECLARE v_old INT;
    DECLARE cur CURSOR FOR
        SELECT t.order_id, t.old_state FROM tmp_state_change t;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;

    SET v_login_id = COALESCE(sf_session_login_id(login_key), '');
    SELECT o.shop_id, o.company_id, o.state_cd, o.bind_order_id INTO v_shop, v_company, v_state, v_bind
      FROM orders o
     WHERE o.order_id = order_id AND sf_scope_shop(login_key, o.shop_id) IS NOT NULL;
    SET v_done = 0;

    IF sf_session_shop(login_key) IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF v_state IS NULL THEN
        SET v_cd = 0, v_msg = '주문을 찾을 수 없습니다.';
    ELSEIF v_state <> req_old_state_cd THEN
        SET v_cd = 0, v_msg = '주문 상태가 이미 변경되었습니다. 목록을 확인해 주세요.';
    ELSEIF req_new_state_cd = 2 AND v_state NOT IN (0, 1) THEN
        SET v_cd = 0, v_msg = '대기중인 주문만 접수할 수 있습니다.';
    ELSEIF req_new_state_cd = 7 AND v_state > 3 THEN
        SET v_cd = 0, v_msg = '배차된 주문은 취소할 수 없습니다. 대리점에 문의해 주세요.';
    ELSEIF req_new_state_cd = 6 AND v_state NOT IN (2, 3, 4, 5) THEN
        SET v_cd = 0, v_msg = '접수된 주문만 완료할 수 있습니다.';
    ELSEIF req_new_state_cd NOT IN (2, 6, 7) THEN
        SET v_cd = 0, v_msg = '가맹점에서 변경할 수 없는 상태입니다.';
    ELSE
        DROP TEMPORARY TABLE IF EXISTS tmp_state_change;
        CREATE TEMPORARY TABLE tmp_state_change (order_id BIGINT PRIMARY KEY, old_state INT);
        IF req_new_state_cd = 7 AND v_bind <> 0 THEN
            INSERT INTO tmp_state_change (order_id, old_state)
            SELECT o.order_id, o.state_cd FROM orders o
             WHERE o.bind_order_id = v_bind AND o.shop_id = v_shop AND o.state_cd <= 3;
        ELSE
            INSERT INTO tmp_state_change (order_id, old_state) VALUES (order_id, v_state);
        END IF;

        UPDATE orders o
          JOIN tmp_state_change t ON t.order_id = o.order_id
           SET o.state_cd = req_new_state_cd,
               o.date_2 = IF(req_new_state_cd = 2, NOW(), o.date_2),
               o.date_6 = IF(req_new_state_cd = 6, NOW(), o.date_6),
               o.date_7 = IF(req_new_state_cd = 7, NOW(), o.date_7),
               o.shop_request_time = IF(req_new_state_cd = 2 AND COALESCE(extra_data_int, 0) > 0, extra_data_int, o.shop_request_time),
               o.cancel_user_login_id = IF(req_new_state_cd = 7, v_login_id, o.cancel_user_login_id),
               o.cancel_reason = IF(req_new_state_cd = 7, LEFT(COALESCE(extra_data_var, ''), 200), o.cancel_reason);

        OPEN cur;
        read_loop: LOOP
            FETCH cur INTO v_id, v_old;
            IF v_done = 1 THEN LEAVE read_loop; END IF;
            CALL sp_job_log_add(41, 103, v_company, v_shop, v_id, req_new_state_cd, v_old, 0);
        END LOOP;
        CLOSE cur;
        DROP TEMPORARY TABLE IF EXISTS tmp_state_change;
        SET v_cd = 1;
    END IF;
    SELECT v_cd AS ret_cd, CAST(IF(v_cd = 1, req_new_state_cd, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- today's waiting (2 접수, 3 배차대기) and running (4 배차, 5 픽업) agency orders (order_type_cd 0) of the session's
-- company, or of every company under the same top level when is_with_share = 1 (FormDlgWaitCallList)
DROP PROCEDURE IF EXISTS csp_Order_WaitCallList$$
CREATE PROCEDURE csp_Order_WaitCallList(IN login_key VARCHAR(64), IN shop_id INT, IN is_with_share INT)
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_level0 INT DEFAULT 0;
    DECLARE v_shop INT DEFAULT NULL;
    SET v_company = sf_session_company(login_key);
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT COALESCE(MAX(c.company_level_0_id), 0) INTO v_level0 FROM company c WHERE c.company_id = v_company;
    SELECT o.order_id, o.state_cd, o.shop_id, o.shop_name, o.company_id, o.call_datetime, o.date_2, o.date_4,
           CAST(TIMESTAMPDIFF(MINUTE, COALESCE(o.date_2, o.call_datetime), NOW()) AS SIGNED) AS elapsed_min,
           o.shop_request_time,
           -- other shops see only the area of the destination (first three words of the address)
           IF(o.shop_id = v_shop, CONCAT_WS(' ', o.arv_locate_address, NULLIF(o.arv_locate_alternative_address, '')),
              SUBSTRING_INDEX(o.arv_locate_address, ' ', 3)) AS arv_locate_short,
           o.locate_distance,
           IF(o.shop_id = v_shop, 1, 0) AS is_my_shop
      FROM orders o
      JOIN company oc ON oc.company_id = o.company_id
     WHERE v_company IS NOT NULL
       AND (o.company_id = v_company
            OR (COALESCE(is_with_share, 0) = 1 AND v_level0 <> 0 AND oc.company_level_0_id = v_level0))
       AND o.order_type_cd = 0
       AND o.state_cd IN (2, 3, 4, 5)
       AND o.call_datetime >= CURDATE()
     ORDER BY o.state_cd, o.call_datetime, o.order_id;
END$$

-- =====================================================================================================================
-- Sales statistics (FormViewStatistics)
-- =====================================================================================================================

-- per day of call_datetime in [from_datetime, to_datetime]: counts and sums (cancelled orders are counted, not summed)
DROP PROCEDURE IF EXISTS csp_Order_Statistics_List$$
CREATE PROCEDURE csp_Order_Statistics_List(IN login_key VARCHAR(64), IN shop_id INT,
                                           IN from_datetime VARCHAR(30), IN to_datetime VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT DATE(o.call_datetime) AS stat_date,
           CAST(COUNT(*) AS SIGNED) AS order_count,
           CAST(SUM(o.state_cd = 6) AS SIGNED) AS complete_count,
           CAST(SUM(o.state_cd BETWEEN 0 AND 5) AS SIGNED) AS running_count,
           CAST(SUM(o.state_cd = 7) AS SIGNED) AS cancel_count,
           CAST(SUM(IF(o.state_cd <> 7, o.customer_cost, 0)) AS SIGNED) AS customer_cost,
           CAST(SUM(IF(o.state_cd <> 7 AND o.customer_pay_type_cd = 0, o.customer_cost, 0)) AS SIGNED) AS customer_cost_cash,
           CAST(SUM(IF(o.state_cd <> 7 AND o.customer_pay_type_cd = 1, o.customer_cost, 0)) AS SIGNED) AS customer_cost_card,
           CAST(SUM(IF(o.state_cd <> 7 AND o.customer_pay_type_cd = 2, o.customer_cost, 0)) AS SIGNED) AS customer_cost_prepaid,
           CAST(SUM(IF(o.state_cd <> 7, o.shop_cost, 0)) AS SIGNED) AS shop_cost
      FROM orders o
     WHERE o.shop_id = v_shop
       AND o.call_datetime >= COALESCE(sf_dt(from_datetime), CURDATE())
       AND o.call_datetime <= COALESCE(sf_dt(to_datetime), NOW())
     GROUP BY DATE(o.call_datetime)
     ORDER BY stat_date DESC;
END$$

-- per customer phone number in the same range (CRM page): orders, amount, first/last order, latest address
DROP PROCEDURE IF EXISTS csp_Order_Statistics_CustomerList$$
CREATE PROCEDURE csp_Order_Statistics_CustomerList(IN login_key VARCHAR(64), IN shop_id INT,
                                                   IN from_datetime VARCHAR(30), IN to_datetime VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT o.arv_person_tel_num,
           SUBSTRING_INDEX(GROUP_CONCAT(o.arv_locate_address ORDER BY o.call_datetime DESC SEPARATOR '\n'), '\n', 1) AS arv_locate_address,
           SUBSTRING_INDEX(GROUP_CONCAT(o.arv_locate_alternative_address ORDER BY o.call_datetime DESC SEPARATOR '\n'), '\n', 1) AS arv_locate_alternative_address,
           CAST(COUNT(*) AS SIGNED) AS order_count,
           CAST(SUM(o.customer_cost) AS SIGNED) AS customer_cost,
           MIN(o.call_datetime) AS first_order_datetime,
           MAX(o.call_datetime) AS last_order_datetime
      FROM orders o
     WHERE o.shop_id = v_shop
       AND o.state_cd <> 7
       AND o.arv_person_tel_num <> ''
       AND o.call_datetime >= COALESCE(sf_dt(from_datetime), CURDATE())
       AND o.call_datetime <= COALESCE(sf_dt(to_datetime), NOW())
     GROUP BY o.arv_person_tel_num
     ORDER BY order_count DESC, last_order_datetime DESC;
END$$

-- =====================================================================================================================
-- Calls and caller ID (FormViewCallList, FormViewCIDList)
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_ShopCall_List_Today$$
CREATE PROCEDURE csp_ShopCall_List_Today(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT sc.call_id, sc.call_biz_date, sc.call_num, sc.call_type_cd, sc.call_state_cd, sc.call_state_flag, sc.call_flag,
           sc.call_datetime, sc.caller_line, sc.caller_id, sc.shop_id, sc.customer_cost, sc.customer_additional_cost,
           sc.customer_pay_type_cd, sc.customer_pay_step_cd, sc.customer_request_memo, sc.date_1, sc.date_2, sc.date_3,
           sc.date_4, sc.date_5, sc.arv_locate_crypt_x, sc.arv_locate_crypt_y, sc.arv_locate_name, sc.arv_locate_address,
           sc.arv_locate_alternative_address, sc.arv_locate_memo, sc.reg_user_id, sc.reg_user_login_id, sc.margin_cost,
           sc.margin_vat, sc.order_count_accept
      FROM shop_call sc
     WHERE sc.shop_id = v_shop
       AND (sc.call_biz_date = CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED) OR sc.call_datetime >= CURDATE())
     ORDER BY sc.call_datetime DESC, sc.call_id DESC;
END$$

DROP PROCEDURE IF EXISTS csp_Shop_Cid_List_Today$$
CREATE PROCEDURE csp_Shop_Cid_List_Today(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT ci.nid, ci.shop_id, ci.`signal`, ci.call_flag, ci.caller_line, ci.caller_id, ci.caller_customer_id,
           ci.caller_customer_info, ci.caller_order_id, ci.extra_data, ci.reg_datetime, ci.upd_datetime
      FROM shop_cid ci
     WHERE ci.shop_id = v_shop
       AND ci.reg_datetime >= CURDATE()
     ORDER BY ci.reg_datetime DESC, ci.nid DESC;
END$$

-- =====================================================================================================================
-- Notices (FormViewNotice, FormDlgLoadNotice via FormMain.loadNoticeBoardPopup)
-- visible to a shop: target_shop_id 0 or the shop, and written by its company, or by a company above it with scope 2
-- =====================================================================================================================

-- nid 0 = every visible notice (latest 300), otherwise that one notice
DROP PROCEDURE IF EXISTS csp_NoticeBoard_List$$
CREATE PROCEDURE csp_NoticeBoard_List(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    SELECT n.nid, n.company_id, nc.company_name, n.target_type_cd, n.target_shop_id, n.scope, n.is_popup,
           n.notice_head, n.notice_body, n.reg_user_name, n.reg_datetime,
           CASE WHEN n.target_shop_id = v_shop THEN '우리가게'
                WHEN n.company_id = v_company THEN '대리점'
                ELSE '상위대리점' END AS notice_target,
           IF(nr.nid IS NULL, 0, 1) AS is_read, nr.read_datetime
      FROM notice_board n
      JOIN company c ON c.company_id = v_company
      LEFT JOIN company nc ON nc.company_id = n.company_id
      LEFT JOIN notice_read nr ON nr.nid = n.nid AND nr.shop_id = v_shop
     WHERE (COALESCE(nid, 0) = 0 OR n.nid = nid)
       AND n.target_type_cd = 20
       AND (n.target_shop_id = 0 OR n.target_shop_id = v_shop)
       AND (n.company_id = v_company
            OR (n.scope = 2 AND n.company_id IN (c.company_parent_id, c.company_level_0_id, c.company_level_1_id,
                                                 c.company_level_2_id, c.company_level_3_id, c.company_level_4_id)))
     ORDER BY n.reg_datetime DESC, n.nid DESC
     LIMIT 300;
END$$

-- pop-up notices the shop has not read yet, oldest first (shown one after the other at start-up)
DROP PROCEDURE IF EXISTS csp_NoticeBoard_PopupList$$
CREATE PROCEDURE csp_NoticeBoard_PopupList(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    SELECT n.nid, n.company_id, n.target_type_cd, n.target_shop_id, n.scope, n.is_popup, n.notice_head, n.notice_body,
           n.reg_user_name, n.reg_datetime
      FROM notice_board n
      JOIN company c ON c.company_id = v_company
      LEFT JOIN notice_read nr ON nr.nid = n.nid AND nr.shop_id = v_shop
     WHERE n.is_popup = 1
       AND nr.nid IS NULL
       AND n.target_type_cd = 20
       AND (n.target_shop_id = 0 OR n.target_shop_id = v_shop)
       AND (n.company_id = v_company
            OR (n.scope = 2 AND n.company_id IN (c.company_parent_id, c.company_level_0_id, c.company_level_1_id,
                                                 c.company_level_2_id, c.company_level_3_id, c.company_level_4_id)))
     ORDER BY n.reg_datetime, n.nid;
END$$

-- =====================================================================================================================
-- Agreements and shop cash (FormDlgShopTaxManagementAgreeement, FormMain.checkShopPaymentVanCompanyAgreement,
-- FormDlgShopDirectManagementAgreement, FormMain.setControlShopCashPoint)
-- =====================================================================================================================

-- is_confirm 1 agrees (shop config flag 0x1000000 is set), 0 declines (the flag is cleared); both are recorded
DROP PROCEDURE IF EXISTS csp_ShopTaxManagmentAgreement_ObjSave$$
CREATE PROCEDURE csp_ShopTaxManagmentAgreement_ObjSave(IN login_key VARCHAR(64), IN is_confirm INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        INSERT INTO shop_tax_agreement (shop_id, user_id, is_confirm, reg_datetime)
        VALUES (v_shop, COALESCE(sf_session_user(login_key), 0), IF(COALESCE(is_confirm, 0) = 1, 1, 0), NOW());
        SET v_val = LAST_INSERT_ID();
        UPDATE shop s
           SET s.shop_config_flag = IF(COALESCE(is_confirm, 0) = 1, s.shop_config_flag | 16777216, s.shop_config_flag & ~16777216)
         WHERE s.shop_id = v_shop;
        CALL sp_job_log_add(41, 201, v_company, v_shop, v_shop, 3, 0, 0);
        SET v_cd = 1;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopPaymentVanCompanyAgreement_List$$
CREATE PROCEDURE csp_ShopPaymentVanCompanyAgreement_List(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    SELECT va.shop_id, s.shop_name, va.van_company_name, va.req_id, va.biz_name, va.biz_num, va.biz_ceo_name,
           va.shop_agreement_flag, va.agree_datetime
      FROM shop_van_agreement va
      JOIN shop s ON s.shop_id = va.shop_id
     WHERE va.shop_id = sf_session_shop(login_key)
     ORDER BY va.req_id;
END$$

-- the shop's direct-management contract (only for a shop that agreed: shop.direct_management_agreed <> 0); without a
-- stored contract row the standard contract is composed from the company, the shop and its delivery-cost setting
DROP PROCEDURE IF EXISTS csp_Shop_DirectManagementAgreement_ObjLoad$$
CREATE PROCEDURE csp_Shop_DirectManagementAgreement_ObjLoad(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SELECT s.shop_id, s.shop_name, s.biz_name, s.biz_num, s.biz_ceo_name, s.direct_management_agreed,
           c.company_id, c.company_name, c.biz_name AS company_biz_name, c.biz_num AS company_biz_num,
           c.biz_ceo_name AS company_biz_ceo_name,
           COALESCE(NULLIF(dm.contract_title, ''), '직영(다이렉트 매니지먼트) 배달대행 계약서') AS contract_title,
           COALESCE(NULLIF(dm.contract_body, ''),
               CONCAT('갑(대리점) : ', c.company_name, ' (사업자번호 ', c.biz_num, ', 대표 ', c.biz_ceo_name, ')\n',
                      '을(가맹점) : ', s.biz_name, ' (사업자번호 ', s.biz_num, ', 대표 ', s.biz_ceo_name, ')\n\n',
                      '제1조 (목적) 갑은 을의 배달 주문을 직영 배달원으로 직접 수행하고, 을은 그 대가로 배달비를 지급한다.\n',
                      '제2조 (배달비) 기본 배달비는 ', FORMAT(COALESCE(dc.basic_cost, 0), 0), '원(', COALESCE(dc.basic_distance, 0),
                      'm 까지)이며, 이후 ', COALESCE(dc.added_distance, 0), 'm 마다 ', FORMAT(COALESCE(dc.added_cost, 0), 0),
                      '원이 추가된다. 부가세는 ', COALESCE(dc.vat_percent, 0), '% 이다.\n',
                      '제3조 (정산) 배달비는 을의 적립금에서 주문 완료시 차감하며, 잔액이 부족하면 배차가 제한될 수 있다.\n',
                      '제4조 (책임) 배달 중 발생한 음식물의 파손과 분실은 갑이 책임진다. 단, 을의 포장 불량으로 인한 경우는 제외한다.\n',
                      '제5조 (기간) 계약기간은 동의일로부터 1년이며, 어느 일방의 해지 통보가 없으면 같은 조건으로 1년씩 연장된다.')
           ) AS contract_body,
           dm.agree_datetime
      FROM shop s
      JOIN company c ON c.company_id = s.company_id
      LEFT JOIN shop_delivery_cost_setting dc ON dc.shop_id = s.shop_id
      LEFT JOIN shop_direct_management_agreement dm ON dm.shop_id = s.shop_id
     WHERE s.shop_id = v_shop
       AND s.direct_management_agreed <> 0;
END$$

DROP PROCEDURE IF EXISTS csp_CashPoint$$
CREATE PROCEDURE csp_CashPoint(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT s.shop_id, s.point_amount
      FROM shop s
     WHERE s.shop_id = sf_scope_shop(login_key, shop_id);
END$$

-- =====================================================================================================================
-- Receipt order input (FormMain.startOrderInputParsing V3 and its logs)
-- =====================================================================================================================

-- the parser packages of one bill (receipt format), in their order
DROP PROCEDURE IF EXISTS csp_Bill_ParserComposite_ObjLoad$$
CREATE PROCEDURE csp_Bill_ParserComposite_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT, IN app_version VARCHAR(30),
                                                  IN bill_code INT)
    READS SQL DATA
BEGIN
    SELECT b.bill_code, b.bill_name, bp.package_id, bp.package_name, bp.package_extern_code, bp.package_sequence,
           bp.package_json
      FROM bill b
      JOIN bill_package bp ON bp.bill_code = b.bill_code
     WHERE b.bill_code = bill_code
       AND b.is_use = 1
       AND sf_scope_shop(login_key, shop_id) IS NOT NULL
     ORDER BY bp.package_sequence, bp.package_id;
END$$

-- raw receipt text (Base64 of the CP949 bytes) as received; ret_val = the new log nid
DROP PROCEDURE IF EXISTS csp_Order_ParsingDataLog_ObjSave$$
CREATE PROCEDURE csp_Order_ParsingDataLog_ObjSave(IN login_key VARCHAR(64), IN shop_id INT, IN app_version VARCHAR(30),
                                                  IN order_input_type VARCHAR(30), IN order_input_parsing_data_string MEDIUMTEXT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        INSERT INTO order_parsing_data_log (shop_id, app_version, order_input_type, data)
        VALUES (v_shop, COALESCE(app_version, ''), COALESCE(order_input_type, ''), COALESCE(order_input_parsing_data_string, ''));
        SET v_val = LAST_INSERT_ID(), v_cd = 1;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- what the rule packages made of one logged receipt
DROP PROCEDURE IF EXISTS csp_Bill_ParsingResultLog_ObjSave$$
CREATE PROCEDURE csp_Bill_ParsingResultLog_ObjSave(IN bill_nid BIGINT, IN login_key VARCHAR(64), IN shop_id INT,
                                                   IN app_version VARCHAR(30), IN bill_code INT, IN package_id INT,
                                                   IN is_valid INT, IN arv_person_tel_num VARCHAR(20),
                                                   IN arv_locate_address VARCHAR(200),
                                                   IN arv_locate_alternative_address VARCHAR(200),
                                                   IN customer_cost VARCHAR(20), IN call_datetime VARCHAR(30),
                                                   IN customer_pay_type_cd VARCHAR(1), IN shop_request_memo VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        INSERT INTO bill_parsing_result_log (bill_nid, shop_id, app_version, bill_code, package_id, is_valid,
                                             arv_person_tel_num, arv_locate_address, arv_locate_alternative_address,
                                             customer_cost, call_datetime, customer_pay_type_cd, shop_request_memo)
        VALUES (COALESCE(bill_nid, 0), v_shop, COALESCE(app_version, ''), COALESCE(bill_code, 0), COALESCE(package_id, -1),
                COALESCE(is_valid, 0), COALESCE(arv_person_tel_num, ''), COALESCE(arv_locate_address, ''),
                COALESCE(arv_locate_alternative_address, ''), COALESCE(customer_cost, ''), COALESCE(call_datetime, ''),
                COALESCE(customer_pay_type_cd, ''), COALESCE(shop_request_memo, ''));
        SET v_val = LAST_INSERT_ID(), v_cd = 1;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DELIMITER ;
