-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): tenant, version, login, job log,
-- and the session/job-log helpers the other procedure files use (sf_* functions and sp_* procedures are not called by the client).
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.

DELIMITER $$

-- ---------------------------------------------------------------- helpers: login_key → scope
DROP FUNCTION IF EXISTS sf_session_shop$$
CREATE FUNCTION sf_session_shop(p_login_key VARCHAR(64)) RETURNS INT
    READS SQL DATA
BEGIN
    DECLARE v INT DEFAULT NULL;
    SELECT se.shop_id INTO v FROM session se
     WHERE se.login_key = p_login_key LIMIT 1;
    RETURN v;
END$$

DROP FUNCTION IF EXISTS sf_session_company$$
CREATE FUNCTION sf_session_company(p_login_key VARCHAR(64)) RETURNS INT
    READS SQL DATA
BEGIN
    DECLARE v INT DEFAULT NULL;
    SELECT se.company_id INTO v FROM session se
     WHERE se.login_key = p_login_key LIMIT 1;
    RETURN v;
END$$

DROP FUNCTION IF EXISTS sf_session_user$$
CREATE FUNCTION sf_session_user(p_login_key VARCHAR(64)) RETURNS INT
    READS SQL DATA
BEGIN
    DECLARE v INT DEFAULT NULL;
    SELECT se.user_id INTO v FROM session se
     WHERE se.login_key = p_login_key LIMIT 1;
    RETURN v;
END$$

-- login id of the session's user (who registered / cancelled something)
DROP FUNCTION IF EXISTS sf_session_login_id$$
CREATE FUNCTION sf_session_login_id(p_login_key VARCHAR(64)) RETURNS VARCHAR(50)
    READS SQL DATA
BEGIN
    DECLARE v VARCHAR(50) DEFAULT '';
    SELECT su.login_id INTO v FROM session se JOIN shop_user su ON su.user_id = se.user_id
     WHERE se.login_key = p_login_key LIMIT 1;
    RETURN v;
END$$

-- the shop a procedure given (login_key, shop_id) may act on: the session's shop (shop_id 0 means it too), or a shop of
-- the same management group; NULL when the key is unknown or the shop is out of reach.
DROP FUNCTION IF EXISTS sf_scope_shop$$
CREATE FUNCTION sf_scope_shop(p_login_key VARCHAR(64), p_shop_id INT) RETURNS INT
    READS SQL DATA
BEGIN
    DECLARE v_own INT DEFAULT NULL;
    DECLARE v_group INT DEFAULT 0;
    DECLARE v_ok INT DEFAULT 0;
    SET v_own = sf_session_shop(p_login_key);
    IF v_own IS NULL THEN RETURN NULL; END IF;
    IF p_shop_id IS NULL OR p_shop_id = 0 OR p_shop_id = v_own THEN RETURN v_own; END IF;
    SELECT s.shop_management_group_id INTO v_group FROM shop s WHERE s.shop_id = v_own;
    IF v_group <> 0 THEN
        SELECT COUNT(*) INTO v_ok FROM shop s WHERE s.shop_id = p_shop_id AND s.shop_management_group_id = v_group;
        IF v_ok > 0 THEN RETURN p_shop_id; END IF;
    END IF;
    RETURN NULL;
END$$

-- the company a procedure given (login_key, company_id) may act on: the session's company (0 means it too)
DROP FUNCTION IF EXISTS sf_scope_company$$
CREATE FUNCTION sf_scope_company(p_login_key VARCHAR(64), p_company_id INT) RETURNS INT
    READS SQL DATA
BEGIN
    DECLARE v_own INT DEFAULT NULL;
    SET v_own = sf_session_company(p_login_key);
    IF v_own IS NULL THEN RETURN NULL; END IF;
    IF p_company_id IS NULL OR p_company_id = 0 OR p_company_id = v_own THEN RETURN v_own; END IF;
    RETURN NULL;
END$$

-- "yyyy-MM-dd HH:mm:ss" or "" → DATETIME or NULL
DROP FUNCTION IF EXISTS sf_dt$$
CREATE FUNCTION sf_dt(p VARCHAR(30)) RETURNS DATETIME
    DETERMINISTIC
BEGIN
    DECLARE v DATETIME DEFAULT NULL;
    IF p IS NULL OR TRIM(p) = '' OR p LIKE '0001-01-01%' THEN RETURN NULL; END IF;
    SET v = STR_TO_DATE(TRIM(p), '%Y-%m-%d %H:%i:%s');
    IF v IS NULL THEN SET v = STR_TO_DATE(TRIM(p), '%Y-%m-%d'); END IF;
    RETURN v;
END$$

-- a phone number without '-' and ' ' (NULL → "")
DROP FUNCTION IF EXISTS sf_tel$$
CREATE FUNCTION sf_tel(p VARCHAR(30)) RETURNS VARCHAR(30)
    DETERMINISTIC
BEGIN
    RETURN REPLACE(REPLACE(TRIM(COALESCE(p, '')), '-', ''), ' ', '');
END$$

