-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): the procedures the client's
-- object/model classes call (company, drivers, shop settings, delivery cost, calls, CID, menu, tables, customers,
-- messages, terms, cash points). Parameters are named and ordered as the client passes them (addParameter).
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.
-- Every action returns one row ret_cd (1 = OK, <= 0 = error), ret_val (new id or other value), ret_msg.
-- Uses the helpers of procs_core.sql (sf_session_*, sf_scope_*, sf_dt, sf_tel, sf_distance_m, sp_job_log_add, sp_shop_cash_add).

DELIMITER $$

-- =====================================================================================================================
-- Company (agency)
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_Company_ObjLoad$$
CREATE PROCEDURE csp_Company_ObjLoad(IN login_key VARCHAR(64), IN company_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    SET v_company = sf_session_company(login_key);
    -- the session's own company and the companies above it
    SELECT c.*
      FROM company c
      JOIN company me ON me.company_id = v_company
     WHERE c.company_id = company_id
       AND c.company_id IN (me.company_id, me.company_parent_id, me.company_level_0_id, me.company_level_1_id,
                            me.company_level_2_id, me.company_level_3_id, me.company_level_4_id);
END$$

-- called by the client without any parameter: nothing tells which company or which values to save
DROP PROCEDURE IF EXISTS csp_Company_ObjSave$$
CREATE PROCEDURE csp_Company_ObjSave()
    READS SQL DATA
BEGIN
    SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val,
           '저장할 대리점 정보가 전달되지 않았습니다.' AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_Company_SaveCompanyPublicName$$
CREATE PROCEDURE csp_Company_SaveCompanyPublicName(IN login_key VARCHAR(64), IN company_id INT, IN company_public_name VARCHAR(100))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_company INT DEFAULT NULL;
    SET v_company = sf_scope_company(login_key, company_id);
    IF v_company IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(company_public_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '대리점 공개 이름을 입력해 주세요.';
    ELSE
        UPDATE company c SET c.company_public_name = TRIM(company_public_name) WHERE c.company_id = v_company;
        CALL sp_job_log_add(41, 201, v_company, 0, v_company, 1, 0, 0);
        SET v_cd = 1, v_val = v_company, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_CompanyCashPointRequest_ObjLoad$$
CREATE PROCEDURE csp_CompanyCashPointRequest_ObjLoad(IN login_key VARCHAR(64), IN req_id BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SELECT r.req_id, r.company_id, c.company_name, r.account_bank_name, r.account_num, r.account_person_name,
           r.old_cash_point_amount, r.req_cash_point_amount, r.reg_company_id, r.reg_company_name, r.reg_company_user_id,
           r.reg_company_user_name, r.reg_datetime, r.reg_memo, r.proc_state, r.proc_company_id, r.proc_company_name,
           r.proc_company_user_id, r.proc_company_user_name, r.proc_datetime, r.proc_memo, r.shop_id
      FROM shop_cash_point_request r
      LEFT JOIN company c ON c.company_id = r.company_id
     WHERE r.req_id = req_id AND r.shop_id = v_shop;
END$$

-- =====================================================================================================================
-- One-click delivery locations
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_CompanyOneclickDeliveryLocate_ObjAdd$$
CREATE PROCEDURE csp_CompanyOneclickDeliveryLocate_ObjAdd(IN login_key VARCHAR(64), IN company_id INT, IN locate_name VARCHAR(100),
                                                          IN delivery_cost INT, IN memo VARCHAR(200), IN ars_number VARCHAR(30))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_id INT DEFAULT NULL;
    SET v_company = sf_scope_company(login_key, company_id);
    IF v_company IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(locate_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '지역명을 입력 해 주십시오';
    ELSEIF COALESCE(delivery_cost, 0) <= 0 THEN
        SET v_cd = 0, v_msg = '기본요금 값을 입력 해 주십시오';
    ELSE
        SELECT l.id INTO v_id FROM company_oneclick_locate l
         WHERE l.company_id = v_company AND l.locate_name = TRIM(locate_name) LIMIT 1;
        IF v_id IS NULL THEN
            INSERT INTO company_oneclick_locate (company_id, locate_name, delivery_cost, memo, ars_number)
            VALUES (v_company, TRIM(locate_name), delivery_cost, COALESCE(memo, ''), COALESCE(ars_number, ''));
            SET v_id = LAST_INSERT_ID();
        ELSE
            UPDATE company_oneclick_locate l
               SET l.delivery_cost = delivery_cost, l.memo = COALESCE(memo, ''), l.ars_number = COALESCE(ars_number, '')
             WHERE l.id = v_id;
        END IF;
        SET v_cd = 1, v_val = v_id, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopOneclickDeliveryLocate_ObjAdd$$
CREATE PROCEDURE csp_ShopOneclickDeliveryLocate_ObjAdd(IN login_key VARCHAR(64), IN shop_id INT, IN locate_name VARCHAR(100),
                                                       IN delivery_cost INT, IN memo VARCHAR(200), IN ars_number VARCHAR(30))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_id INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(locate_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '지역명을 입력 해 주십시오';
    ELSEIF COALESCE(delivery_cost, 0) <= 0 THEN
        SET v_cd = 0, v_msg = '기본요금 값을 입력 해 주십시오';
    ELSE
        SELECT l.id INTO v_id FROM shop_oneclick_locate l
         WHERE l.shop_id = v_shop AND l.locate_name = TRIM(locate_name) LIMIT 1;
        IF v_id IS NULL THEN
            INSERT INTO shop_oneclick_locate (shop_id, locate_name, delivery_cost, memo, ars_number, table_x, table_y, table_color)
            VALUES (v_shop, TRIM(locate_name), delivery_cost, COALESCE(memo, ''), COALESCE(ars_number, ''), NULL, NULL, 0);
            SET v_id = LAST_INSERT_ID();
        ELSE
            UPDATE shop_oneclick_locate l
               SET l.delivery_cost = delivery_cost, l.memo = COALESCE(memo, ''), l.ars_number = COALESCE(ars_number, '')
             WHERE l.id = v_id;
        END IF;
        SET v_cd = 1, v_val = v_id, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- one button of the one-click layout (after csp_ShopOneclickDeliveryLocate_ClearList); memo/ars_number of a location
-- with the same name are kept when the row still exists
DROP PROCEDURE IF EXISTS csp_ShopOneclickDeliveryLocate_ObjSave2$$
CREATE PROCEDURE csp_ShopOneclickDeliveryLocate_ObjSave2(IN login_key VARCHAR(64), IN locate_name VARCHAR(100), IN delivery_cost INT,
                                                         IN table_x INT, IN table_y INT, IN table_color INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_id INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(locate_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '지역명을 입력 해 주십시오';
    ELSE
        SELECT l.id INTO v_id FROM shop_oneclick_locate l
         WHERE l.shop_id = v_shop AND l.locate_name = TRIM(locate_name) LIMIT 1;
        IF v_id IS NULL THEN
            INSERT INTO shop_oneclick_locate (shop_id, locate_name, delivery_cost, memo, ars_number, table_x, table_y, table_color)
            VALUES (v_shop, TRIM(locate_name), COALESCE(delivery_cost, 0), '', '', table_x, table_y, COALESCE(table_color, 0));
            SET v_id = LAST_INSERT_ID();
        ELSE
            UPDATE shop_oneclick_locate l
               SET l.delivery_cost = COALESCE(delivery_cost, 0), l.table_x = table_x, l.table_y = table_y,
                   l.table_color = COALESCE(table_color, 0)
             WHERE l.id = v_id;
        END IF;
        SET v_cd = 1, v_val = v_id, v_msg = '';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Customers
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_CustomerUpload_ObjSave$$
CREATE PROCEDURE csp_CustomerUpload_ObjSave(IN login_key VARCHAR(64), IN shop_id INT, IN tel_num VARCHAR(30), IN locate_crypt_x DOUBLE,
                                            IN locate_crypt_y DOUBLE, IN locate_address VARCHAR(200), IN locate_alternative_address VARCHAR(200),
                                            IN customer_num VARCHAR(30), IN customer_name VARCHAR(50), IN locate_memo VARCHAR(200),
                                            IN order_count_accept INT, IN reg_datetime VARCHAR(30), IN upd_datetime VARCHAR(30))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_tel = sf_tel(tel_num);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_tel = '' THEN
        SET v_cd = 0, v_msg = '전화번호가 없습니다.';
    ELSE
        INSERT INTO customer_upload_tmp (login_key, shop_id, tel_num, locate_crypt_x, locate_crypt_y, locate_address,
                                         locate_alternative_address, customer_num, customer_name, locate_memo,
                                         order_count_accept, reg_datetime, upd_datetime)
        VALUES (login_key, v_shop, v_tel, COALESCE(locate_crypt_x, 0), COALESCE(locate_crypt_y, 0), COALESCE(locate_address, ''),
                COALESCE(locate_alternative_address, ''), COALESCE(customer_num, ''), COALESCE(customer_name, ''),
                COALESCE(locate_memo, ''), COALESCE(order_count_accept, 0), sf_dt(reg_datetime), sf_dt(upd_datetime));
        SET v_cd = 1, v_val = LAST_INSERT_ID();
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_Customer_Load$$
CREATE PROCEDURE csp_Customer_Load(IN login_key VARCHAR(64), IN customer_id BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SELECT cu.customer_id, cu.shop_id, cu.state_cd, cu.customer_name, cu.customer_num, cu.locate_crypt_x, cu.locate_crypt_y,
           cu.locate_name, cu.locate_address, cu.locate_alternative_address, cu.locate_memo, cu.tel_num,
           cu.order_count_accept, cu.reg_datetime, cu.upd_datetime
      FROM customer cu
     WHERE cu.customer_id = customer_id AND cu.shop_id = v_shop;
END$$

DROP PROCEDURE IF EXISTS csp_customer_ObjSave$$
CREATE PROCEDURE csp_customer_ObjSave(IN login_key VARCHAR(64), IN customer_id BIGINT, IN shop_id INT, IN state_cd INT,
                                      IN customer_name VARCHAR(50), IN customer_num VARCHAR(30), IN locate_crypt_x DOUBLE,
                                      IN locate_crypt_y DOUBLE, IN locate_name VARCHAR(100), IN locate_address VARCHAR(200),
                                      IN locate_alternative_address VARCHAR(200), IN locate_memo VARCHAR(200),
                                      IN order_count_accept INT, IN tel_num VARCHAR(30))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_tel = sf_tel(tel_num);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_tel = '' THEN
        SET v_cd = 0, v_msg = '고객 전화번호를 입력해 주세요.';
    ELSE
        IF COALESCE(customer_id, 0) > 0 THEN
            SELECT COUNT(*) INTO v_found FROM customer cu WHERE cu.customer_id = customer_id AND cu.shop_id = v_shop;
        END IF;
        IF COALESCE(customer_id, 0) > 0 AND v_found = 0 THEN
            SET v_cd = 0, v_msg = '고객 정보를 찾을 수 없습니다.';
        ELSEIF v_found > 0 THEN
            UPDATE customer cu
               SET cu.state_cd = COALESCE(state_cd, cu.state_cd), cu.customer_name = COALESCE(customer_name, ''),
                   cu.customer_num = COALESCE(customer_num, ''), cu.locate_crypt_x = COALESCE(locate_crypt_x, 0),
                   cu.locate_crypt_y = COALESCE(locate_crypt_y, 0), cu.locate_name = COALESCE(locate_name, ''),
                   cu.locate_address = COALESCE(locate_address, ''),
                   cu.locate_alternative_address = COALESCE(locate_alternative_address, ''),
                   cu.locate_memo = COALESCE(locate_memo, ''), cu.order_count_accept = COALESCE(order_count_accept, 0),
                   cu.tel_num = v_tel, cu.upd_datetime = NOW()
             WHERE cu.customer_id = customer_id;
            SET v_cd = 1, v_val = customer_id, v_msg = '저장되었습니다.';
        ELSE
            INSERT INTO customer (shop_id, state_cd, customer_name, customer_num, locate_crypt_x, locate_crypt_y, locate_name,
                                  locate_address, locate_alternative_address, locate_memo, tel_num, order_count_accept)
            VALUES (v_shop, IF(COALESCE(state_cd, 0) = 0, 1, state_cd), COALESCE(customer_name, ''), COALESCE(customer_num, ''),
                    COALESCE(locate_crypt_x, 0), COALESCE(locate_crypt_y, 0), COALESCE(locate_name, ''),
                    COALESCE(locate_address, ''), COALESCE(locate_alternative_address, ''), COALESCE(locate_memo, ''),
                    v_tel, COALESCE(order_count_accept, 0));
            SET v_cd = 1, v_val = LAST_INSERT_ID(), v_msg = '저장되었습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_customer_ObjDel$$
CREATE PROCEDURE csp_customer_ObjDel(IN login_key VARCHAR(64), IN customer_id BIGINT, IN shop_id INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        DELETE cu FROM customer cu WHERE cu.customer_id = customer_id AND cu.shop_id = v_shop;
        IF ROW_COUNT() > 0 THEN
            SET v_cd = 1, v_msg = '삭제되었습니다.';
        ELSE
            SET v_cd = 0, v_msg = '고객 정보를 찾을 수 없습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(customer_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Drivers
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_Driver_ObjLoad$$
CREATE PROCEDURE csp_Driver_ObjLoad(IN login_key VARCHAR(64), IN driver_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    SET v_company = sf_session_company(login_key);
    SELECT d.company_id, c.company_name, d.driver_id, d.driver_name, d.driver_gender_type, d.driver_social_num, d.driver_num,
           d.driver_contact_num, d.device_name, d.memo, d.virtual_account, d.account_bank_name, d.account_num,
           d.account_person_name, d.driver_withdraw_min_remain, d.driver_withdraw_flag, d.license_type_cd, d.license_num,
           d.car_type_cd, d.car_num, d.bohum_num, d.bohum_begin_datetime, d.bohum_end_datetime, d.driver_config_flag,
           d.order_obtain_order_type_flag, d.order_obtain_flag, d.paycoq_id, d.paycoq_pw, d.driver_picture_url,
           d.driver_cash_amount, d.driver_mileage_amount, d.auto_deduct_state, d.state_cd, d.bohum_state, d.driver_order_fee,
           d.driver_reorder_penalty_point, d.order_max_running_count, d.order_obtain_delay_sec, d.driver_order_fee_group_id,
           d.driver_cash_deduct_group_id, d.join_datetime, d.work_begin_datetime, d.work_end_datetime, d.work_end_memo
      FROM driver d
      JOIN company c ON c.company_id = d.company_id
     WHERE d.driver_id = driver_id AND d.company_id = v_company;
END$$

DROP PROCEDURE IF EXISTS csp_Driver_ObjSave$$
CREATE PROCEDURE csp_Driver_ObjSave(IN login_key VARCHAR(64), IN company_id INT, IN driver_id INT, IN driver_name VARCHAR(50),
        IN driver_gender_type INT, IN driver_social_num VARCHAR(30), IN driver_num VARCHAR(30), IN driver_contact_num VARCHAR(30),
        IN memo VARCHAR(500), IN account_bank_name VARCHAR(50), IN account_num VARCHAR(50), IN account_person_name VARCHAR(50),
        IN driver_withdraw_min_remain INT, IN driver_withdraw_flag INT, IN license_type_cd INT, IN license_num VARCHAR(50),
        IN car_type_cd INT, IN car_num VARCHAR(30), IN bohum_num VARCHAR(50), IN bohum_begin_datetime VARCHAR(30),
        IN bohum_end_datetime VARCHAR(30), IN driver_config_flag INT, IN order_obtain_order_type_flag INT, IN order_obtain_flag INT,
        IN paycoq_id VARCHAR(50), IN paycoq_pw VARCHAR(50), IN state_cd INT, IN bohum_state INT, IN driver_order_fee INT,
        IN driver_reorder_penalty_point INT, IN order_max_running_count INT, IN order_obtain_delay_sec INT,
        IN driver_order_fee_group_id INT, IN driver_cash_deduct_group_id INT, IN join_datetime VARCHAR(30),
        IN work_begin_datetime VARCHAR(30), IN work_end_memo VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_dup_social INT DEFAULT 0;
    DECLARE v_dup_num INT DEFAULT 0;
    DECLARE v_dup_contact INT DEFAULT 0;
    SET v_company = sf_scope_company(login_key, company_id);
    IF v_company IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(driver_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '기사 이름을 입력해 주세요.';
    ELSE
        IF COALESCE(driver_id, 0) > 0 THEN
            SELECT COUNT(*) INTO v_found FROM driver d WHERE d.driver_id = driver_id AND d.company_id = v_company;
        END IF;
        SELECT SUM(d.driver_social_num = driver_social_num AND COALESCE(driver_social_num, '') <> ''),
               SUM(d.driver_num = driver_num AND COALESCE(driver_num, '') <> ''),
               SUM(d.driver_contact_num = driver_contact_num AND COALESCE(driver_contact_num, '') <> '')
          INTO v_dup_social, v_dup_num, v_dup_contact
          FROM driver d
         WHERE d.company_id = v_company AND d.driver_id <> COALESCE(driver_id, 0);
        IF COALESCE(driver_id, 0) > 0 AND v_found = 0 THEN
            SET v_cd = 0, v_msg = '기사 정보를 찾을 수 없습니다.';
        ELSEIF COALESCE(v_dup_social, 0) > 0 THEN
            SET v_cd = 0, v_msg = '이미 등록된 주민번호입니다.';
        ELSEIF COALESCE(v_dup_num, 0) > 0 THEN
            SET v_cd = 0, v_msg = '이미 사용중인 기사번호입니다.';
        ELSEIF COALESCE(v_dup_contact, 0) > 0 THEN
            SET v_cd = 0, v_msg = '이미 등록된 연락처입니다.';
        ELSE
            IF v_found = 0 THEN
                INSERT INTO driver (company_id, driver_name) VALUES (v_company, TRIM(driver_name));
                SET v_val = LAST_INSERT_ID();
            ELSE
                SET v_val = driver_id;
            END IF;
            UPDATE driver d
               SET d.driver_name = TRIM(driver_name), d.driver_gender_type = COALESCE(driver_gender_type, 0),
                   d.driver_social_num = COALESCE(driver_social_num, ''), d.driver_num = COALESCE(driver_num, ''),
                   d.driver_contact_num = COALESCE(driver_contact_num, ''), d.memo = COALESCE(memo, ''),
                   d.account_bank_name = COALESCE(account_bank_name, ''), d.account_num = COALESCE(account_num, ''),
                   d.account_person_name = COALESCE(account_person_name, ''),
                   d.driver_withdraw_min_remain = COALESCE(driver_withdraw_min_remain, 0),
                   d.driver_withdraw_flag = COALESCE(driver_withdraw_flag, 0), d.license_type_cd = COALESCE(license_type_cd, 0),
                   d.license_num = COALESCE(license_num, ''), d.car_type_cd = COALESCE(car_type_cd, 0),
                   d.car_num = COALESCE(car_num, ''), d.bohum_num = COALESCE(bohum_num, ''),
                   d.bohum_begin_datetime = sf_dt(bohum_begin_datetime), d.bohum_end_datetime = sf_dt(bohum_end_datetime),
                   d.driver_config_flag = COALESCE(driver_config_flag, 0),
                   d.order_obtain_order_type_flag = COALESCE(order_obtain_order_type_flag, 0),
                   d.order_obtain_flag = COALESCE(order_obtain_flag, 0), d.paycoq_id = COALESCE(paycoq_id, ''),
                   d.paycoq_pw = COALESCE(paycoq_pw, ''), d.state_cd = COALESCE(state_cd, 1),
                   d.bohum_state = COALESCE(bohum_state, 0), d.driver_order_fee = COALESCE(driver_order_fee, 0),
                   d.driver_reorder_penalty_point = COALESCE(driver_reorder_penalty_point, 0),
                   d.order_max_running_count = COALESCE(order_max_running_count, 0),
                   d.order_obtain_delay_sec = COALESCE(order_obtain_delay_sec, 0),
                   d.driver_order_fee_group_id = COALESCE(driver_order_fee_group_id, 0),
                   d.driver_cash_deduct_group_id = COALESCE(driver_cash_deduct_group_id, 0),
                   d.join_datetime = sf_dt(join_datetime), d.work_begin_datetime = sf_dt(work_begin_datetime),
                   d.work_end_memo = COALESCE(work_end_memo, '')
             WHERE d.driver_id = v_val;
            CALL sp_job_log_add(41, 201, v_company, 0, v_val, 2, 0, 0);
            SET v_cd = 1, v_msg = '저장되었습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- the three duplicate checks: ret_cd 1 = no other driver of the company uses the value
DROP PROCEDURE IF EXISTS csp_Driver_SocialNum_Check$$
CREATE PROCEDURE csp_Driver_SocialNum_Check(IN login_key VARCHAR(64), IN company_id INT, IN driver_id INT, IN driver_social_num VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_n INT DEFAULT 0;
    SET v_company = sf_scope_company(login_key, company_id);
    SELECT COUNT(*) INTO v_n FROM driver d
     WHERE d.company_id = v_company AND d.driver_id <> COALESCE(driver_id, 0) AND d.driver_social_num = driver_social_num;
    IF v_company IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.' AS ret_msg;
    ELSEIF TRIM(COALESCE(driver_social_num, '')) = '' THEN
        SELECT 0 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '주민번호를 입력해 주세요.' AS ret_msg;
    ELSEIF v_n > 0 THEN
        SELECT 0 AS ret_cd, CAST(v_n AS SIGNED) AS ret_val, '이미 등록된 주민번호입니다.' AS ret_msg;
    ELSE
        SELECT 1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '사용 가능한 주민번호입니다.' AS ret_msg;
    END IF;
END$$

DROP PROCEDURE IF EXISTS csp_Driver_Num_Check$$
CREATE PROCEDURE csp_Driver_Num_Check(IN login_key VARCHAR(64), IN company_id INT, IN driver_id INT, IN driver_num VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_n INT DEFAULT 0;
    SET v_company = sf_scope_company(login_key, company_id);
    SELECT COUNT(*) INTO v_n FROM driver d
     WHERE d.company_id = v_company AND d.driver_id <> COALESCE(driver_id, 0) AND d.driver_num = driver_num;
    IF v_company IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.' AS ret_msg;
    ELSEIF TRIM(COALESCE(driver_num, '')) = '' THEN
        SELECT 0 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '기사번호를 입력해 주세요.' AS ret_msg;
    ELSEIF v_n > 0 THEN
        SELECT 0 AS ret_cd, CAST(v_n AS SIGNED) AS ret_val, '이미 사용중인 기사번호입니다.' AS ret_msg;
    ELSE
        SELECT 1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '사용 가능한 기사번호입니다.' AS ret_msg;
    END IF;
END$$

DROP PROCEDURE IF EXISTS csp_Driver_ContactNum_Check$$
CREATE PROCEDURE csp_Driver_ContactNum_Check(IN login_key VARCHAR(64), IN company_id INT, IN driver_id INT, IN driver_contact_num VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_n INT DEFAULT 0;
    SET v_company = sf_scope_company(login_key, company_id);
    SELECT COUNT(*) INTO v_n FROM driver d
     WHERE d.company_id = v_company AND d.driver_id <> COALESCE(driver_id, 0)
       AND REPLACE(d.driver_contact_num, '-', '') = REPLACE(driver_contact_num, '-', '');
    IF v_company IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.' AS ret_msg;
    ELSEIF TRIM(COALESCE(driver_contact_num, '')) = '' THEN
        SELECT 0 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '연락처를 입력해 주세요.' AS ret_msg;
    ELSEIF v_n > 0 THEN
        SELECT 0 AS ret_cd, CAST(v_n AS SIGNED) AS ret_val, '이미 등록된 연락처입니다.' AS ret_msg;
    ELSE
        SELECT 1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '사용 가능한 연락처입니다.' AS ret_msg;
    END IF;
END$$

DROP PROCEDURE IF EXISTS csp_ShopDenyDriver_ObjSave$$
CREATE PROCEDURE csp_ShopDenyDriver_ObjSave(IN login_key VARCHAR(64), IN shop_id INT, IN deny_driver_id INT, IN deny_memo VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_driver INT DEFAULT 0;
    DECLARE v_person VARCHAR(50) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT COUNT(*) INTO v_driver FROM driver d WHERE d.driver_id = deny_driver_id;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_driver = 0 THEN
        SET v_cd = 0, v_msg = '기사 정보를 찾을 수 없습니다.';
    ELSE
        SET v_person = sf_session_login_id(login_key);
        IF EXISTS (SELECT 1 FROM shop_deny_driver dd WHERE dd.shop_id = v_shop AND dd.deny_driver_id = deny_driver_id) THEN
            UPDATE shop_deny_driver dd SET dd.deny_memo = COALESCE(deny_memo, ''), dd.reg_person_name = v_person
             WHERE dd.shop_id = v_shop AND dd.deny_driver_id = deny_driver_id;
        ELSE
            INSERT INTO shop_deny_driver (shop_id, deny_driver_id, deny_memo, reg_person_name, reg_datetime)
            VALUES (v_shop, deny_driver_id, COALESCE(deny_memo, ''), v_person, NOW());
        END IF;
        CALL sp_job_log_add(41, 403, sf_session_company(login_key), v_shop, deny_driver_id, 1, 0, 0);
        SET v_cd = 1, v_msg = '배차 제한 기사로 등록되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(deny_driver_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopDenyDriver_ObjDel$$
CREATE PROCEDURE csp_ShopDenyDriver_ObjDel(IN login_key VARCHAR(64), IN shop_id INT, IN deny_driver_id INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        DELETE dd FROM shop_deny_driver dd WHERE dd.shop_id = v_shop AND dd.deny_driver_id = deny_driver_id;
        IF ROW_COUNT() > 0 THEN
            CALL sp_job_log_add(41, 403, sf_session_company(login_key), v_shop, deny_driver_id, 0, 0, 0);
            SET v_cd = 1, v_msg = '배차 제한이 해제되었습니다.';
        ELSE
            SET v_cd = 0, v_msg = '배차 제한 기사 목록에 없는 기사입니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(deny_driver_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Card payment / cash point
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_PgCardPayRequestKicc_ObjSave$$
CREATE PROCEDURE csp_PgCardPayRequestKicc_ObjSave(IN login_key VARCHAR(64), IN reg_user_type_cd INT, IN reg_user_id INT,
        IN req_agency_cd INT, IN req_tr_cd VARCHAR(20), IN req_order_no VARCHAR(50), IN req_product_nm VARCHAR(100),
        IN req_product_amt VARCHAR(20), IN req_card_amt VARCHAR(20), IN req_noint VARCHAR(10), IN req_card_cd VARCHAR(10),
        IN req_card_no VARCHAR(30), IN req_expire_date VARCHAR(10), IN req_install_period VARCHAR(10), IN req_password VARCHAR(10),
        IN req_auth_value VARCHAR(30), IN req_user_type VARCHAR(10), IN req_memb_user_no VARCHAR(50), IN req_user_id VARCHAR(50),
        IN req_user_nm VARCHAR(50), IN req_user_email VARCHAR(100), IN req_user_phone1 VARCHAR(30), IN req_mgr_txtype VARCHAR(10),
        IN req_org_cno VARCHAR(50), IN req_mgr_amt VARCHAR(20), IN req_mgr_msg VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_amt VARCHAR(20) DEFAULT '';
    SET v_shop = sf_session_shop(login_key);
    SET v_amt = REPLACE(COALESCE(NULLIF(TRIM(req_card_amt), ''), TRIM(req_product_amt), ''), ',', '');
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF COALESCE(reg_user_type_cd, 0) = 2 AND COALESCE(reg_user_id, 0) <> v_shop THEN
        SET v_cd = 0, v_msg = '결제 요청 매장 정보가 올바르지 않습니다.';
    ELSEIF v_amt NOT REGEXP '^[0-9]+$' OR CAST(v_amt AS UNSIGNED) = 0 THEN
        SET v_cd = 0, v_msg = '결제 금액이 올바르지 않습니다.';
    ELSEIF TRIM(COALESCE(req_card_no, '')) = '' THEN
        SET v_cd = 0, v_msg = '카드번호를 입력해 주세요.';
    ELSE
        INSERT INTO pg_card_pay_request_kicc (login_key, shop_id, reg_user_type_cd, reg_user_id, req_agency_cd, req_tr_cd,
               req_order_no, req_product_nm, req_product_amt, req_card_amt, req_noint, req_card_cd, req_card_no, req_expire_date,
               req_install_period, req_password, req_auth_value, req_user_type, req_memb_user_no, req_user_id, req_user_nm,
               req_user_email, req_user_phone1, req_mgr_txtype, req_org_cno, req_mgr_amt, req_mgr_msg)
        VALUES (login_key, v_shop, COALESCE(reg_user_type_cd, 0), COALESCE(reg_user_id, 0), COALESCE(req_agency_cd, 0),
               COALESCE(req_tr_cd, ''), COALESCE(req_order_no, ''), COALESCE(req_product_nm, ''), COALESCE(req_product_amt, ''),
               COALESCE(req_card_amt, ''), COALESCE(req_noint, ''), COALESCE(req_card_cd, ''), COALESCE(req_card_no, ''),
               COALESCE(req_expire_date, ''), COALESCE(req_install_period, ''), COALESCE(req_password, ''),
               COALESCE(req_auth_value, ''), COALESCE(req_user_type, ''), COALESCE(req_memb_user_no, ''),
               COALESCE(req_user_id, ''), COALESCE(req_user_nm, ''), COALESCE(req_user_email, ''),
               COALESCE(req_user_phone1, ''), COALESCE(req_mgr_txtype, ''), COALESCE(req_org_cno, ''),
               COALESCE(req_mgr_amt, ''), COALESCE(req_mgr_msg, ''));
        SET v_cd = 1, v_val = LAST_INSERT_ID(), v_msg = '';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- a withdraw request of the shop's cash: the amount leaves the balance at once and waits for the agency (proc_state 0)
DROP PROCEDURE IF EXISTS csp_ShopCashPointRequest_ObjSave$$
CREATE PROCEDURE csp_ShopCashPointRequest_ObjSave(IN login_key VARCHAR(64), IN account_bank_name VARCHAR(50), IN account_num VARCHAR(50),
                                                  IN account_person_name VARCHAR(50), IN req_cash_point_amount INT, IN reg_memo VARCHAR(500))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_balance INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    START TRANSACTION;
    SELECT s.point_amount INTO v_balance FROM shop s WHERE s.shop_id = v_shop FOR UPDATE;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF COALESCE(req_cash_point_amount, 0) <= 0 THEN
        SET v_cd = 0, v_msg = '출금 요청 금액을 입력해 주세요.';
    ELSEIF req_cash_point_amount > v_balance THEN
        SET v_cd = 0, v_msg = CONCAT('출금 가능 금액(', FORMAT(v_balance, 0), '원)을 초과하였습니다.');
    ELSEIF TRIM(COALESCE(account_num, '')) = '' OR TRIM(COALESCE(account_bank_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '출금 계좌 정보가 없습니다. 대리점에 문의해 주세요.';
    ELSE
        INSERT INTO shop_cash_point_request (company_id, shop_id, account_bank_name, account_num, account_person_name,
               old_cash_point_amount, req_cash_point_amount, reg_company_id, reg_company_name, reg_company_user_id,
               reg_company_user_name, reg_memo, proc_state)
        SELECT v_company, v_shop, TRIM(account_bank_name), TRIM(account_num), COALESCE(account_person_name, ''), v_balance,
               req_cash_point_amount, v_company, COALESCE(c.company_name, ''), sf_session_user(login_key), s.shop_name,
               COALESCE(reg_memo, ''), 0
          FROM shop s LEFT JOIN company c ON c.company_id = s.company_id
         WHERE s.shop_id = v_shop;
        SET v_val = LAST_INSERT_ID();
        CALL sp_shop_cash_add(v_shop, -req_cash_point_amount, '출금요청', v_val);
        CALL sp_job_log_add(41, 201, v_company, v_shop, v_shop, 3, 0, 0);
        SET v_cd = 1, v_msg = '출금 요청이 접수되었습니다.';
    END IF;
    COMMIT;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Shop calls (phone / counter orders) and their products
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_ShopCall_ObjLoad$$
CREATE PROCEDURE csp_ShopCall_ObjLoad(IN login_key VARCHAR(64), IN call_id BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SELECT sc.call_id, sc.call_biz_date, sc.call_num, sc.call_type_cd, sc.call_state_cd, sc.call_state_flag, sc.call_flag,
           sc.call_datetime, sc.caller_line, sc.caller_id, sc.shop_id, sc.customer_cost, sc.customer_additional_cost,
           sc.customer_pay_type_cd, sc.customer_pay_step_cd, sc.customer_request_memo, sc.date_1, sc.date_2, sc.date_3,
           sc.date_4, sc.date_5, sc.arv_locate_crypt_x, sc.arv_locate_crypt_y, sc.arv_locate_name, sc.arv_locate_address,
           sc.arv_locate_alternative_address, sc.arv_locate_memo, sc.reg_user_id, sc.reg_user_login_id, sc.margin_cost,
           sc.margin_vat, sc.order_count_accept
      FROM shop_call sc
     WHERE sc.call_id = call_id AND sc.shop_id = v_shop;
END$$

DROP PROCEDURE IF EXISTS csp_ShopCall_ObjSave$$
CREATE PROCEDURE csp_ShopCall_ObjSave(IN login_key VARCHAR(64), IN call_id BIGINT, IN call_num VARCHAR(30), IN call_type_cd INT,
        IN call_state_cd INT, IN call_state_flag INT, IN call_flag INT, IN call_datetime VARCHAR(30), IN caller_line VARCHAR(30),
        IN caller_id VARCHAR(30), IN shop_id INT, IN customer_cost INT, IN customer_additional_cost INT, IN customer_pay_type_cd INT,
        IN customer_pay_step_cd INT, IN customer_request_memo VARCHAR(500), IN date_1 VARCHAR(30), IN date_2 VARCHAR(30),
        IN date_3 VARCHAR(30), IN date_4 VARCHAR(30), IN date_5 VARCHAR(30), IN arv_locate_crypt_x DOUBLE, IN arv_locate_crypt_y DOUBLE,
        IN arv_locate_name VARCHAR(100), IN arv_locate_address VARCHAR(200), IN arv_locate_alternative_address VARCHAR(200),
        IN arv_locate_memo VARCHAR(200), IN order_count_flag INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_call_dt DATETIME DEFAULT NULL;
    DECLARE v_biz INT DEFAULT 0;
    DECLARE v_num VARCHAR(30) DEFAULT '';
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    DECLARE v_count INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_call_dt = COALESCE(sf_dt(call_datetime), NOW());
    SET v_biz = CAST(DATE_FORMAT(v_call_dt, '%Y%m%d') AS UNSIGNED);
    SET v_tel = sf_tel(caller_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        IF COALESCE(call_id, 0) > 0 THEN
            SELECT COUNT(*) INTO v_found FROM shop_call sc WHERE sc.call_id = call_id AND sc.shop_id = v_shop;
        END IF;
        IF COALESCE(call_id, 0) > 0 AND v_found = 0 THEN
            SET v_cd = 0, v_msg = '주문 정보를 찾을 수 없습니다.';
        ELSE
            -- customer order count: a new call from a known customer counts one more order
            IF COALESCE(order_count_flag, 0) = 1 AND v_tel <> '' THEN
                UPDATE customer cu SET cu.order_count_accept = cu.order_count_accept + 1, cu.upd_datetime = NOW()
                 WHERE cu.shop_id = v_shop AND cu.tel_num = v_tel;
            END IF;
            IF v_tel <> '' THEN
                SELECT COALESCE(MAX(cu.order_count_accept), 0) INTO v_count FROM customer cu
                 WHERE cu.shop_id = v_shop AND cu.tel_num = v_tel;
            END IF;
            IF v_found = 0 THEN
                SET v_num = TRIM(COALESCE(call_num, ''));
                IF v_num = '' THEN
                    SELECT CAST(COUNT(*) + 1 AS CHAR) INTO v_num FROM shop_call sc
                     WHERE sc.shop_id = v_shop AND sc.call_biz_date = v_biz;
                END IF;
                INSERT INTO shop_call (call_biz_date, call_num, shop_id, reg_user_id, reg_user_login_id)
                VALUES (v_biz, v_num, v_shop, COALESCE(sf_session_user(login_key), 0), sf_session_login_id(login_key));
                SET v_val = LAST_INSERT_ID();
            ELSE
                SET v_val = call_id;
                SET v_num = TRIM(COALESCE(call_num, ''));
                IF v_num = '' THEN SELECT sc.call_num INTO v_num FROM shop_call sc WHERE sc.call_id = call_id; END IF;
            END IF;
            UPDATE shop_call sc
               SET sc.call_biz_date = v_biz, sc.call_num = v_num, sc.call_type_cd = COALESCE(call_type_cd, 0),
                   sc.call_state_cd = COALESCE(call_state_cd, 0), sc.call_state_flag = COALESCE(call_state_flag, 0),
                   sc.call_flag = COALESCE(call_flag, 0), sc.call_datetime = v_call_dt,
                   sc.caller_line = COALESCE(caller_line, ''), sc.caller_id = COALESCE(caller_id, ''),
                   sc.customer_cost = COALESCE(customer_cost, 0), sc.customer_additional_cost = COALESCE(customer_additional_cost, 0),
                   sc.customer_pay_type_cd = COALESCE(customer_pay_type_cd, 0),
                   sc.customer_pay_step_cd = COALESCE(customer_pay_step_cd, 0),
                   sc.customer_request_memo = COALESCE(customer_request_memo, ''),
                   sc.date_1 = sf_dt(date_1), sc.date_2 = sf_dt(date_2), sc.date_3 = sf_dt(date_3),
                   sc.date_4 = sf_dt(date_4), sc.date_5 = sf_dt(date_5),
                   sc.arv_locate_crypt_x = COALESCE(arv_locate_crypt_x, 0), sc.arv_locate_crypt_y = COALESCE(arv_locate_crypt_y, 0),
                   sc.arv_locate_name = COALESCE(arv_locate_name, ''), sc.arv_locate_address = COALESCE(arv_locate_address, ''),
                   sc.arv_locate_alternative_address = COALESCE(arv_locate_alternative_address, ''),
                   sc.arv_locate_memo = COALESCE(arv_locate_memo, ''), sc.order_count_accept = v_count
             WHERE sc.call_id = v_val;
            SET v_cd = 1, v_msg = '저장되었습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopCallProduct_ObjSave$$
CREATE PROCEDURE csp_ShopCallProduct_ObjSave(IN login_key VARCHAR(64), IN call_id BIGINT, IN view_seq INT,
        IN shop_product_group_code VARCHAR(30), IN shop_product_group_name VARCHAR(100), IN shop_product_code VARCHAR(30),
        IN shop_product_name VARCHAR(100), IN shop_product_memo VARCHAR(200), IN shop_product_price INT,
        IN shop_product_supply_price INT, IN shop_product_qty INT, IN shop_product_option_id INT,
        IN shop_product_option_name VARCHAR(100), IN shop_product_option_price INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_found INT DEFAULT 0;
    SELECT COUNT(*) INTO v_found FROM shop_call sc WHERE sc.call_id = call_id AND sc.shop_id = sf_session_shop(login_key);
    IF v_found = 0 THEN
        SET v_cd = 0, v_msg = '주문 정보를 찾을 수 없습니다.';
    ELSE
        INSERT INTO shop_call_product (call_id, view_seq, shop_product_group_code, shop_product_group_name, shop_product_code,
               shop_product_name, shop_product_memo, shop_product_price, shop_product_supply_price, shop_product_qty,
               shop_product_option_id, shop_product_option_name, shop_product_option_price)
        VALUES (call_id, COALESCE(view_seq, 0), COALESCE(shop_product_group_code, ''), COALESCE(shop_product_group_name, ''),
               COALESCE(shop_product_code, ''), COALESCE(shop_product_name, ''), COALESCE(shop_product_memo, ''),
               COALESCE(shop_product_price, 0), COALESCE(shop_product_supply_price, 0), COALESCE(shop_product_qty, 0),
               COALESCE(shop_product_option_id, 0), COALESCE(shop_product_option_name, ''), COALESCE(shop_product_option_price, 0));
        SET v_cd = 1, v_val = LAST_INSERT_ID();
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Caller ID
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_Shop_Cid_ObjLoad$$
CREATE PROCEDURE csp_Shop_Cid_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    SELECT ci.nid, ci.shop_id, ci.`signal`, ci.call_flag, ci.caller_line, ci.caller_id, ci.caller_customer_id,
           ci.caller_customer_info, ci.caller_order_id, ci.extra_data, ci.reg_datetime, ci.upd_datetime
      FROM shop_cid ci
     WHERE ci.nid = nid AND ci.shop_id = sf_session_shop(login_key);
END$$

-- one caller-ID event; a known caller (customer of the shop with that number) is filled in when the client sent none
DROP PROCEDURE IF EXISTS csp_Shop_Cid_ObjSave$$
CREATE PROCEDURE csp_Shop_Cid_ObjSave(IN login_key VARCHAR(64), IN shop_id INT, IN `signal` VARCHAR(30), IN call_flag INT,
        IN caller_line VARCHAR(30), IN caller_id VARCHAR(30), IN caller_customer_id INT, IN caller_customer_info VARCHAR(500),
        IN caller_order_id BIGINT, IN extra_data INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_cust INT DEFAULT 0;
    DECLARE v_info VARCHAR(500) DEFAULT '';
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_tel = sf_tel(caller_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        SET v_cust = COALESCE(caller_customer_id, 0), v_info = COALESCE(caller_customer_info, '');
        IF v_cust = 0 AND v_tel <> '' THEN
            SELECT cu.customer_id, TRIM(CONCAT(cu.customer_name, ' ', cu.locate_address, ' ', cu.locate_alternative_address))
              INTO v_cust, v_info
              FROM customer cu WHERE cu.shop_id = v_shop AND cu.tel_num = v_tel
             ORDER BY cu.upd_datetime DESC LIMIT 1;
            IF COALESCE(caller_customer_info, '') <> '' THEN SET v_info = caller_customer_info; END IF;
        END IF;
        INSERT INTO shop_cid (shop_id, `signal`, call_flag, caller_line, caller_id, caller_customer_id, caller_customer_info,
                              caller_order_id, extra_data)
        VALUES (v_shop, COALESCE(`signal`, ''), COALESCE(call_flag, 0), COALESCE(caller_line, ''), COALESCE(caller_id, ''),
                COALESCE(v_cust, 0), COALESCE(v_info, ''), COALESCE(caller_order_id, 0), COALESCE(extra_data, 0));
        SET v_cd = 1, v_val = LAST_INSERT_ID();
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Shop settings
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_ShopDeliveryMemo_ObjSave$$
CREATE PROCEDURE csp_ShopDeliveryMemo_ObjSave(IN login_key VARCHAR(64), IN delivery_memo_id INT, IN shop_id INT, IN delivery_memo VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(delivery_memo, '')) = '' THEN
        SET v_cd = 0, v_msg = '배송 메모를 입력해 주세요.';
    ELSEIF COALESCE(delivery_memo_id, 0) > 0 THEN
        UPDATE shop_delivery_memo m SET m.delivery_memo = TRIM(delivery_memo)
         WHERE m.delivery_memo_id = delivery_memo_id AND m.shop_id = v_shop;
        IF ROW_COUNT() > 0 OR EXISTS (SELECT 1 FROM shop_delivery_memo m WHERE m.delivery_memo_id = delivery_memo_id AND m.shop_id = v_shop) THEN
            SET v_cd = 1, v_val = delivery_memo_id, v_msg = '저장되었습니다.';
        ELSE
            SET v_cd = 0, v_msg = '배송 메모를 찾을 수 없습니다.';
        END IF;
    ELSE
        INSERT INTO shop_delivery_memo (shop_id, delivery_memo) VALUES (v_shop, TRIM(delivery_memo));
        SET v_cd = 1, v_val = LAST_INSERT_ID(), v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopDeliveryMemo_ObjDel$$
CREATE PROCEDURE csp_ShopDeliveryMemo_ObjDel(IN login_key VARCHAR(64), IN delivery_memo_id INT, IN shop_id INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        DELETE m FROM shop_delivery_memo m WHERE m.delivery_memo_id = delivery_memo_id AND m.shop_id = v_shop;
        IF ROW_COUNT() > 0 THEN
            SET v_cd = 1, v_msg = '삭제되었습니다.';
        ELSE
            SET v_cd = 0, v_msg = '배송 메모를 찾을 수 없습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(delivery_memo_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopOrderSetup_ObjLoad$$
CREATE PROCEDURE csp_ShopOrderSetup_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT os.shop_id, os.extra_cost_by_weather_amount, os.extra_cost_by_weather_is_percent, os.extra_cost_by_pickup_amount,
           os.extra_cost_by_pickup_is_percent, os.extra_cost_by_something_amount, os.extra_cost_by_something_is_percent,
           os.extra_cost_by_something_memo, os.extra_cost_flag, os.req_order_time_flag
      FROM shop_order_setup os
     WHERE os.shop_id = sf_scope_shop(login_key, shop_id);
END$$

DROP PROCEDURE IF EXISTS csp_ShopOrderSetup_ExtraCostByDay_List$$
CREATE PROCEDURE csp_ShopOrderSetup_ExtraCostByDay_List(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT ed.shop_id, ed.weekday, ed.amount, ed.is_percent
      FROM shop_extra_cost_by_day ed
     WHERE ed.shop_id = sf_scope_shop(login_key, shop_id)
     ORDER BY ed.weekday;
END$$

DROP PROCEDURE IF EXISTS csp_ShopOrderSetup_ExtraCostByTime_List$$
CREATE PROCEDURE csp_ShopOrderSetup_ExtraCostByTime_List(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT et.shop_id, et.req_time_from, et.req_time_to, et.amount, et.is_percent
      FROM shop_extra_cost_by_time et
     WHERE et.shop_id = sf_scope_shop(login_key, shop_id)
     ORDER BY et.req_time_from;
END$$

DROP PROCEDURE IF EXISTS csp_ShopPaymentVanCompanyAgreement_AggrementSave2$$
CREATE PROCEDURE csp_ShopPaymentVanCompanyAgreement_AggrementSave2(IN login_key VARCHAR(64), IN req_id BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    SELECT COUNT(*) INTO v_found FROM shop_van_agreement va WHERE va.req_id = req_id AND va.shop_id = v_shop;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_found = 0 THEN
        SET v_cd = 0, v_msg = '동의 요청 정보를 찾을 수 없습니다.';
    ELSE
        UPDATE shop_van_agreement va SET va.shop_agreement_flag = 1, va.agree_datetime = NOW()
         WHERE va.req_id = req_id AND va.shop_id = v_shop;
        SET v_cd = 1, v_msg = '동의가 완료되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(req_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- today's and this month's order counts of the shop (cancelled orders, state 7, not counted)
DROP PROCEDURE IF EXISTS sp_shop_order_counts$$
CREATE PROCEDURE sp_shop_order_counts(IN p_shop INT, OUT p_day INT, OUT p_month INT)
    READS SQL DATA
BEGIN
    SELECT COUNT(*) INTO p_day FROM orders o
     WHERE o.shop_id = p_shop AND o.state_cd <> 7 AND o.call_datetime >= CURDATE();
    SELECT COUNT(*) INTO p_month FROM orders o
     WHERE o.shop_id = p_shop AND o.state_cd <> 7 AND o.call_datetime >= DATE_FORMAT(CURDATE(), '%Y-%m-01');
END$$

-- the registration setting plus today's / this month's order counts (cancelled orders not counted)
DROP PROCEDURE IF EXISTS csp_Shop_OrderRegistrationSetting_ObjLoad$$
CREATE PROCEDURE csp_Shop_OrderRegistrationSetting_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_day INT DEFAULT 0;
    DECLARE v_month INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    CALL sp_shop_order_counts(v_shop, v_day, v_month);
    SELECT rs.shop_id, rs.card_payment_use, rs.order_bind_option_flag, rs.order_bind_discount_cost, rs.order_registration_use,
           rs.order_registration_flag, rs.order_monthly_max_count, rs.order_daily_max_count, rs.order_cost_pay_type_cd,
           rs.order_fee_fix_amount, rs.order_fee_percent_amount, rs.driver_fee_fix_amount, rs.driver_fee_percent_amount,
           rs.reg_datetime, rs.agency_order_flag, rs.agency_order_fee, rs.agency_order_fee_measure,
           rs.agency_order_keyphone_recv_line_num, rs.keyphone_server_flag, rs.keyphone_server_ip, rs.keyphone_server_login_id,
           rs.obtain_company_id, rs.obtain_company_order_fee, v_month AS order_monthly_count, v_day AS order_daily_count,
           rs.shop_cash_alert_flag, rs.shop_cash_shortage_terms, v_month AS monthly_use_count, v_day AS daily_use_count
      FROM shop_order_registration_setting rs
     WHERE rs.shop_id = v_shop;
END$$

-- today's and this month's order counts of the shop (compared on the client with the max counts of the setting)
DROP PROCEDURE IF EXISTS csp_order_count_ObjLoad$$
CREATE PROCEDURE csp_order_count_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_day INT DEFAULT 0;
    DECLARE v_month INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    CALL sp_shop_order_counts(v_shop, v_day, v_month);
    SELECT s.shop_id, v_day AS order_daily_count, v_month AS order_monthly_count, v_day AS daily_use_count,
           v_month AS monthly_use_count, COALESCE(rs.order_daily_max_count, 0) AS order_daily_max_count,
           COALESCE(rs.order_monthly_max_count, 0) AS order_monthly_max_count
      FROM shop s
      LEFT JOIN shop_order_registration_setting rs ON rs.shop_id = s.shop_id
     WHERE s.shop_id = v_shop;
END$$

-- =====================================================================================================================
-- Delivery cost
-- =====================================================================================================================

-- the shop's delivery cost for a destination: basic cost up to the basic distance, then added cost per started added
-- distance (road distance = straight distance * ratio), plus the extra costs switched on in shop_order_setup
-- (by weekday, by time of day, weather, something); VAT on top; the agency margin and its VAT separately.
DROP PROCEDURE IF EXISTS csp_Shop_OrderDeliveryCostGet3$$
CREATE PROCEDURE csp_Shop_OrderDeliveryCostGet3(IN login_key VARCHAR(64), IN shop_id INT, IN customer_cost INT,
        IN dpt_locate_crypt_x DOUBLE, IN dpt_locate_crypt_y DOUBLE, IN arv_locate_crypt_x DOUBLE, IN arv_locate_crypt_y DOUBLE,
        IN arv_locate_level_0_code INT, IN arv_locate_level_1_code INT, IN arv_locate_level_2_code INT, IN arv_locate_level_3_code INT,
        IN arv_locate_name VARCHAR(100), IN arv_locate_address VARCHAR(200), IN arv_locate_alternative_address VARCHAR(200),
        IN arv_locate_memo VARCHAR(200), IN delivery_distance INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_dx DOUBLE DEFAULT 0;
    DECLARE v_dy DOUBLE DEFAULT 0;
    DECLARE v_dist INT DEFAULT 0;
    DECLARE v_ratio_dist INT DEFAULT 0;
    DECLARE v_basic INT DEFAULT 0;
    DECLARE v_basic_dist INT DEFAULT 0;
    DECLARE v_added_unit_cost INT DEFAULT 0;
    DECLARE v_added_unit INT DEFAULT 0;
    DECLARE v_ratio INT DEFAULT 100;
    DECLARE v_max INT DEFAULT 0;
    DECLARE v_margin INT DEFAULT 0;
    DECLARE v_vat_pct INT DEFAULT 10;
    DECLARE v_added INT DEFAULT 0;
    DECLARE v_flag INT DEFAULT 0;
    DECLARE v_weekday_extra INT DEFAULT 0;
    DECLARE v_time_extra INT DEFAULT 0;
    DECLARE v_weather_extra INT DEFAULT 0;
    DECLARE v_something_extra INT DEFAULT 0;
    DECLARE v_amount INT DEFAULT 0;
    DECLARE v_pct INT DEFAULT 0;
    DECLARE v_something_memo VARCHAR(100) DEFAULT '';
    DECLARE v_hhmm INT DEFAULT 0;
    DECLARE v_cost INT DEFAULT 0;
    DECLARE v_tax INT DEFAULT 0;
    DECLARE v_margin_vat INT DEFAULT 0;
    DECLARE v_info VARCHAR(500) DEFAULT '';
    DECLARE v_ok INT DEFAULT 1;

    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT s.locate_crypt_x, s.locate_crypt_y INTO v_dx, v_dy FROM shop s WHERE s.shop_id = v_shop;
    IF COALESCE(dpt_locate_crypt_x, 0) <> 0 AND COALESCE(dpt_locate_crypt_y, 0) <> 0 THEN
        SET v_dx = dpt_locate_crypt_x, v_dy = dpt_locate_crypt_y;
    END IF;
    SELECT COALESCE(MAX(dc.basic_cost), 3000), COALESCE(MAX(dc.basic_distance), 1500), COALESCE(MAX(dc.added_cost), 500),
           COALESCE(MAX(dc.added_distance), 500), COALESCE(MAX(dc.ratio_percent), 100), COALESCE(MAX(dc.max_distance), 0),
           COALESCE(MAX(dc.margin_cost), 0), COALESCE(MAX(dc.vat_percent), 10)
      INTO v_basic, v_basic_dist, v_added_unit_cost, v_added_unit, v_ratio, v_max, v_margin, v_vat_pct
      FROM shop_delivery_cost_setting dc WHERE dc.shop_id = v_shop;

    SET v_dist = sf_distance_m(v_dx, v_dy, COALESCE(arv_locate_crypt_x, 0), COALESCE(arv_locate_crypt_y, 0));
    IF v_dist = 0 AND COALESCE(delivery_distance, 0) > 0 THEN
        SET v_dist = delivery_distance;
    END IF;
    SET v_ratio_dist = ROUND(v_dist * v_ratio / 100);

    IF v_shop IS NULL THEN
        SET v_ok = 0, v_info = '로그인 정보가 올바르지 않습니다.';
    ELSEIF v_dist = 0 THEN
        SET v_ok = 0, v_info = '도착지 좌표가 없어 배달요금을 계산할 수 없습니다.';
    ELSEIF v_max > 0 AND v_ratio_dist > v_max THEN
        SET v_ok = 0, v_info = CONCAT('배달 가능 거리(', FORMAT(v_max / 1000, 1), 'km)를 벗어난 지역입니다.');
    END IF;

    IF v_ok = 1 THEN
        IF v_ratio_dist > v_basic_dist AND v_added_unit > 0 THEN
            SET v_added = CEIL((v_ratio_dist - v_basic_dist) / v_added_unit) * v_added_unit_cost;
        END IF;
        SELECT COALESCE(MAX(os.extra_cost_flag), 0) INTO v_flag FROM shop_order_setup os WHERE os.shop_id = v_shop;
        IF (v_flag & 1) = 1 THEN
            IF (v_flag & 2) = 2 THEN
                SELECT COALESCE(MAX(ed.amount), 0), COALESCE(MAX(ed.is_percent), 0) INTO v_amount, v_pct
                  FROM shop_extra_cost_by_day ed WHERE ed.shop_id = v_shop AND ed.weekday = DAYOFWEEK(NOW());
                SET v_weekday_extra = IF(v_pct = 1, ROUND((v_basic + v_added) * v_amount / 100), v_amount);
            END IF;
            IF (v_flag & 4) = 4 THEN
                SET v_hhmm = HOUR(NOW()) * 100 + MINUTE(NOW());
                SELECT COALESCE(MAX(et.amount), 0), COALESCE(MAX(et.is_percent), 0) INTO v_amount, v_pct
                  FROM shop_extra_cost_by_time et
                 WHERE et.shop_id = v_shop
                   AND ((et.req_time_from <= et.req_time_to AND v_hhmm >= et.req_time_from AND v_hhmm < et.req_time_to)
                     OR (et.req_time_from > et.req_time_to AND (v_hhmm >= et.req_time_from OR v_hhmm < et.req_time_to)));
                SET v_time_extra = IF(v_pct = 1, ROUND((v_basic + v_added) * v_amount / 100), v_amount);
            END IF;
            IF (v_flag & 16) = 16 THEN
                SELECT os.extra_cost_by_weather_amount, os.extra_cost_by_weather_is_percent INTO v_amount, v_pct
                  FROM shop_order_setup os WHERE os.shop_id = v_shop;
                SET v_weather_extra = IF(v_pct = 1, ROUND((v_basic + v_added) * v_amount / 100), v_amount);
            END IF;
            IF (v_flag & 8) = 8 THEN
                SELECT os.extra_cost_by_something_amount, os.extra_cost_by_something_is_percent, os.extra_cost_by_something_memo
                  INTO v_amount, v_pct, v_something_memo
                  FROM shop_order_setup os WHERE os.shop_id = v_shop;
                SET v_something_extra = IF(v_pct = 1, ROUND((v_basic + v_added) * v_amount / 100), v_amount);
            END IF;
        END IF;
        SET v_cost = v_basic + v_added + v_weekday_extra + v_time_extra + v_weather_extra + v_something_extra;
        SET v_tax = FLOOR(v_cost * v_vat_pct / 100);
        SET v_margin_vat = FLOOR(v_margin * v_vat_pct / 100);
        SET v_info = CONCAT('거리 ', FORMAT(v_ratio_dist / 1000, 2), 'km: 기본 ', FORMAT(v_basic, 0),
                            IF(v_added > 0, CONCAT(' + 거리할증 ', FORMAT(v_added, 0)), ''),
                            IF(v_weekday_extra > 0, CONCAT(' + 요일할증 ', FORMAT(v_weekday_extra, 0)), ''),
                            IF(v_time_extra > 0, CONCAT(' + 시간할증 ', FORMAT(v_time_extra, 0)), ''),
                            IF(v_weather_extra > 0, CONCAT(' + 기상할증 ', FORMAT(v_weather_extra, 0)), ''),
                            IF(v_something_extra > 0, CONCAT(' + ', IF(v_something_memo = '', '기타할증', v_something_memo), ' ',
                                                             FORMAT(v_something_extra, 0)), ''),
                            ' = ', FORMAT(v_cost, 0), '원');
    END IF;
    SELECT v_cost AS delivery_cost, v_tax AS delivery_cost_tax_amount, v_dist AS delivery_distance,
           v_ratio_dist AS delivery_ratio_distance, v_info AS cost_info_message, IF(v_ok = 1, v_margin, 0) AS margin_cost,
           v_margin_vat AS margin_vat, IF(v_ok = 1, v_basic, 0) AS basic_cost, v_added AS added_cost,
           v_weekday_extra AS weekday_extra_cost, v_time_extra AS time_extra_cost, v_weather_extra AS weather_extra_cost,
           v_something_extra AS something_extra_cost;
END$$

-- the delivery cost of a one-click location (shop's own first, then the agency's) by its name
DROP PROCEDURE IF EXISTS csp_Shop_OneclickLocateOrderDeliveryCostGet$$
CREATE PROCEDURE csp_Shop_OneclickLocateOrderDeliveryCostGet(IN login_key VARCHAR(64), IN shop_id INT, IN oneclick_locate_name VARCHAR(100))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_cost INT DEFAULT NULL;
    DECLARE v_margin INT DEFAULT 0;
    DECLARE v_vat_pct INT DEFAULT 10;
    DECLARE v_tax INT DEFAULT 0;
    DECLARE v_margin_vat INT DEFAULT 0;
    DECLARE v_info VARCHAR(500) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT l.delivery_cost INTO v_cost FROM shop_oneclick_locate l
     WHERE l.shop_id = v_shop AND l.locate_name = TRIM(oneclick_locate_name) ORDER BY l.id LIMIT 1;
    IF v_cost IS NULL THEN
        SELECT cl.delivery_cost INTO v_cost FROM company_oneclick_locate cl JOIN shop s ON s.company_id = cl.company_id
         WHERE s.shop_id = v_shop AND cl.locate_name = TRIM(oneclick_locate_name) ORDER BY cl.id LIMIT 1;
    END IF;
    SELECT COALESCE(MAX(dc.margin_cost), 0), COALESCE(MAX(dc.vat_percent), 10) INTO v_margin, v_vat_pct
      FROM shop_delivery_cost_setting dc WHERE dc.shop_id = v_shop;
    IF v_cost IS NULL THEN
        SET v_info = CONCAT('등록되지 않은 원클릭 지역입니다: ', COALESCE(oneclick_locate_name, ''));
        SET v_cost = 0, v_margin = 0;
    ELSE
        SET v_info = CONCAT('원클릭 ', TRIM(oneclick_locate_name), ': ', FORMAT(v_cost, 0), '원');
    END IF;
    SET v_tax = FLOOR(v_cost * v_vat_pct / 100), v_margin_vat = FLOOR(v_margin * v_vat_pct / 100);
    SELECT v_cost AS delivery_cost, v_tax AS delivery_cost_tax_amount, 0 AS delivery_distance, 0 AS delivery_ratio_distance,
           v_info AS cost_info_message, v_margin AS margin_cost, v_margin_vat AS margin_vat;
END$$

DROP PROCEDURE IF EXISTS csp_Shop_OrderDeliveryCostDetail$$
CREATE PROCEDURE csp_Shop_OrderDeliveryCostDetail(IN login_key VARCHAR(64), IN order_id BIGINT)
    READS SQL DATA
BEGIN
    SELECT o.order_id, o.shop_id, s.shop_name, s.shop_type_cd, o.shop_cost, o.shop_cost_tax_management_flag,
           o.shop_cost_tax_amount, o.shop_cost_tax_withholding_amount, o.shop_use_point, o.shop_cost_pay_type_cd,
           o.shop_cost_pay_step, o.shop_cost_company_support_amount, o.shop_cost_company_take_amount, o.shop_cost_memo,
           o.shop_order_fee, o.shop_request_option, o.shop_request_time, o.shop_request_memo, o.shop_biz_person_type_cd,
           o.shop_biz_person_id, s.shop_config_flag, o.charged_as, o.charged_by, o.basic_cost, o.added_cost, o.extra_cost,
           o.weekday_extra_cost, o.time_extra_cost, o.weather_extra_cost, o.pickup_extra_cost, o.something_extra_cost,
           o.something_extra_cost_memo, o.area_added_cost, o.area_extra_cost, o.bind_discount_cost, o.margin_cost, o.margin_vat
      FROM orders o
      JOIN shop s ON s.shop_id = o.shop_id
     WHERE o.order_id = order_id AND o.shop_id = sf_scope_shop(login_key, o.shop_id);
END$$

-- =====================================================================================================================
-- Menu: product groups, products, options
-- =====================================================================================================================

DROP PROCEDURE IF EXISTS csp_ShopProductGroupmajor_list$$
CREATE PROCEDURE csp_ShopProductGroupmajor_list(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    SELECT g.product_group_id, g.shop_id, g.product_group_parent_id, g.product_group_name, g.product_group_memo, g.view_seq
      FROM shop_product_group g
     WHERE g.shop_id = sf_scope_shop(login_key, shop_id) AND g.product_group_parent_id = 0
     ORDER BY g.view_seq, g.product_group_id;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProductGroupminor_list$$
CREATE PROCEDURE csp_ShopProductGroupminor_list(IN login_key VARCHAR(64), IN shop_id INT, IN product_group_parent_id INT)
    READS SQL DATA
BEGIN
    SELECT g.product_group_id, g.shop_id, g.product_group_parent_id, g.product_group_name, g.product_group_memo, g.view_seq
      FROM shop_product_group g
     WHERE g.shop_id = sf_scope_shop(login_key, shop_id)
       AND ((COALESCE(product_group_parent_id, 0) > 0 AND g.product_group_parent_id = product_group_parent_id)
         OR (COALESCE(product_group_parent_id, 0) <= 0 AND g.product_group_parent_id <> 0))
     ORDER BY g.product_group_parent_id, g.view_seq, g.product_group_id;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProductGroup_ObjSave$$
CREATE PROCEDURE csp_ShopProductGroup_ObjSave(IN login_key VARCHAR(64), IN product_group_id INT, IN shop_id INT,
        IN product_group_parent_id INT, IN product_group_name VARCHAR(100), IN product_group_memo VARCHAR(200), IN view_seq INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_parent_ok INT DEFAULT 1;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF COALESCE(product_group_id, 0) > 0 THEN
        SELECT COUNT(*) INTO v_found FROM shop_product_group g WHERE g.product_group_id = product_group_id AND g.shop_id = v_shop;
    END IF;
    IF COALESCE(product_group_parent_id, 0) > 0 THEN
        SELECT COUNT(*) INTO v_parent_ok FROM shop_product_group g
         WHERE g.product_group_id = product_group_parent_id AND g.shop_id = v_shop AND g.product_group_parent_id = 0;
    END IF;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(product_group_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '그룹 이름을 입력해 주세요.';
    ELSEIF v_parent_ok = 0 OR (COALESCE(product_group_id, 0) > 0 AND COALESCE(product_group_parent_id, 0) = product_group_id) THEN
        SET v_cd = 0, v_msg = '상위 그룹이 올바르지 않습니다.';
    ELSEIF COALESCE(product_group_id, 0) > 0 AND v_found = 0 THEN
        SET v_cd = 0, v_msg = '상품 그룹을 찾을 수 없습니다.';
    ELSEIF v_found > 0 THEN
        UPDATE shop_product_group g
           SET g.product_group_parent_id = COALESCE(product_group_parent_id, 0), g.product_group_name = TRIM(product_group_name),
               g.product_group_memo = COALESCE(product_group_memo, ''), g.view_seq = COALESCE(view_seq, 0)
         WHERE g.product_group_id = product_group_id;
        SET v_cd = 1, v_val = product_group_id, v_msg = '저장되었습니다.';
    ELSE
        INSERT INTO shop_product_group (shop_id, product_group_parent_id, product_group_name, product_group_memo, view_seq)
        SELECT v_shop, COALESCE(product_group_parent_id, 0), TRIM(product_group_name), COALESCE(product_group_memo, ''),
               IF(COALESCE(view_seq, 0) > 0, view_seq, COALESCE(MAX(g.view_seq), 0) + 1)
          FROM shop_product_group g
         WHERE g.shop_id = v_shop AND g.product_group_parent_id = COALESCE(product_group_parent_id, 0);
        SET v_cd = 1, v_val = LAST_INSERT_ID(), v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProductGroup_ObjDel$$
CREATE PROCEDURE csp_ShopProductGroup_ObjDel(IN login_key VARCHAR(64), IN product_group_id INT, IN shop_id INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_children INT DEFAULT 0;
    DECLARE v_products INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT COUNT(*) INTO v_found FROM shop_product_group g WHERE g.product_group_id = product_group_id AND g.shop_id = v_shop;
    SELECT COUNT(*) INTO v_children FROM shop_product_group g WHERE g.product_group_parent_id = product_group_id AND g.shop_id = v_shop;
    SELECT COUNT(*) INTO v_products FROM shop_product p
     WHERE p.shop_id = v_shop AND (p.product_group_id = product_group_id OR p.product_parent_id = product_group_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_found = 0 THEN
        SET v_cd = 0, v_msg = '상품 그룹을 찾을 수 없습니다.';
    ELSEIF v_children > 0 THEN
        SET v_cd = 0, v_msg = '하위 그룹이 있는 그룹은 삭제할 수 없습니다.';
    ELSEIF v_products > 0 THEN
        SET v_cd = 0, v_msg = '상품이 등록된 그룹은 삭제할 수 없습니다.';
    ELSE
        DELETE g FROM shop_product_group g WHERE g.product_group_id = product_group_id AND g.shop_id = v_shop;
        SET v_cd = 1, v_msg = '삭제되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(product_group_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProduct_ObjSave$$
CREATE PROCEDURE csp_ShopProduct_ObjSave(IN login_key VARCHAR(64), IN product_id INT, IN shop_id INT, IN product_parent_id INT,
        IN product_type INT, IN product_group_id INT, IN product_name VARCHAR(100), IN product_price INT, IN discount_percent INT,
        IN discount_amount INT, IN product_color INT, IN product_memo VARCHAR(200), IN view_seq INT, IN image_url VARCHAR(300),
        IN keyword_00 VARCHAR(50), IN keyword_01 VARCHAR(50), IN keyword_02 VARCHAR(50), IN keyword_03 VARCHAR(50),
        IN keyword_04 VARCHAR(50), IN extra_flag INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_group_ok INT DEFAULT 1;
    DECLARE v_seq INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF COALESCE(product_id, 0) > 0 THEN
        SELECT COUNT(*) INTO v_found FROM shop_product p WHERE p.product_id = product_id AND p.shop_id = v_shop;
    END IF;
    IF COALESCE(product_group_id, 0) > 0 THEN
        SELECT COUNT(*) INTO v_group_ok FROM shop_product_group g WHERE g.product_group_id = product_group_id AND g.shop_id = v_shop;
    END IF;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF TRIM(COALESCE(product_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '상품 이름을 입력해 주세요.';
    ELSEIF COALESCE(product_price, 0) < 0 THEN
        SET v_cd = 0, v_msg = '상품 가격이 올바르지 않습니다.';
    ELSEIF v_group_ok = 0 THEN
        SET v_cd = 0, v_msg = '상품 그룹을 찾을 수 없습니다.';
    ELSEIF COALESCE(product_id, 0) > 0 AND v_found = 0 THEN
        SET v_cd = 0, v_msg = '상품을 찾을 수 없습니다.';
    ELSE
        IF v_found = 0 THEN
            SET v_seq = COALESCE(view_seq, 0);
            IF v_seq <= 0 THEN
                SELECT COALESCE(MAX(p.view_seq), 0) + 1 INTO v_seq FROM shop_product p WHERE p.shop_id = v_shop;
            END IF;
            INSERT INTO shop_product (shop_id, product_name, view_seq) VALUES (v_shop, TRIM(product_name), v_seq);
            SET v_val = LAST_INSERT_ID();
        ELSE
            SET v_val = product_id;
            SET v_seq = COALESCE(view_seq, 0);
            IF v_seq <= 0 THEN SELECT p.view_seq INTO v_seq FROM shop_product p WHERE p.product_id = product_id; END IF;
        END IF;
        UPDATE shop_product p
           SET p.product_parent_id = COALESCE(product_parent_id, 0), p.product_type = COALESCE(product_type, 0),
               p.product_group_id = COALESCE(product_group_id, 0), p.product_name = TRIM(product_name),
               p.product_price = COALESCE(product_price, 0), p.discount_percent = COALESCE(discount_percent, 0),
               p.discount_amount = COALESCE(discount_amount, 0), p.product_color = COALESCE(product_color, 0),
               p.product_memo = COALESCE(product_memo, ''), p.view_seq = v_seq, p.image_url = COALESCE(image_url, ''),
               p.keyword_00 = COALESCE(keyword_00, ''), p.keyword_01 = COALESCE(keyword_01, ''),
               p.keyword_02 = COALESCE(keyword_02, ''), p.keyword_03 = COALESCE(keyword_03, ''),
               p.keyword_04 = COALESCE(keyword_04, ''), p.extra_flag = COALESCE(extra_flag, 0)
         WHERE p.product_id = v_val;
        SET v_cd = 1, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProduct_ObjDel$$
CREATE PROCEDURE csp_ShopProduct_ObjDel(IN login_key VARCHAR(64), IN product_id INT, IN shop_id INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        DELETE p FROM shop_product p WHERE p.product_id = product_id AND p.shop_id = v_shop;
        IF ROW_COUNT() > 0 THEN
            DELETE po FROM shop_product_option po WHERE po.shop_product_id = product_id AND po.shop_id = v_shop;
            SET v_cd = 1, v_msg = '삭제되었습니다.';
        ELSE
            SET v_cd = 0, v_msg = '상품을 찾을 수 없습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(product_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- next free view_seq of the session's shop (single scalar, first column)
DROP PROCEDURE IF EXISTS csp_ShopProduct_seq$$
CREATE PROCEDURE csp_ShopProduct_seq(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_seq INT DEFAULT 1;
    SELECT COALESCE(MAX(p.view_seq), 0) + 1 INTO v_seq FROM shop_product p WHERE p.shop_id = sf_session_shop(login_key);
    SELECT v_seq AS view_seq;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProduct_Seq_Change$$
CREATE PROCEDURE csp_ShopProduct_Seq_Change(IN login_key VARCHAR(64), IN product_id INT, IN shop_id INT, IN view_seq INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT COUNT(*) INTO v_found FROM shop_product p WHERE p.product_id = product_id AND p.shop_id = v_shop;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_found = 0 THEN
        SET v_cd = 0, v_msg = '상품을 찾을 수 없습니다.';
    ELSE
        UPDATE shop_product p SET p.view_seq = COALESCE(view_seq, 0) WHERE p.product_id = product_id AND p.shop_id = v_shop;
        SET v_cd = 1, v_msg = '';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(view_seq, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProductOption_ObjLoad$$
CREATE PROCEDURE csp_ShopProductOption_ObjLoad(IN login_key VARCHAR(64), IN shop_id INT, IN product_id INT)
    READS SQL DATA
BEGIN
    SELECT po.product_option_id, po.shop_id, po.shop_product_id, po.option_name, po.option_price, po.memo
      FROM shop_product_option po
     WHERE po.shop_id = sf_scope_shop(login_key, shop_id) AND po.shop_product_id = product_id
     ORDER BY po.product_option_id;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProductOption_ObjSave$$
CREATE PROCEDURE csp_ShopProductOption_ObjSave(IN login_key VARCHAR(64), IN product_option_id INT, IN shop_id INT, IN shop_product_id INT,
                                               IN option_name VARCHAR(100), IN option_price INT, IN memo VARCHAR(200))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_product INT DEFAULT 0;
    DECLARE v_found INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT COUNT(*) INTO v_product FROM shop_product p WHERE p.product_id = shop_product_id AND p.shop_id = v_shop;
    IF COALESCE(product_option_id, 0) > 0 THEN
        SELECT COUNT(*) INTO v_found FROM shop_product_option po WHERE po.product_option_id = product_option_id AND po.shop_id = v_shop;
    END IF;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_product = 0 THEN
        SET v_cd = 0, v_msg = '상품을 찾을 수 없습니다.';
    ELSEIF TRIM(COALESCE(option_name, '')) = '' THEN
        SET v_cd = 0, v_msg = '옵션 이름을 입력해 주세요.';
    ELSEIF COALESCE(product_option_id, 0) > 0 AND v_found = 0 THEN
        SET v_cd = 0, v_msg = '옵션을 찾을 수 없습니다.';
    ELSEIF v_found > 0 THEN
        UPDATE shop_product_option po
           SET po.shop_product_id = shop_product_id, po.option_name = TRIM(option_name),
               po.option_price = COALESCE(option_price, 0), po.memo = COALESCE(memo, '')
         WHERE po.product_option_id = product_option_id;
        SET v_cd = 1, v_val = product_option_id, v_msg = '저장되었습니다.';
    ELSE
        INSERT INTO shop_product_option (shop_id, shop_product_id, option_name, option_price, memo)
        VALUES (v_shop, shop_product_id, TRIM(option_name), COALESCE(option_price, 0), COALESCE(memo, ''));
        SET v_cd = 1, v_val = LAST_INSERT_ID(), v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopProductOption_ObjDel$$
CREATE PROCEDURE csp_ShopProductOption_ObjDel(IN login_key VARCHAR(64), IN shop_id INT, IN product_option_id INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSE
        DELETE po FROM shop_product_option po WHERE po.product_option_id = product_option_id AND po.shop_id = v_shop;
        IF ROW_COUNT() > 0 THEN
            SET v_cd = 1, v_msg = '삭제되었습니다.';
        ELSE
            SET v_cd = 0, v_msg = '옵션을 찾을 수 없습니다.';
        END IF;
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(product_option_id, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- In-store tables
-- =====================================================================================================================

-- the open order (state 1) of a table: updated when there is one, created otherwise; ret_val = torder_id
DROP PROCEDURE IF EXISTS csp_ShopTable_ObjSave$$
CREATE PROCEDURE csp_ShopTable_ObjSave(IN login_key VARCHAR(64), IN torder_id INT, IN torder_biz_date INT, IN torder_state_cd INT,
        IN shop_id INT, IN table_num INT, IN date_0 VARCHAR(30), IN date_1 VARCHAR(30), IN customer_cost INT,
        IN customer_cost_discount_amount INT, IN customer_pay_type_cd INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT NULL;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_biz INT DEFAULT 0;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_biz = IF(COALESCE(torder_biz_date, 0) > 0, torder_biz_date,
                   CAST(DATE_FORMAT(COALESCE(sf_dt(date_0), NOW()), '%Y%m%d') AS UNSIGNED));
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF COALESCE(table_num, 0) <= 0 THEN
        SET v_cd = 0, v_msg = '테이블 번호가 올바르지 않습니다.';
    ELSE
        IF COALESCE(torder_id, 0) > 0 THEN
            SELECT t.torder_id INTO v_val FROM shop_table_order t WHERE t.torder_id = torder_id AND t.shop_id = v_shop;
        ELSE
            SELECT t.torder_id INTO v_val FROM shop_table_order t
             WHERE t.shop_id = v_shop AND t.table_num = table_num AND t.torder_state_cd = 1
             ORDER BY t.torder_id DESC LIMIT 1;
        END IF;
        IF v_val IS NULL THEN
            INSERT INTO shop_table_order (torder_biz_date, torder_state_cd, shop_id, table_num, date_0)
            VALUES (v_biz, 1, v_shop, table_num, COALESCE(sf_dt(date_0), NOW()));
            SET v_val = LAST_INSERT_ID();
        END IF;
        UPDATE shop_table_order t
           SET t.torder_state_cd = IF(COALESCE(torder_state_cd, 0) > 0, torder_state_cd, t.torder_state_cd),
               t.date_0 = COALESCE(sf_dt(date_0), t.date_0), t.date_1 = sf_dt(date_1),
               t.customer_cost = COALESCE(customer_cost, 0),
               t.customer_cost_discount_amount = COALESCE(customer_cost_discount_amount, 0),
               t.customer_pay_type_cd = COALESCE(customer_pay_type_cd, 0)
         WHERE t.torder_id = v_val;
        SET v_cd = 1, v_msg = '저장되었습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(v_val, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_ShopTableProduct_ObjSave$$
CREATE PROCEDURE csp_ShopTableProduct_ObjSave(IN login_key VARCHAR(64), IN torder_id BIGINT, IN view_seq INT,
        IN shop_product_group_code VARCHAR(30), IN shop_product_group_name VARCHAR(100), IN shop_product_code VARCHAR(30),
        IN shop_product_name VARCHAR(100), IN shop_product_memo VARCHAR(200), IN shop_product_price INT,
        IN shop_product_supply_price INT, IN shop_product_qty INT, IN shop_product_option_id INT,
        IN shop_product_option_name VARCHAR(100), IN shop_product_option_price INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_found INT DEFAULT 0;
    SELECT COUNT(*) INTO v_found FROM shop_table_order t WHERE t.torder_id = torder_id AND t.shop_id = sf_session_shop(login_key);
    IF v_found = 0 THEN
        SET v_cd = 0, v_msg = '테이블 주문 정보를 찾을 수 없습니다.';
    ELSE
        INSERT INTO shop_table_order_product (torder_id, view_seq, shop_product_group_code, shop_product_group_name,
               shop_product_code, shop_product_name, shop_product_memo, shop_product_price, shop_product_supply_price,
               shop_product_qty, shop_product_option_id, shop_product_option_name, shop_product_option_price)
        VALUES (torder_id, COALESCE(view_seq, 0), COALESCE(shop_product_group_code, ''), COALESCE(shop_product_group_name, ''),
               COALESCE(shop_product_code, ''), COALESCE(shop_product_name, ''), COALESCE(shop_product_memo, ''),
               COALESCE(shop_product_price, 0), COALESCE(shop_product_supply_price, 0), COALESCE(shop_product_qty, 0),
               COALESCE(shop_product_option_id, 0), COALESCE(shop_product_option_name, ''), COALESCE(shop_product_option_price, 0));
        SET v_cd = 1, v_val = LAST_INSERT_ID();
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- =====================================================================================================================
-- Terms, system messages
-- =====================================================================================================================

-- terms in force for shop users that the session's user has not agreed to yet (latest version of each kind)
DROP PROCEDURE IF EXISTS csp_Shop_Terms_List$$
CREATE PROCEDURE csp_Shop_Terms_List(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_user INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_user = sf_session_user(login_key);
    SELECT t.terms_nid, t.term_user_type_flag, t.extra_flag, t.terms_type_cd, t.terms_url, t.terms_title, t.terms_version,
           t.start_datetime, t.reg_datetime
      FROM terms t
     WHERE v_shop IS NOT NULL
       AND (t.term_user_type_flag & 2) = 2
       AND t.start_datetime <= NOW()
       AND t.terms_version = (SELECT MAX(t2.terms_version) FROM terms t2
                               WHERE t2.terms_title = t.terms_title AND (t2.term_user_type_flag & 2) = 2 AND t2.start_datetime <= NOW())
       AND NOT EXISTS (SELECT 1 FROM terms_agreement ta
                        WHERE ta.terms_nid = t.terms_nid AND ta.shop_id = v_shop AND ta.user_id = v_user)
     ORDER BY t.terms_type_cd DESC, t.terms_nid;
END$$

DROP PROCEDURE IF EXISTS csp_Shop_Terms_Agreement$$
CREATE PROCEDURE csp_Shop_Terms_Agreement(IN login_key VARCHAR(64), IN terms_nid BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    SELECT COUNT(*) INTO v_found FROM terms t WHERE t.terms_nid = terms_nid;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_found = 0 THEN
        SET v_cd = 0, v_msg = '약관 정보를 찾을 수 없습니다.';
    ELSE
        INSERT IGNORE INTO terms_agreement (terms_nid, shop_id, user_id, agreed_datetime)
        VALUES (terms_nid, v_shop, sf_session_user(login_key), NOW());
        SET v_cd = 1, v_msg = '약관에 동의하였습니다.';
    END IF;
    SELECT v_cd AS ret_cd, CAST(COALESCE(terms_nid, 0) AS SIGNED) AS ret_val, v_msg AS ret_msg;
END$$

DROP PROCEDURE IF EXISTS csp_SystemMessageToClient_ObjLoad$$
CREATE PROCEDURE csp_SystemMessageToClient_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    SELECT sm.nid, sm.message_type_cd, sm.company_id, sm.target_id, sm.option_flag, sm.message_head, sm.message_body,
           sm.reg_user_name, sm.reg_datetime
      FROM system_message_to_client sm
     WHERE sm.nid = nid AND v_shop IS NOT NULL
       AND sm.company_id IN (0, v_company) AND sm.target_id IN (0, v_shop);
END$$

-- =====================================================================================================================
-- Messages (one table, one direction per procedure)
-- =====================================================================================================================

-- company → shop: addressed to the shop, or to every shop of the sending company (to_id 0)
DROP PROCEDURE IF EXISTS csp_TalkMessageCompanyToShop_ObjLoad$$
CREATE PROCEDURE csp_TalkMessageCompanyToShop_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, c.company_name
      FROM talk_message m
      LEFT JOIN company c ON c.company_id = m.from_id
     WHERE m.nid = nid AND m.message_direction = 1
       AND (m.to_id = v_shop OR (m.to_id = 0 AND m.from_id = v_company));
END$$

DROP PROCEDURE IF EXISTS csp_TalkMessageDriverToShop_ObjLoad$$
CREATE PROCEDURE csp_TalkMessageDriverToShop_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, c.company_name, d.driver_name
      FROM talk_message m
      LEFT JOIN driver d ON d.driver_id = m.from_id
      LEFT JOIN company c ON c.company_id = d.company_id
     WHERE m.nid = nid AND m.message_direction = 3 AND m.to_id = sf_session_shop(login_key);
END$$

DROP PROCEDURE IF EXISTS csp_TalkMessageShopToCompany_ObjLoad$$
CREATE PROCEDURE csp_TalkMessageShopToCompany_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, c.company_name
      FROM talk_message m
      LEFT JOIN company c ON c.company_id = m.to_id
     WHERE m.nid = nid AND m.message_direction = 4 AND m.from_id = sf_session_shop(login_key);
END$$

DROP PROCEDURE IF EXISTS csp_TalkMessageShopToDriver_ObjLoad$$
CREATE PROCEDURE csp_TalkMessageShopToDriver_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, c.company_name, d.driver_name
      FROM talk_message m
      LEFT JOIN driver d ON d.driver_id = m.to_id
      LEFT JOIN company c ON c.company_id = d.company_id
     WHERE m.nid = nid AND m.message_direction = 5 AND m.from_id = sf_session_shop(login_key);
END$$

-- messages between the agency and its drivers: visible to a shop of the same agency
DROP PROCEDURE IF EXISTS csp_TalkMessageCompanyToDriver_ObjLoad$$
CREATE PROCEDURE csp_TalkMessageCompanyToDriver_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, c.company_name
      FROM talk_message m
      LEFT JOIN company c ON c.company_id = m.from_id
     WHERE m.nid = nid AND m.message_direction = 0 AND m.from_id = sf_session_company(login_key);
END$$

DROP PROCEDURE IF EXISTS csp_TalkMessageDriverToCompany_ObjLoad$$
CREATE PROCEDURE csp_TalkMessageDriverToCompany_ObjLoad(IN login_key VARCHAR(64), IN nid BIGINT)
    READS SQL DATA
BEGIN
    SELECT m.message_direction, m.nid, m.from_id, m.from_user_id, m.to_id, m.to_user_id, m.message_type_cd, m.message_head,
           m.message_body, m.is_read, m.read_user_id, m.read_user_name, m.read_datetime, m.reg_user_id, m.reg_user_name,
           m.reg_datetime, m.message_config_flag, c.company_name
      FROM talk_message m
      LEFT JOIN company c ON c.company_id = m.to_id
     WHERE m.nid = nid AND m.message_direction = 2 AND m.to_id = sf_session_company(login_key);
END$$

-- shop → company (to_company_id = agency, to_id = chosen agency user or 0); job 306 for the agency's clients
DROP PROCEDURE IF EXISTS csp_TalkMessageShopToCompany_ObjSave2$$
CREATE PROCEDURE csp_TalkMessageShopToCompany_ObjSave2(IN login_key VARCHAR(64), IN nid BIGINT, IN to_company_id INT, IN to_id INT,
        IN message_type_cd INT, IN message_head VARCHAR(200), IN message_body VARCHAR(2000), IN is_read INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_user_ok INT DEFAULT 1;
    DECLARE v_shop_name VARCHAR(100) DEFAULT '';
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_scope_company(login_key, to_company_id);
    IF COALESCE(to_id, 0) > 0 THEN
        SELECT COUNT(*) INTO v_user_ok FROM company_user cu WHERE cu.company_user_id = to_id AND cu.company_id = v_company;
    END IF;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_company IS NULL THEN
        SET v_cd = 0, v_msg = '메세지를 보낼 수 없는 대리점입니다.';
    ELSEIF v_user_ok = 0 THEN
        SET v_cd = 0, v_msg = '받는 사람을 찾을 수 없습니다.';
    ELSEIF TRIM(COALESCE(message_body, '')) = '' THEN
        SET v_cd = 0, v_msg = '메세지 내용을 입력해 주세요.';
    ELSEIF CHAR_LENGTH(message_body) > 200 THEN
        SET v_cd = 0, v_msg = '메세지는 200자까지 보낼 수 있습니다.';
    ELSE
        SELECT s.shop_name INTO v_shop_name FROM shop s WHERE s.shop_id = v_shop;
        INSERT INTO talk_message (message_direction, from_id, from_user_id, to_id, to_user_id, message_type_cd, message_head,
                                  message_body, is_read, reg_user_id, reg_user_name, reg_datetime, message_config_flag)
        VALUES (4, v_shop, COALESCE(sf_session_user(login_key), 0), v_company, COALESCE(to_id, 0), COALESCE(message_type_cd, 0),
                COALESCE(message_head, ''), message_body, COALESCE(is_read, 0), COALESCE(sf_session_user(login_key), 0),
                v_shop_name, NOW(), 0);
        SET v_val = LAST_INSERT_ID();
        CALL sp_job_log_add(21, 306, v_company, v_shop, v_val, 0, COALESCE(to_id, 0), 0);
        SET v_cd = 1, v_msg = '메세지를 보냈습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- shop → driver (the driver must be able to take the shop's orders: a driver of the shop's agency); job 304
DROP PROCEDURE IF EXISTS csp_TalkMessageShopToDriver_ObjSave$$
CREATE PROCEDURE csp_TalkMessageShopToDriver_ObjSave(IN login_key VARCHAR(64), IN nid BIGINT, IN to_id INT, IN message_type_cd INT,
        IN message_head VARCHAR(200), IN message_body VARCHAR(2000), IN is_read INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT NULL;
    DECLARE v_driver INT DEFAULT 0;
    DECLARE v_shop_name VARCHAR(100) DEFAULT '';
    SET v_shop = sf_session_shop(login_key);
    SET v_company = sf_session_company(login_key);
    SELECT COUNT(*) INTO v_driver FROM driver d WHERE d.driver_id = to_id AND d.company_id = v_company;
    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.';
    ELSEIF v_driver = 0 THEN
        SET v_cd = 0, v_msg = '기사 정보를 찾을 수 없습니다.';
    ELSEIF TRIM(COALESCE(message_body, '')) = '' THEN
        SET v_cd = 0, v_msg = '메세지 내용을 입력해 주세요.';
    ELSE
        SELECT s.shop_name INTO v_shop_name FROM shop s WHERE s.shop_id = v_shop;
        INSERT INTO talk_message (message_direction, from_id, from_user_id, to_id, to_user_id, message_type_cd, message_head,
                                  message_body, is_read, reg_user_id, reg_user_name, reg_datetime, message_config_flag)
        VALUES (5, v_shop, COALESCE(sf_session_user(login_key), 0), to_id, 0, COALESCE(message_type_cd, 0),
                COALESCE(message_head, ''), message_body, COALESCE(is_read, 0), COALESCE(sf_session_user(login_key), 0),
                v_shop_name, NOW(), 0);
        SET v_val = LAST_INSERT_ID();
        CALL sp_job_log_add(33, 304, v_company, v_shop, v_val, to_id, 0, 0);
        SET v_cd = 1, v_msg = '메세지를 보냈습니다.';
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DELIMITER ;
