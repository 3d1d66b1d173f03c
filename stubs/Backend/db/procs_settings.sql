-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): settings: password and
-- SMS verification, session timeout, shop config flags, delivery memos, deny-driver list, messages between the shop and
-- its agency / drivers, cash-move notices, withdraw requests, and the card-billing stand-in (sp_billing_*: called only by
-- the stand-in server's /billing routes, never by the client). csp_CashPoint is in procs_main.sql,
-- csp_ShopProduct_Obj_Load in procs_orders.sql.
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.

SET NAMES utf8mb4;

-- web payment pages (Nicepay / Danal) the stand-in server opened: one row per page, pending until a test approves it
CREATE TABLE IF NOT EXISTS pg_web_payment (
    pay_id                  BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    pg                      VARCHAR(20)  NOT NULL,               -- nicepay | danal
    login_key               VARCHAR(64)  NOT NULL DEFAULT '',
    shop_id                 INT NOT NULL,
    amount                  INT NOT NULL,
    state                   INT NOT NULL DEFAULT 0,              -- 0 pending (unpaid), 1 approved
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    proc_datetime           DATETIME NULL,
    KEY ix_pg_web_payment_shop (shop_id, state)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

DELIMITER $$

-- ================================================================ D1 login user / session / security

-- change the session user's password (old one must match)
DROP PROCEDURE IF EXISTS csp_ShopUser_PW_Set$$
CREATE PROCEDURE csp_ShopUser_PW_Set(IN login_key VARCHAR(64), IN old_pw VARCHAR(100), IN new_pw VARCHAR(100))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_user INT DEFAULT NULL;
    DECLARE v_pw VARCHAR(100) DEFAULT NULL;
    SET v_user = sf_session_user(login_key);
    SELECT su.login_pw INTO v_pw FROM shop_user su WHERE su.user_id = v_user;
    IF v_user IS NULL OR v_pw IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF BINARY v_pw <> BINARY COALESCE(old_pw, '') THEN
        SET v_cd = 0, v_msg = '현재 비밀번호가 일치하지 않습니다.';
    ELSEIF CHAR_LENGTH(COALESCE(new_pw, '')) < 4 THEN
        SET v_cd = 0, v_msg = '새 비밀번호는 4자 이상이어야 합니다.';
    ELSEIF BINARY new_pw = BINARY v_pw THEN
        SET v_cd = 0, v_msg = '새 비밀번호가 현재 비밀번호와 같습니다.';
    ELSE
        UPDATE shop_user su SET su.login_pw = new_pw WHERE su.user_id = v_user;
        SET v_cd = 1, v_msg = '비밀번호가 변경되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(v_user, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- SMS code for the session (6 digits, 5 minutes); the stand-in sends no SMS: the code stays in sms_cert
DROP PROCEDURE IF EXISTS sp_sms_cert_issue$$
CREATE PROCEDURE sp_sms_cert_issue(IN p_login_key VARCHAR(64), IN p_app_key VARCHAR(100), IN p_device VARCHAR(200),
                                   OUT p_cert_id BIGINT)
    MODIFIES SQL DATA
BEGIN
    UPDATE sms_cert c SET c.expires_at = LEAST(c.expires_at, NOW())
     WHERE c.login_key = p_login_key AND c.confirmed = 0;
    INSERT INTO sms_cert (login_key, device_unique_id, app_key, code, issued_at, expires_at, confirmed)
    VALUES (p_login_key, COALESCE(p_device, ''), COALESCE(p_app_key, ''), LPAD(FLOOR(RAND() * 1000000), 6, '0'),
            NOW(), NOW() + INTERVAL 5 MINUTE, 0);
    SET p_cert_id = LAST_INSERT_ID();
END$$

-- first request of an SMS code (maintenance menu, login): ret_cd 1 = sent
DROP PROCEDURE IF EXISTS csp_Shop_SMS_CheckCertification$$
CREATE PROCEDURE csp_Shop_SMS_CheckCertification(IN login_key VARCHAR(64), IN app_key VARCHAR(100), IN device_unique_id VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    IF sf_session_user(login_key) IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        CALL sp_sms_cert_issue(login_key, app_key, device_unique_id, v_val);
        SELECT s.tel_num INTO v_tel FROM shop s WHERE s.shop_id = sf_session_shop(login_key);
        SET v_cd = 1, v_msg = CONCAT('등록된 휴대폰', IF(v_tel = '', '', CONCAT('(', RIGHT(v_tel, 4), ')')), '으로 인증번호를 발송하였습니다.');
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- "retry" after the 5 minutes ran out: a new code; ret_cd 0 = re-issued (the client shows the message and restarts its timer)
DROP PROCEDURE IF EXISTS csp_Shop_SMSCheckCertification$$
CREATE PROCEDURE csp_Shop_SMSCheckCertification(IN app_key VARCHAR(100), IN login_key VARCHAR(64), IN device_unique_id VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    IF sf_session_user(login_key) IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSE
        CALL sp_sms_cert_issue(login_key, app_key, device_unique_id, v_val);
        SET v_cd = 0, v_msg = '인증번호를 다시 발송하였습니다. 5분 안에 입력해 주세요.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- check the code the user typed against the newest live code of the session (and device)
DROP PROCEDURE IF EXISTS csp_Shop_SMS_ConfirmCertification$$
CREATE PROCEDURE csp_Shop_SMS_ConfirmCertification(IN app_key VARCHAR(100), IN login_key VARCHAR(64), IN device_unique_id VARCHAR(200),
                                                   IN cert_auth_token VARCHAR(10))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_id BIGINT DEFAULT NULL;
    DECLARE v_code VARCHAR(10) DEFAULT NULL;
    DECLARE v_expired INT DEFAULT 0;
    SELECT c.cert_id, c.code, IF(c.expires_at < NOW(), 1, 0) INTO v_id, v_code, v_expired
      FROM sms_cert c
     WHERE c.login_key = login_key AND c.confirmed = 0
       AND (COALESCE(device_unique_id, '') = '' OR c.device_unique_id = '' OR c.device_unique_id = device_unique_id)
     ORDER BY c.cert_id DESC LIMIT 1;
    IF sf_session_user(login_key) IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF v_id IS NULL THEN
        SET v_cd = 0, v_msg = '요청된 인증번호가 없습니다. 인증번호를 다시 요청해 주세요.';
    ELSEIF v_expired = 1 THEN
        SET v_cd = 0, v_msg = '인증번호 입력 시간이 지났습니다. 재시도 해주세요.';
    ELSEIF v_code <> TRIM(COALESCE(cert_auth_token, '')) THEN
        SET v_cd = 0, v_msg = '인증번호가 일치하지 않습니다.';
    ELSE
        UPDATE sms_cert c SET c.confirmed = 1 WHERE c.cert_id = v_id;
        SET v_cd = 1, v_msg = '';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(v_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- program / CRM idle timeouts of the session's shop (seconds, as the settings dialog offers them: 600 … 36000; 0 = the client's default)
DROP PROCEDURE IF EXISTS csp_Shop_SessionTimeout_ObjLoad$$
CREATE PROCEDURE csp_Shop_SessionTimeout_ObjLoad(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    SELECT s.shop_id, s.application_timeout, s.crm_timeout
      FROM shop s
     WHERE s.shop_id = sf_session_shop(login_key);
END$$

DROP PROCEDURE IF EXISTS csp_Shop_SessionTimeout_ObjSave$$
CREATE PROCEDURE csp_Shop_SessionTimeout_ObjSave(IN login_key VARCHAR(64), IN application_timeout INT, IN crm_timeout INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF COALESCE(application_timeout, 0) < 0 OR COALESCE(crm_timeout, 0) < 0
        OR COALESCE(application_timeout, 0) > 86400 OR COALESCE(crm_timeout, 0) > 86400 THEN
        SET v_cd = 0, v_msg = '시간 설정 값이 올바르지 않습니다.';
    ELSE
        UPDATE shop s SET s.application_timeout = COALESCE(application_timeout, 0), s.crm_timeout = COALESCE(crm_timeout, 0)
         WHERE s.shop_id = v_shop;
        CALL sp_job_log_add(41, 201, sf_session_company(login_key), v_shop, v_shop, 3, 0, 0);
        SET v_cd = 1, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(v_shop, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- ================================================================ D3 shop settings

DROP PROCEDURE IF EXISTS csp_Shop_ConfigFlag_Load$$
CREATE PROCEDURE csp_Shop_ConfigFlag_Load(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    SELECT s.shop_id, s.shop_config_flag
      FROM shop s
     WHERE s.shop_id = sf_session_shop(login_key);
END$$

-- set or clear one bit of shop_config_flag (e.g. 1<<25 = no 2-factor login, 1<<23 = external orders from the server)
DROP PROCEDURE IF EXISTS csp_Shop_ConfigFlagItemSet$$
CREATE PROCEDURE csp_Shop_ConfigFlagItemSet(IN login_key VARCHAR(64), IN shop_id INT, IN shop_config_flag_num INT,
                                            IN shop_config_flag_is_set INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF COALESCE(shop_config_flag_num, 0) <= 0 OR BIT_COUNT(shop_config_flag_num) <> 1 THEN
        SET v_cd = 0, v_msg = '설정 항목이 올바르지 않습니다.';
    ELSE
        UPDATE shop s
           SET s.shop_config_flag = IF(COALESCE(shop_config_flag_is_set, 0) <> 0,
                                       s.shop_config_flag | shop_config_flag_num,
                                       s.shop_config_flag & ~shop_config_flag_num)
         WHERE s.shop_id = v_shop;
        SELECT s.shop_config_flag INTO v_val FROM shop s WHERE s.shop_id = v_shop;
        CALL sp_job_log_add(41, 201, sf_session_company(login_key), v_shop, v_shop, 3, 0, 0);
        SET v_cd = 1, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- hour of the day (0-23) from which the order list shows the day's orders (screen settings)
DROP PROCEDURE IF EXISTS csp_Shop_OrderListOpenTime_Set$$
CREATE PROCEDURE csp_Shop_OrderListOpenTime_Set(IN login_key VARCHAR(64), IN shop_id INT, IN order_list_open_time INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF COALESCE(order_list_open_time, -1) < 0 OR order_list_open_time > 23 THEN
        SET v_cd = 0, v_msg = '주문 목록 조회 시간이 올바르지 않습니다.';
    ELSE
        UPDATE shop s SET s.order_list_open_time = order_list_open_time WHERE s.shop_id = v_shop;
        CALL sp_job_log_add(41, 201, sf_session_company(login_key), v_shop, v_shop, 3, 0, 0);
        SET v_cd = 1, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(order_list_open_time, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- delivery-memo presets of the shop (also the message templates of the message dialogs)
DROP PROCEDURE IF EXISTS csp_ShopDeliveryMemo_ObjLoad$$
CREATE PROCEDURE csp_ShopDeliveryMemo_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT m.delivery_memo_id, m.shop_id, m.delivery_memo, m.reg_datetime
      FROM shop_delivery_memo m
     WHERE m.shop_id = sf_scope_shop(login_key, shop_id)
     ORDER BY m.delivery_memo_id;
END$$

-- ================================================================ D11 deny-driver list

DROP PROCEDURE IF EXISTS csp_ShopDenyDriver_List$$
CREATE PROCEDURE csp_ShopDenyDriver_List(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT dd.shop_id, dd.deny_driver_id, COALESCE(c.company_name, '') AS company_name, COALESCE(d.driver_num, '') AS driver_num,
           COALESCE(d.driver_name, '') AS driver_name, dd.deny_memo, dd.reg_person_name, dd.reg_datetime,
           COALESCE(c.company_name, '') AS deny_driver_company_name, COALESCE(d.driver_name, '') AS deny_driver_name
      FROM shop_deny_driver dd
      LEFT JOIN driver d ON d.driver_id = dd.deny_driver_id
      LEFT JOIN company c ON c.company_id = d.company_id
     WHERE dd.shop_id = sf_scope_shop(login_key, shop_id)
     ORDER BY dd.reg_datetime DESC, dd.deny_driver_id;
END$$

-- ================================================================ D12 messages

-- conversation of the shop with its agency: company→shop (1) to this shop or to every shop of the company, shop→company (4)
-- from this shop. A received row carries to_id = the shop (the dialog marks it "received" by that).
DROP PROCEDURE IF EXISTS csp_TalkMessageCompanyAndShop_List2$$
CREATE PROCEDURE csp_TalkMessageCompanyAndShop_List2(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_company = sf_session_company(login_key);
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id,
           IF(m.message_direction = 1, v_shop, m.to_id) AS to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, COALESCE(c.company_name, '') AS company_name,
           COALESCE(cu.company_user_name, '') AS company_user_name
      FROM talk_message m
      LEFT JOIN company c ON c.company_id = IF(m.message_direction = 1, m.from_id, m.to_id)
      LEFT JOIN company_user cu ON cu.company_user_id = IF(m.message_direction = 1, m.from_user_id, m.to_user_id)
     WHERE v_shop IS NOT NULL
       AND ((m.message_direction = 1 AND (m.to_id = v_shop OR (m.to_id = 0 AND m.from_id = v_company)))
         OR (m.message_direction = 4 AND m.from_id = v_shop))
     ORDER BY m.reg_datetime DESC, m.nid DESC
     LIMIT 500;
END$$

-- conversation of the shop with one driver: driver→shop (3) and shop→driver (5)
DROP PROCEDURE IF EXISTS csp_TalkMessageDriverAndShop_List$$
CREATE PROCEDURE csp_TalkMessageDriverAndShop_List(IN login_key VARCHAR(64), IN shop_id INT, IN driver_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, COALESCE(d.driver_name, '') AS driver_name
      FROM talk_message m
      LEFT JOIN driver d ON d.driver_id = driver_id
     WHERE v_shop IS NOT NULL
       AND ((m.message_direction = 3 AND m.from_id = driver_id AND m.to_id = v_shop)
         OR (m.message_direction = 5 AND m.from_id = v_shop AND m.to_id = driver_id))
     ORDER BY m.reg_datetime DESC, m.nid DESC
     LIMIT 500;
END$$

-- agency users a shop may address (only 'COM' rows are used by the client)
DROP PROCEDURE IF EXISTS csp_MessageTargetUserList$$
CREATE PROCEDURE csp_MessageTargetUserList(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    SELECT cu.target_user_type, cu.company_user_id AS target_user_id, cu.company_user_name AS target_user_name
      FROM company_user cu
     WHERE cu.company_id = sf_session_company(login_key) AND cu.state_cd = 1
     ORDER BY cu.company_user_id;
END$$

-- cash-move notices (company→shop messages with message_config_flag 1) of the shop; unread only unless include_read = 1
DROP PROCEDURE IF EXISTS csp_TalkMessageShopCashMove_List$$
CREATE PROCEDURE csp_TalkMessageShopCashMove_List(IN login_key VARCHAR(64), IN shop_id INT, IN include_read INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_company = sf_session_company(login_key);
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, COALESCE(c.company_name, '') AS company_name
      FROM talk_message m
      LEFT JOIN company c ON c.company_id = m.from_id
     WHERE v_shop IS NOT NULL AND m.message_direction = 1 AND (m.message_config_flag & 1) = 1
       AND (m.to_id = v_shop OR (m.to_id = 0 AND m.from_id = v_company))
       AND (COALESCE(include_read, 0) = 1 OR m.is_read = 0)
     ORDER BY m.nid;
END$$

-- the shop confirms a cash-move notice: mark it read
DROP PROCEDURE IF EXISTS csp_TalkMessageShopCashMove_ObjSave$$
CREATE PROCEDURE csp_TalkMessageShopCashMove_ObjSave(IN login_key VARCHAR(64), IN shop_id INT, IN message_direction INT, IN nid BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_company = sf_session_company(login_key);
    SELECT COUNT(*) INTO v_found FROM talk_message m
     WHERE m.nid = nid AND m.message_direction = COALESCE(message_direction, 1) AND m.message_direction = 1
       AND (m.to_id = v_shop OR (m.to_id = 0 AND m.from_id = v_company));
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_found = 0 THEN
        SET v_cd = 0, v_msg = '적립금 이동 알림을 찾을 수 없습니다.';
    ELSE
        UPDATE talk_message m
           SET m.is_read = 1, m.read_user_id = COALESCE(sf_session_user(login_key), 0),
               m.read_user_name = COALESCE(sf_session_login_id(login_key), ''), m.read_datetime = NOW()
         WHERE m.nid = nid AND m.is_read = 0;
        SET v_cd = 1, v_msg = '';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(nid, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- a company→shop message (direction 1) to one shop, pushed by the sync server as SEND_MSG_COMPANY_TO_SHOP (305:
-- data_key = nid, data_0 = message_type_cd, data_1 = shop). Used by the billing stand-in for the cash-move notice.
DROP PROCEDURE IF EXISTS sp_talk_message_company_to_shop$$
CREATE PROCEDURE sp_talk_message_company_to_shop(IN p_shop_id INT, IN p_head VARCHAR(200), IN p_body VARCHAR(2000),
                                                 IN p_config_flag INT, OUT p_nid BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT 0;
    DECLARE v_company_name VARCHAR(100) DEFAULT '';
    SELECT s.company_id, COALESCE(c.company_name, '') INTO v_company, v_company_name
      FROM shop s LEFT JOIN company c ON c.company_id = s.company_id
     WHERE s.shop_id = p_shop_id;
    INSERT INTO talk_message (message_direction, from_id, from_user_id, to_id, to_user_id, message_type_cd, message_head,
                              message_body, is_read, reg_user_id, reg_user_name, reg_datetime, message_config_flag)
    VALUES (1, v_company, 0, p_shop_id, 0, 0, p_head, p_body, 0, 0, v_company_name, NOW(), COALESCE(p_config_flag, 0));
    SET p_nid = LAST_INSERT_ID();
    CALL sp_job_log_add(41, 305, v_company, p_shop_id, p_nid, 0, p_shop_id, 0);
END$$

-- ================================================================ D13 cash point

-- withdraw request of the session's shop (FormDlgRequestCashPoint): same work as csp_ShopCashPointRequest_ObjSave
DROP PROCEDURE IF EXISTS csp_CashPointRequest_ObjSave$$
CREATE PROCEDURE csp_CashPointRequest_ObjSave(IN login_key VARCHAR(64), IN account_bank_name VARCHAR(50), IN account_num VARCHAR(50),
                                              IN account_person_name VARCHAR(50), IN req_cash_point_amount BIGINT,
                                              IN reg_memo VARCHAR(500))
    MODIFIES SQL DATA
BEGIN
    IF COALESCE(req_cash_point_amount, 0) > 2147483647 THEN
        SELECT 0 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '출금 요청 금액이 너무 큽니다.' AS ret_msg;
    ELSE
        CALL csp_ShopCashPointRequest_ObjSave(login_key, account_bank_name, account_num, account_person_name,
                                              CAST(COALESCE(req_cash_point_amount, 0) AS SIGNED), reg_memo);
    END IF;
END$$

-- ================================================================ card-billing stand-in (server side only)

-- credit an approved card charge: shop cash + ledger + cash-move notice to the shop (pushed by the sync server)
DROP PROCEDURE IF EXISTS sp_billing_credit$$
CREATE PROCEDURE sp_billing_credit(IN p_shop_id INT, IN p_amount INT, IN p_reason VARCHAR(100), IN p_ref_id BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_nid BIGINT DEFAULT 0;
    DECLARE v_balance INT DEFAULT 0;
    CALL sp_shop_cash_add(p_shop_id, p_amount, p_reason, p_ref_id);
    SELECT s.point_amount INTO v_balance FROM shop s WHERE s.shop_id = p_shop_id;
    CALL sp_talk_message_company_to_shop(p_shop_id, '적립금 충전',
         CONCAT(p_reason, ' 승인으로 적립금 ', FORMAT(p_amount, 0), '원이 충전되었습니다. (잔액 ', FORMAT(v_balance, 0), '원)'),
         1, v_nid);
END$$

-- KICC easypay request rid of the session login_key: one row result_cd ('0000' approved), result_msg, r_cno, amount.
-- p_approve = 1 only when the stand-in server was armed by a test's own call; otherwise the charge is declined.
DROP PROCEDURE IF EXISTS sp_billing_kicc_pay$$
CREATE PROCEDURE sp_billing_kicc_pay(IN p_rid BIGINT, IN p_login_key VARCHAR(64), IN p_acd INT, IN p_tcd VARCHAR(20), IN p_approve INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd VARCHAR(10) DEFAULT '';
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_cno VARCHAR(50) DEFAULT '';
    DECLARE v_nid BIGINT DEFAULT NULL;
    DECLARE v_shop INT DEFAULT 0;
    DECLARE v_agency INT DEFAULT 0;
    DECLARE v_done VARCHAR(10) DEFAULT '';
    DECLARE v_amt_text VARCHAR(20) DEFAULT '';
    DECLARE v_amt INT DEFAULT 0;
    START TRANSACTION;
    SELECT k.nid, k.shop_id, k.req_agency_cd, k.result_cd,
           REPLACE(COALESCE(NULLIF(TRIM(k.req_card_amt), ''), TRIM(k.req_product_amt)), ',', '')
      INTO v_nid, v_shop, v_agency, v_done, v_amt_text
      FROM pg_card_pay_request_kicc k
     WHERE k.nid = p_rid AND k.login_key = COALESCE(p_login_key, '')
     FOR UPDATE;
    IF v_amt_text REGEXP '^[0-9]{1,9}$' THEN SET v_amt = CAST(v_amt_text AS UNSIGNED); END IF;
    IF sf_session_shop(p_login_key) IS NULL THEN
        SET v_cd = '9001', v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF v_nid IS NULL THEN
        SET v_cd = '9101', v_msg = '결제 요청 정보를 찾을 수 없습니다.';
    ELSEIF v_done <> '' THEN
        SET v_cd = '9102', v_msg = '이미 처리된 결제 요청입니다.';
    ELSEIF COALESCE(p_acd, -1) <> v_agency THEN
        SET v_cd = '9103', v_msg = '카드결제 대행사 정보가 올바르지 않습니다.';
    ELSEIF v_amt <= 0 THEN
        SET v_cd = '9104', v_msg = '결제 금액이 올바르지 않습니다.';
    ELSEIF COALESCE(p_approve, 0) = 1 THEN
        SET v_cd = '0000', v_msg = '정상 승인되었습니다.', v_cno = CONCAT('STUB', DATE_FORMAT(NOW(), '%y%m%d'), LPAD(v_nid, 10, '0'));
        UPDATE pg_card_pay_request_kicc k SET k.result_cd = v_cd, k.result_msg = v_msg, k.r_cno = v_cno, k.proc_datetime = NOW()
         WHERE k.nid = v_nid;
        CALL sp_billing_credit(v_shop, v_amt, 'KICC 카드충전', v_nid);
    ELSE
        SET v_cd = '7001', v_msg = '카드 승인이 거절되었습니다. (미결제)';
        UPDATE pg_card_pay_request_kicc k SET k.result_cd = v_cd, k.result_msg = v_msg, k.proc_datetime = NOW()
         WHERE k.nid = v_nid;
    END IF;
    COMMIT;
    SELECT v_cd AS result_cd, v_msg AS result_msg, v_cno AS r_cno, v_amt AS amount, v_shop AS shop_id;
END$$

-- a web payment page (Nicepay / Danal) is opened for the session's shop: a pending (unpaid) payment row;
-- p_approve = 1 (armed by a test) approves it at once
DROP PROCEDURE IF EXISTS sp_billing_web_open$$
CREATE PROCEDURE sp_billing_web_open(IN p_pg VARCHAR(20), IN p_login_key VARCHAR(64), IN p_shop_id INT, IN p_amount BIGINT,
                                     IN p_approve INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_pay BIGINT DEFAULT 0;
    DECLARE v_state INT DEFAULT -1;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    SET v_shop = sf_session_shop(p_login_key);
    IF v_shop IS NULL THEN
        SET v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF COALESCE(p_shop_id, 0) <> v_shop THEN
        SET v_msg = '결제 요청 매장 정보가 올바르지 않습니다.';
    ELSEIF COALESCE(p_amount, 0) <= 0 OR p_amount > 100000000 THEN
        SET v_msg = '결제 금액이 올바르지 않습니다.';
    ELSE
        INSERT INTO pg_web_payment (pg, login_key, shop_id, amount, state) VALUES (p_pg, p_login_key, v_shop, p_amount, 0);
        SET v_pay = LAST_INSERT_ID(), v_state = 0, v_msg = '카드 결제가 승인되지 않았습니다. (미결제)';
        IF COALESCE(p_approve, 0) = 1 THEN
            CALL sp_billing_web_approve(v_pay);
            SET v_state = 1, v_msg = '결제가 승인되었습니다.';
        END IF;
    END IF;
    SELECT v_pay AS pay_id, v_state AS state, v_msg AS message, COALESCE(v_shop, 0) AS shop_id,
           COALESCE((SELECT s.shop_name FROM shop s WHERE s.shop_id = v_shop), '') AS shop_name,
           COALESCE((SELECT s.point_amount FROM shop s WHERE s.shop_id = v_shop), 0) AS point_amount;
END$$

-- approve a pending web payment (a test's own call, or an armed page open): credit the shop. No result set.
DROP PROCEDURE IF EXISTS sp_billing_web_approve$$
CREATE PROCEDURE sp_billing_web_approve(IN p_pay_id BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_amount INT DEFAULT 0;
    DECLARE v_pg VARCHAR(20) DEFAULT '';
    SELECT w.shop_id, w.amount, w.pg INTO v_shop, v_amount, v_pg
      FROM pg_web_payment w WHERE w.pay_id = p_pay_id AND w.state = 0 FOR UPDATE;
    IF v_shop IS NOT NULL THEN
        UPDATE pg_web_payment w SET w.state = 1, w.proc_datetime = NOW() WHERE w.pay_id = p_pay_id;
        CALL sp_billing_credit(v_shop, v_amount, IF(v_pg = 'danal', '다날 카드충전', '나이스페이 카드충전'), p_pay_id);
    END IF;
END$$

-- the newest pending web payment of a shop for one PG (the test approve call): its pay_id, or 0
DROP PROCEDURE IF EXISTS sp_billing_web_pending$$
CREATE PROCEDURE sp_billing_web_pending(IN p_pg VARCHAR(20), IN p_shop_id INT)
    READS SQL DATA
BEGIN
    SELECT COALESCE(MAX(w.pay_id), 0) AS pay_id
      FROM pg_web_payment w WHERE w.pg = p_pg AND w.shop_id = p_shop_id AND w.state = 0;
END$$

DELIMITER ;