-- straight-line distance in metres between two points given as longitude (x) / latitude (y)
DROP FUNCTION IF EXISTS sf_distance_m$$
CREATE FUNCTION sf_distance_m(p_x1 DOUBLE, p_y1 DOUBLE, p_x2 DOUBLE, p_y2 DOUBLE) RETURNS INT
    DETERMINISTIC
BEGIN
    DECLARE v_a DOUBLE;
    IF p_x1 = 0 OR p_y1 = 0 OR p_x2 = 0 OR p_y2 = 0 THEN RETURN 0; END IF;
    SET v_a = POW(SIN(RADIANS(p_y2 - p_y1) / 2), 2)
            + COS(RADIANS(p_y1)) * COS(RADIANS(p_y2)) * POW(SIN(RADIANS(p_x2 - p_x1) / 2), 2);
    RETURN ROUND(2 * 6371000 * ASIN(LEAST(1, SQRT(v_a))));
END$$

-- one job_log row (picked up by the sync server and pushed as PK_JOBLOG); the company levels come from the company row
DROP PROCEDURE IF EXISTS sp_job_log_add$$
CREATE PROCEDURE sp_job_log_add(IN p_job_target INT, IN p_job_type INT, IN p_company_id INT, IN p_shop_id INT,
                                IN p_data_key BIGINT, IN p_data_0 INT, IN p_data_1 INT, IN p_data_2 INT)
    MODIFIES SQL DATA
BEGIN
    INSERT INTO job_log (job_target, job_type, company_level_0_id, company_level_1_id, company_level_2_id, company_level_3_id,
                         company_level_4_id, company_parent_id, company_id, shop_id, data_key, data_0, data_1, data_2)
    SELECT p_job_target, p_job_type,
           COALESCE(c.company_level_0_id, 0), COALESCE(c.company_level_1_id, 0), COALESCE(c.company_level_2_id, 0),
           COALESCE(c.company_level_3_id, 0), COALESCE(c.company_level_4_id, 0), COALESCE(c.company_parent_id, 0),
           COALESCE(p_company_id, 0), COALESCE(p_shop_id, 0), COALESCE(p_data_key, 0),
           COALESCE(p_data_0, 0), COALESCE(p_data_1, 0), COALESCE(p_data_2, 0)
      FROM (SELECT 1 AS one) d
      LEFT JOIN company c ON c.company_id = p_company_id;
END$$

-- a change of shop cash: balance and ledger row together
DROP PROCEDURE IF EXISTS sp_shop_cash_add$$
CREATE PROCEDURE sp_shop_cash_add(IN p_shop_id INT, IN p_amount INT, IN p_reason VARCHAR(100), IN p_ref_id BIGINT)
    MODIFIES SQL DATA
BEGIN
    UPDATE shop s SET s.point_amount = s.point_amount + p_amount WHERE s.shop_id = p_shop_id;
    INSERT INTO shop_cash_ledger (shop_id, amount, balance_after, reason, ref_id)
    SELECT s.shop_id, p_amount, s.point_amount, p_reason, p_ref_id FROM shop s WHERE s.shop_id = p_shop_id;
END$$

-- ---------------------------------------------------------------- REST: tenant lookup and version
DROP PROCEDURE IF EXISTS csp_Tenant_Where$$
CREATE PROCEDURE csp_Tenant_Where(IN uak VARCHAR(100))
    READS SQL DATA
BEGIN
    SELECT t.b_name, t.b_tel, t.b_copy, t.b_rest, t.b_files, t.b_remote, t.b_notify
      FROM tenant t
     WHERE t.app_key = uak;
END$$

DROP PROCEDURE IF EXISTS csp_Application_GetAppVersion$$
CREATE PROCEDURE csp_Application_GetAppVersion(IN app_key VARCHAR(100))
    READS SQL DATA
BEGIN
    SELECT t.app_version_new, t.is_allow_low_version
      FROM tenant t
     WHERE t.app_key = app_key;
END$$

-- ---------------------------------------------------------------- update download (FormDlgUpdate)
DROP PROCEDURE IF EXISTS csp_Application_Download$$
CREATE PROCEDURE csp_Application_Download(IN app_key VARCHAR(100), IN app_version VARCHAR(30))
    READS SQL DATA
BEGIN
    SELECT IF(t.app_setup_file = '', 0, 1) AS ret_cd,
           IF(t.app_setup_file = '', '설치 파일이 등록되지 않았습니다.', '') AS ret_msg,
           '' AS down_url, 'setup' AS down_relative_path, t.app_setup_file AS down_file_name
      FROM tenant t
     WHERE t.app_key = app_key AND t.app_version_new = app_version;
END$$

