-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): order entry.
-- Delivery orders (bundle, payments, past customers), one-click locations, shop calls and their
-- products, the menu lists, in-store tables and the customer bulk upload (backend-surface.md D5–D10).
-- Uses the helpers of procs_core.sql (sf_session_*, sf_scope_shop, sf_tel, sp_job_log_add). csp_Order_List_Today3,
-- csp_Order_StateChange5 and csp_ShopCall_List_Today, which these dialogs call too, are in procs_main.sql.
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.

-- memo / ARS number of one-click locations, kept by name while the layout dialog clears and re-saves the list
-- (csp_ShopOneclickDeliveryLocate_ObjSave2 does not carry them)
CREATE TABLE IF NOT EXISTS shop_oneclick_locate_kept (
    shop_id                 INT NOT NULL,
    locate_name             VARCHAR(100) NOT NULL,
    memo                    VARCHAR(200) NOT NULL DEFAULT '',
    ars_number              VARCHAR(30)  NOT NULL DEFAULT '',
    PRIMARY KEY (shop_id, locate_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

DELIMITER $$

-- ---------------------------------------------------------------- D5 delivery orders

-- bundle (묶음배송): 2..10 waiting/accepted orders of the session's shop get one bind_order_id (the smallest order id),
-- the chosen request time, and the chosen state (대기 0 or 접수 2); every order after the first gets the shop's bundle discount.
DROP PROCEDURE IF EXISTS csp_Order_BindOrderChange$$
CREATE PROCEDURE csp_Order_BindOrderChange(IN login_key VARCHAR(64), IN order_id_split_text VARCHAR(2000),
                                           IN shop_request_time INT, IN state_cd INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_cd INT DEFAULT 0;
    DECLARE v_val BIGINT DEFAULT 0;
    DECLARE v_msg VARCHAR(200) DEFAULT '';
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_company INT DEFAULT 0;
    DECLARE v_list VARCHAR(2000) DEFAULT '';
    DECLARE v_ids TEXT DEFAULT NULL;
    DECLARE v_asked INT DEFAULT 0;
    DECLARE v_found INT DEFAULT 0;
    DECLARE v_bad INT DEFAULT 0;
    DECLARE v_flag INT DEFAULT 0;
    DECLARE v_discount INT DEFAULT 0;
    DECLARE v_bind BIGINT DEFAULT 0;
    DECLARE v_id BIGINT;
    DECLARE v_old INT;

    SET v_shop = sf_session_shop(login_key);
    SET v_list = REPLACE(REPLACE(TRIM(COALESCE(order_id_split_text, '')), ' ', ''), ';', ',');
    SET v_asked = IF(v_list = '', 0, LENGTH(v_list) - LENGTH(REPLACE(v_list, ',', '')) + 1);
    IF v_shop IS NOT NULL THEN
        SELECT s.company_id INTO v_company FROM shop s WHERE s.shop_id = v_shop;
        SELECT COALESCE(MAX(r.order_bind_option_flag), 0), COALESCE(MAX(r.order_bind_discount_cost), 0)
          INTO v_flag, v_discount
          FROM shop_order_registration_setting r WHERE r.shop_id = v_shop;
        SELECT COUNT(*), COALESCE(SUM(o.state_cd NOT IN (0, 2) OR o.bind_order_id <> 0), 0), COALESCE(MIN(o.order_id), 0),
               GROUP_CONCAT(o.order_id ORDER BY o.order_id)
          INTO v_found, v_bad, v_bind, v_ids
          FROM orders o
         WHERE o.shop_id = v_shop AND FIND_IN_SET(CAST(o.order_id AS CHAR), v_list) > 0;
    END IF;

    IF v_shop IS NULL THEN
        SET v_cd = -1, v_msg = '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.';
    ELSEIF v_flag <= 0 THEN
        SET v_cd = 0, v_msg = '묶음배송 등록 권한이 없습니다.';
    ELSEIF v_asked < 2 OR v_found < 2 THEN
        SET v_cd = 0, v_msg = '묶음배송은 2개 이상의 주문을 선택해야 합니다.';
    ELSEIF v_found > 10 THEN
        SET v_cd = 0, v_msg = '묶음배송 최대 갯수(10)를 초과했습니다.';
    ELSEIF v_found <> v_asked THEN
        SET v_cd = 0, v_msg = '선택한 주문 중 찾을 수 없는 주문이 있습니다.';
    ELSEIF v_bad > 0 THEN
        SET v_cd = 0, v_msg = '이미 처리되었거나 묶음배송된 주문이 있습니다. 목록을 확인해 주십시오.';
    ELSE
        START TRANSACTION;
        WHILE COALESCE(v_ids, '') <> '' DO
            SET v_id = CAST(SUBSTRING_INDEX(v_ids, ',', 1) AS UNSIGNED);
            SET v_ids = IF(LOCATE(',', v_ids) > 0, SUBSTRING(v_ids, LOCATE(',', v_ids) + 1), '');
            SELECT o.state_cd INTO v_old FROM orders o WHERE o.order_id = v_id;
            UPDATE orders o
               SET o.bind_order_id = v_bind,
                   o.shop_request_time = GREATEST(COALESCE(shop_request_time, 0), 0),
                   o.bind_discount_cost = IF(o.order_id = v_bind, 0, v_discount),
                   o.date_2 = IF(o.state_cd = 0 AND state_cd = 2, NOW(), o.date_2),
                   o.state_cd = state_cd
             WHERE o.order_id = v_id;
            CALL sp_job_log_add(41, IF(v_old = state_cd, 102, 103), v_company, v_shop, v_id, state_cd, v_old, 0);
        END WHILE;
        COMMIT;
        SET v_cd = 1, v_val = v_bind, v_msg = CONCAT(v_found, '건의 주문이 묶음배송으로 등록되었습니다.');
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

-- payments of one order of the session's shop
DROP PROCEDURE IF EXISTS csp_OrderPayment_List$$
CREATE PROCEDURE csp_OrderPayment_List(IN login_key VARCHAR(64), IN order_id BIGINT)
    READS SQL DATA
BEGIN
    SELECT p.nid, p.order_id, p.amount, p.taxfree_cost, p.type, p.approval_number, p.pay_request_type, p.reg_datetime
      FROM order_payment p
      JOIN orders o ON o.order_id = p.order_id
     WHERE p.order_id = order_id
       AND sf_scope_shop(login_key, o.shop_id) IS NOT NULL
     ORDER BY p.reg_datetime, p.nid;
END$$

-- earlier customers of the shop whose phone number contains the search text (dashes ignored), one row per phone and address
DROP PROCEDURE IF EXISTS csp_OrderCustomer_list$$
CREATE PROCEDURE csp_OrderCustomer_list(IN login_key VARCHAR(64), IN shop_id INT, IN arv_person_tel_num VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_text VARCHAR(30) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_text = sf_tel(arv_person_tel_num);

    SELECT g.ARV_PERSON_TEL_NUM, g.ARV_LOCATE_ADDRESS, g.ARV_LOCATE_ALTERNATIVE_ADDRESS, g.ARV_LOCATE_MEMO,
           g.ARV_LOCATE_NAME, g.ARV_LOCATE_NAME AS LOCATE_NAME, g.LOCATE_CRYPT_X, g.LOCATE_CRYPT_Y,
           g.ARV_PERSON_TEL_COUNT, g.SHOP_REQUEST_MEMO
      FROM (SELECT o.arv_person_tel_num AS ARV_PERSON_TEL_NUM,
                   o.arv_locate_address AS ARV_LOCATE_ADDRESS,
                   MAX(o.arv_locate_alternative_address) AS ARV_LOCATE_ALTERNATIVE_ADDRESS,
                   SUBSTRING_INDEX(GROUP_CONCAT(o.arv_locate_memo ORDER BY o.order_id DESC SEPARATOR '\n'), '\n', 1) AS ARV_LOCATE_MEMO,
                   SUBSTRING_INDEX(GROUP_CONCAT(o.arv_locate_name ORDER BY o.order_id DESC SEPARATOR '\n'), '\n', 1) AS ARV_LOCATE_NAME,
                   CAST(SUBSTRING_INDEX(GROUP_CONCAT(o.arv_locate_crypt_x ORDER BY o.order_id DESC), ',', 1) AS DOUBLE) AS LOCATE_CRYPT_X,
                   CAST(SUBSTRING_INDEX(GROUP_CONCAT(o.arv_locate_crypt_y ORDER BY o.order_id DESC), ',', 1) AS DOUBLE) AS LOCATE_CRYPT_Y,
                   CAST(COUNT(*) AS SIGNED) AS ARV_PERSON_TEL_COUNT,
                   SUBSTRING_INDEX(GROUP_CONCAT(o.shop_request_memo ORDER BY o.order_id DESC SEPARATOR '\n'), '\n', 1) AS SHOP_REQUEST_MEMO,
                   MAX(o.order_id) AS last_order_id
              FROM orders o
             WHERE o.shop_id = v_shop
               AND v_text <> ''
               AND o.arv_person_tel_num <> ''
               AND REPLACE(REPLACE(o.arv_person_tel_num, '-', ''), ' ', '') LIKE CONCAT('%', v_text, '%')
             GROUP BY o.arv_person_tel_num, o.arv_locate_address) g
     ORDER BY g.ARV_PERSON_TEL_COUNT DESC, g.last_order_id DESC
     LIMIT 200;
END$$

-- ---------------------------------------------------------------- D6 one-click delivery locations

DROP PROCEDURE IF EXISTS csp_ShopOneclickDeliveryLocate_List2$$
CREATE PROCEDURE csp_ShopOneclickDeliveryLocate_List2(IN login_key VARCHAR(64), IN shop_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT l.id, l.shop_id, l.locate_name, l.delivery_cost,
           IF(l.memo <> '', l.memo, COALESCE(k.memo, '')) AS memo,
           IF(l.ars_number <> '', l.ars_number, COALESCE(k.ars_number, '')) AS ars_number,
           l.table_x, l.table_y, l.table_color
      FROM shop_oneclick_locate l
      LEFT JOIN shop_oneclick_locate_kept k ON k.shop_id = l.shop_id AND k.locate_name = l.locate_name
     WHERE l.shop_id = v_shop
     ORDER BY (l.table_y IS NULL), l.table_y, l.table_x, l.id;
END$$

-- the layout dialog clears the list and saves every button again (ObjSave2); memo and ARS number are kept by name
DROP PROCEDURE IF EXISTS csp_ShopOneclickDeliveryLocate_ClearList$$
CREATE PROCEDURE csp_ShopOneclickDeliveryLocate_ClearList(IN login_key VARCHAR(64))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_cnt INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.' AS ret_msg;
    ELSE
        INSERT INTO shop_oneclick_locate_kept (shop_id, locate_name, memo, ars_number)
        SELECT l.shop_id, l.locate_name, MAX(l.memo), MAX(l.ars_number)
          FROM shop_oneclick_locate l
         WHERE l.shop_id = v_shop AND (l.memo <> '' OR l.ars_number <> '')
         GROUP BY l.shop_id, l.locate_name
        ON DUPLICATE KEY UPDATE memo = VALUES(memo), ars_number = VALUES(ars_number);
        DELETE l FROM shop_oneclick_locate l WHERE l.shop_id = v_shop;
        SET v_cnt = ROW_COUNT();
        SELECT 1 AS ret_cd, CAST(v_cnt AS SIGNED) AS ret_val, '' AS ret_msg;
    END IF;
END$$

-- ---------------------------------------------------------------- D7 shop calls

-- earlier calls of the same caller (dashes ignored), newest first
DROP PROCEDURE IF EXISTS csp_ShopCall_Old_List$$
CREATE PROCEDURE csp_ShopCall_Old_List(IN login_key VARCHAR(64), IN shop_id INT, IN caller_id VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_tel VARCHAR(30) DEFAULT '';
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_tel = sf_tel(caller_id);
    SELECT sc.call_id, sc.call_biz_date, sc.call_num, sc.call_type_cd, sc.call_state_cd, sc.call_state_flag, sc.call_flag,
           sc.call_datetime, sc.caller_line, sc.caller_id, sc.shop_id, sc.customer_cost, sc.customer_additional_cost,
           sc.customer_pay_type_cd, sc.customer_pay_step_cd, sc.customer_request_memo, sc.date_1, sc.date_2, sc.date_3,
           sc.date_4, sc.date_5, sc.arv_locate_crypt_x, sc.arv_locate_crypt_y, sc.arv_locate_name, sc.arv_locate_address,
           sc.arv_locate_alternative_address, sc.arv_locate_memo, sc.reg_user_id, sc.reg_user_login_id, sc.margin_cost,
           sc.margin_vat, sc.order_count_accept
      FROM shop_call sc
     WHERE sc.shop_id = v_shop
       AND v_tel <> ''
       AND REPLACE(REPLACE(sc.caller_id, '-', ''), ' ', '') = v_tel
     ORDER BY sc.call_datetime DESC, sc.call_id DESC
     LIMIT 100;
END$$

-- the call's product lines are deleted before the dialog saves them again
DROP PROCEDURE IF EXISTS csp_ShopCallProduct_ClearList$$
CREATE PROCEDURE csp_ShopCallProduct_ClearList(IN login_key VARCHAR(64), IN call_id BIGINT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_found INT DEFAULT 0;
    SELECT COUNT(*) INTO v_found FROM shop_call sc WHERE sc.call_id = call_id AND sc.shop_id = sf_session_shop(login_key);
    IF v_found = 0 THEN
        SELECT 0 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '주문 정보를 찾을 수 없습니다.' AS ret_msg;
    ELSE
        DELETE p FROM shop_call_product p WHERE p.call_id = call_id;
        SELECT 1 AS ret_cd, CAST(ROW_COUNT() AS SIGNED) AS ret_val, '' AS ret_msg;
    END IF;
END$$

DROP PROCEDURE IF EXISTS csp_ShopCallProduct_list$$
CREATE PROCEDURE csp_ShopCallProduct_list(IN login_key VARCHAR(64), IN call_id BIGINT)
    READS SQL DATA
BEGIN
    SELECT p.call_id, p.view_seq, p.shop_product_group_code, p.shop_product_group_name, p.shop_product_code,
           p.shop_product_name, p.shop_product_memo, p.shop_product_price, p.shop_product_supply_price, p.shop_product_qty,
           p.shop_product_option_id, p.shop_product_option_name, p.shop_product_option_price
      FROM shop_call_product p
      JOIN shop_call sc ON sc.call_id = p.call_id
     WHERE p.call_id = call_id
       AND sc.shop_id = sf_session_shop(login_key)
     ORDER BY p.nid;
END$$

-- ---------------------------------------------------------------- D8 menu lists

-- menu settings grid: ordinal 0 = product_id, ordinal 11 = view_seq (FormDlgMenuSetting reads by position).
-- product_group_id / product_parent_id: -1 = all; product_type_basic 0 = with basic items, product_type_side 1 = with side items
DROP PROCEDURE IF EXISTS csp_ShopProduct_Obj_Load$$
CREATE PROCEDURE csp_ShopProduct_Obj_Load(IN login_key VARCHAR(64), IN shop_id INT, IN product_group_id INT,
                                          IN product_parent_id INT, IN product_type_basic INT, IN product_type_side INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT p.product_id, p.shop_id, p.product_parent_id, p.product_type, p.product_group_id, p.product_name,
           p.product_price, p.discount_percent, p.discount_amount, p.product_color, p.product_memo, p.view_seq,
           COALESCE(g.product_group_name, '<미분류>') AS product_group_name,
           COALESCE(m.product_group_name, '<미분류>') AS product_parent_name,
           p.image_url, p.keyword_00, p.keyword_01, p.keyword_02, p.keyword_03, p.keyword_04, p.extra_flag
      FROM shop_product p
      LEFT JOIN shop_product_group g ON g.product_group_id = p.product_group_id AND g.shop_id = p.shop_id
      LEFT JOIN shop_product_group m ON m.product_group_id = p.product_parent_id AND m.shop_id = p.shop_id
     WHERE p.shop_id = v_shop
       AND (COALESCE(product_group_id, -1) < 0 OR p.product_group_id = product_group_id)
       AND (COALESCE(product_parent_id, -1) < 0 OR p.product_parent_id = product_parent_id)
       AND ((p.product_type = 0 AND COALESCE(product_type_basic, 0) = 0)
            OR (p.product_type = 1 AND COALESCE(product_type_side, 1) = 1))
     ORDER BY p.view_seq, p.product_id;
END$$

-- products offered in the call / table dialogs (-1 = all groups)
DROP PROCEDURE IF EXISTS csp_ShopProduct_list$$
CREATE PROCEDURE csp_ShopProduct_list(IN login_key VARCHAR(64), IN shop_id INT, IN product_group_id INT,
                                      IN product_parent_id INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT p.product_id, p.shop_id, p.product_parent_id, p.product_type, p.product_group_id,
           COALESCE(g.product_group_name, '<미분류>') AS product_group_name,
           p.product_name, p.product_price, p.discount_percent, p.discount_amount, p.product_color, p.product_memo,
           p.view_seq, p.image_url, p.keyword_00, p.keyword_01, p.keyword_02, p.keyword_03, p.keyword_04, p.extra_flag
      FROM shop_product p
      LEFT JOIN shop_product_group g ON g.product_group_id = p.product_group_id AND g.shop_id = p.shop_id
     WHERE p.shop_id = v_shop
       AND (COALESCE(product_group_id, -1) < 0 OR p.product_group_id = product_group_id)
       AND (COALESCE(product_parent_id, -1) < 0 OR p.product_parent_id = product_parent_id)
     ORDER BY p.view_seq, p.product_name;
END$$

-- ---------------------------------------------------------------- D9 in-store tables

-- lines of the table's open order
DROP PROCEDURE IF EXISTS csp_ShopTableProduct_list$$
CREATE PROCEDURE csp_ShopTableProduct_list(IN login_key VARCHAR(64), IN shop_id INT, IN table_num INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_torder BIGINT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT t.torder_id INTO v_torder FROM shop_table_order t
     WHERE t.shop_id = v_shop AND t.table_num = table_num AND t.torder_state_cd = 1
     ORDER BY t.torder_id DESC LIMIT 1;
    SELECT p.torder_id, p.torder_id AS call_id, p.view_seq, p.shop_product_group_code, p.shop_product_group_name,
           p.shop_product_code, p.shop_product_name, p.shop_product_memo, p.shop_product_price, p.shop_product_supply_price,
           p.shop_product_qty, p.shop_product_option_id, p.shop_product_option_name, p.shop_product_option_price
      FROM shop_table_order_product p
     WHERE p.torder_id = v_torder
     ORDER BY p.nid;
END$$

-- the table dialog deletes the open order's lines before saving them again
DROP PROCEDURE IF EXISTS csp_ShoptableProduct_ClearList$$
CREATE PROCEDURE csp_ShoptableProduct_ClearList(IN login_key VARCHAR(64), IN shop_id INT, IN table_num INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.' AS ret_msg;
    ELSE
        DELETE p FROM shop_table_order_product p
          JOIN shop_table_order t ON t.torder_id = p.torder_id
         WHERE t.shop_id = v_shop AND t.table_num = table_num AND t.torder_state_cd = 1;
        SELECT 1 AS ret_cd, CAST(ROW_COUNT() AS SIGNED) AS ret_val, '' AS ret_msg;
    END IF;
END$$

-- payment done: the table's open order is closed (state 2, date_1 = now); the table is free again
DROP PROCEDURE IF EXISTS csp_ShoptableProduct_completed_List$$
CREATE PROCEDURE csp_ShoptableProduct_completed_List(IN login_key VARCHAR(64), IN shop_id INT, IN table_num INT)
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    IF v_shop IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않거나 처리 권한이 없습니다.' AS ret_msg;
    ELSE
        UPDATE shop_table_order t
           SET t.torder_state_cd = 2, t.date_1 = NOW()
         WHERE t.shop_id = v_shop AND t.table_num = table_num AND t.torder_state_cd = 1;
        SELECT 1 AS ret_cd, CAST(ROW_COUNT() AS SIGNED) AS ret_val, '' AS ret_msg;
    END IF;
END$$

-- the table tile: lines of the open order with its state (no rows = free table)
DROP PROCEDURE IF EXISTS csp_ShopTable_list$$
CREATE PROCEDURE csp_ShopTable_list(IN login_key VARCHAR(64), IN shop_id INT, IN table_num INT)
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_scope_shop(login_key, shop_id);
    SELECT t.torder_id, t.table_num, t.torder_state_cd, t.customer_cost, t.customer_cost_discount_amount,
           p.view_seq, p.shop_product_name, p.shop_product_qty, p.shop_product_price,
           p.shop_product_option_name, p.shop_product_option_price
      FROM shop_table_order t
      JOIN shop_table_order_product p ON p.torder_id = t.torder_id
     WHERE t.shop_id = v_shop AND t.table_num = table_num AND t.torder_state_cd = 1
       AND t.torder_id = (SELECT MAX(t2.torder_id) FROM shop_table_order t2
                           WHERE t2.shop_id = v_shop AND t2.table_num = table_num AND t2.torder_state_cd = 1)
     ORDER BY p.nid;
END$$

-- ---------------------------------------------------------------- D10 customer bulk upload

-- empty this session's upload rows before a new upload
DROP PROCEDURE IF EXISTS csp_CustomerUpload_ClearList$$
CREATE PROCEDURE csp_CustomerUpload_ClearList(IN login_key VARCHAR(64))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.' AS ret_msg;
    ELSE
        DELETE u FROM customer_upload_tmp u WHERE u.shop_id = v_shop;
        SELECT 1 AS ret_cd, CAST(ROW_COUNT() AS SIGNED) AS ret_val, '' AS ret_msg;
    END IF;
END$$

-- merge the uploaded rows into the shop's customers (by phone number: update the address, insert new ones), then empty
-- the upload rows. ret_val = number of customers inserted or updated.
DROP PROCEDURE IF EXISTS csp_CustomerUpload_Execute$$
CREATE PROCEDURE csp_CustomerUpload_Execute(IN login_key VARCHAR(64))
    MODIFIES SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_upd INT DEFAULT 0;
    DECLARE v_ins INT DEFAULT 0;
    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NULL THEN
        SELECT -1 AS ret_cd, CAST(0 AS SIGNED) AS ret_val, '로그인 정보가 올바르지 않습니다. 다시 로그인해 주세요.' AS ret_msg;
    ELSE
        -- one upload row per phone number: the last one uploaded
        DROP TEMPORARY TABLE IF EXISTS tmp_customer_upload;
        CREATE TEMPORARY TABLE tmp_customer_upload ENGINE=MEMORY AS
        SELECT u.tel_num, u.locate_crypt_x, u.locate_crypt_y, u.locate_address, u.locate_alternative_address,
               u.customer_num, u.customer_name, u.locate_memo, u.order_count_accept, u.reg_datetime, u.upd_datetime
          FROM customer_upload_tmp u
         WHERE u.shop_id = v_shop AND u.tel_num <> ''
           AND u.nid = (SELECT MAX(u2.nid) FROM customer_upload_tmp u2 WHERE u2.shop_id = v_shop AND u2.tel_num = u.tel_num);

        UPDATE customer c
          JOIN tmp_customer_upload t ON t.tel_num = c.tel_num
           SET c.locate_crypt_x = IF(t.locate_crypt_x <> 0, t.locate_crypt_x, c.locate_crypt_x),
               c.locate_crypt_y = IF(t.locate_crypt_y <> 0, t.locate_crypt_y, c.locate_crypt_y),
               c.locate_address = IF(t.locate_address <> '', t.locate_address, c.locate_address),
               c.locate_alternative_address = IF(t.locate_alternative_address <> '', t.locate_alternative_address,
                                                 c.locate_alternative_address),
               c.locate_memo = IF(t.locate_memo <> '', t.locate_memo, c.locate_memo),
               c.customer_name = IF(t.customer_name <> '', t.customer_name, c.customer_name),
               c.customer_num = IF(t.customer_num <> '', t.customer_num, c.customer_num),
               c.order_count_accept = GREATEST(c.order_count_accept, t.order_count_accept),
               c.upd_datetime = COALESCE(t.upd_datetime, NOW())
         WHERE c.shop_id = v_shop;
        SET v_upd = ROW_COUNT();

        INSERT INTO customer (shop_id, state_cd, customer_name, customer_num, locate_crypt_x, locate_crypt_y, locate_name,
                              locate_address, locate_alternative_address, locate_memo, tel_num, order_count_accept,
                              reg_datetime, upd_datetime)
        SELECT v_shop, 1, t.customer_name, t.customer_num, t.locate_crypt_x, t.locate_crypt_y, '',
               t.locate_address, t.locate_alternative_address, t.locate_memo, t.tel_num, t.order_count_accept,
               COALESCE(t.reg_datetime, NOW()), COALESCE(t.upd_datetime, NOW())
          FROM tmp_customer_upload t
         WHERE NOT EXISTS (SELECT 1 FROM customer c WHERE c.shop_id = v_shop AND c.tel_num = t.tel_num);
        SET v_ins = ROW_COUNT();

        DROP TEMPORARY TABLE IF EXISTS tmp_customer_upload;
        DELETE u FROM customer_upload_tmp u WHERE u.shop_id = v_shop;

        SELECT 1 AS ret_cd, CAST(v_upd + v_ins AS SIGNED) AS ret_val,
               CONCAT('고객 ', v_ins, '명 추가, ', v_upd, '명 수정되었습니다.') AS ret_msg;
    END IF;
END$$

DELIMITER ;