-- ---------------------------------------------------------------- login
DROP PROCEDURE IF EXISTS csp_ShopUser_Login$$
CREATE PROCEDURE csp_ShopUser_Login(IN login_id VARCHAR(50), IN login_pw VARCHAR(100), IN app_key VARCHAR(100),
                                    IN app_version VARCHAR(30), IN device_unique_id VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_user_id INT DEFAULT NULL;
    DECLARE v_shop_id INT DEFAULT NULL;
    DECLARE v_company_id INT DEFAULT NULL;
    DECLARE v_user_state INT DEFAULT 0;
    DECLARE v_shop_state INT DEFAULT 0;
    DECLARE v_tenant INT DEFAULT 0;
    DECLARE v_key VARCHAR(64) DEFAULT '';

    SELECT su.user_id, su.shop_id, su.state_cd INTO v_user_id, v_shop_id, v_user_state
      FROM shop_user su
     WHERE su.login_id = login_id AND su.login_pw = login_pw
     LIMIT 1;

    IF COALESCE(app_key, '') <> '' THEN
        SELECT COUNT(*) INTO v_tenant FROM tenant t WHERE t.app_key = app_key;
    ELSE
        SET v_tenant = 1;
    END IF;

    IF v_user_id IS NULL THEN
        SET v_cd = 0, v_msg = '아이디 또는 비밀번호가 일치하지 않습니다.';
    ELSEIF v_tenant = 0 THEN
        SET v_cd = -2, v_msg = '등록되지 않은 프로그램입니다. 고객센터로 문의해 주세요.', v_user_id = NULL;
    ELSE
        SELECT s.company_id, s.state_cd INTO v_company_id, v_shop_state FROM shop s WHERE s.shop_id = v_shop_id;
        IF v_user_state <> 1 OR COALESCE(v_shop_state, 0) <> 1 THEN
            SET v_cd = -1, v_msg = '사용이 중지된 계정입니다. 대리점에 문의해 주세요.', v_user_id = NULL;
        ELSE
            SET v_key = SHA2(CONCAT(UUID(), '|', RAND(), '|', login_id, '|', NOW(6)), 256);
            INSERT INTO session (login_key, user_id, shop_id, company_id, device_unique_id, app_key, app_version, created_at)
            VALUES (v_key, v_user_id, v_shop_id, v_company_id, COALESCE(device_unique_id, ''), COALESCE(app_key, ''),
                    COALESCE(app_version, ''), NOW());
            UPDATE shop_user su SET su.last_login_datetime = NOW() WHERE su.user_id = v_user_id;
            SET v_cd = 1, v_msg = '';
        END IF;
    END IF;

    SELECT v_cd AS ret_cd,
           CAST(COALESCE(v_user_id, 0) AS SIGNED) AS ret_val,
           v_msg AS ret_msg,
           v_key AS login_key,
           COALESCE(su.user_id, 0) AS user_id,
           COALESCE(su.login_id, '') AS login_id,
           COALESCE(su.user_name, '') AS user_name,
           COALESCE(su.user_contact_num, '') AS user_contact_num,
           COALESCE(su.user_birthday, '') AS user_birthday,
           COALESCE(s.shop_id, 0) AS shop_id,
           COALESCE(s.shop_name, '') AS shop_name,
           COALESCE(c.company_id, 0) AS company_id,
           COALESCE(c.company_name, '') AS company_name,
           COALESCE(c.tel_num, '') AS company_tel_num,
           COALESCE(c.company_level_0_id, 0) AS company_level_0_id,
           COALESCE(c.company_level_1_id, 0) AS company_level_1_id,
           COALESCE(c.company_level_2_id, 0) AS company_level_2_id,
           COALESCE(c.company_level_3_id, 0) AS company_level_3_id,
           COALESCE(su.login_extra_flag, 0) AS login_extra_flag,
           COALESCE(su.app_title, '') AS app_title,
           COALESCE(s.application_timeout, 0) AS application_timeout,
           COALESCE(s.crm_timeout, 0) AS crm_timeout,
           COALESCE(su.baemin_authcode, '') AS baemin_authcode,
           COALESCE(su.baemin_dll_link_key, '') AS baemin_dll_link_key,
           COALESCE(s.shop_config_flag, 0) AS shop_config_flag,
           COALESCE(s.shop_tax_management_kind_cd, 0) AS shop_tax_management_kind_cd,
           COALESCE(su.verification_type, 0) AS verification_type,
           IF(v_cd = 1, sc.db_ip, '') AS db_ip,
           IF(v_cd = 1, sc.db_port, '') AS db_port,
           IF(v_cd = 1, sc.db_name, '') AS db_name,
           IF(v_cd = 1, sc.db_user, '') AS db_user,
           IF(v_cd = 1, sc.db_pwd, '') AS db_pwd,
           IF(v_cd = 1, sc.sync_server_ip, '') AS sync_server_ip,
           IF(v_cd = 1, sc.sync_server_port, 0) AS sync_server_port
      FROM (SELECT 1 AS one) d
      LEFT JOIN shop_user su ON su.user_id = v_user_id
      LEFT JOIN shop s ON s.shop_id = su.shop_id
      LEFT JOIN company c ON c.company_id = s.company_id
      LEFT JOIN server_config sc ON sc.config_id = (SELECT MIN(sc2.config_id) FROM server_config sc2);
END$$

-- ---------------------------------------------------------------- sync job log
DROP PROCEDURE IF EXISTS csp_Joblog_MaxIdGet$$
CREATE PROCEDURE csp_Joblog_MaxIdGet(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    SELECT CAST(COALESCE(MAX(j.job_id), 0) AS SIGNED) AS max_job_id FROM job_log j;
END$$

DELIMITER ;
