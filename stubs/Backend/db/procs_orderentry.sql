-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): order entry A.
-- Procedures the call-order / delivery-order dialogs and their new helpers need that no other procs_*.sql defines:
--   csp_Shop_Cid_CustomerFind   FormDlgCallOrderAdd.newOrderFromCid: who is calling (customer list, past calls, past orders)
--   csp_AddressJiBun_DongList   UCAddressJiBun: the neighbourhoods (동) of the map near the session's shop
--   csp_AddressJiBun_List       UCAddressJiBun: the lots / buildings of one neighbourhood
-- The dialogs' other procedures (csp_Order_ObjSave, csp_ShopCall_*, csp_ShopProduct_list, csp_OrderCustomer_list,
-- csp_ShopDeliveryMemo_ObjLoad, ...) are in procs_model.sql, procs_objects.sql, procs_orders.sql and procs_settings.sql.
-- Uses the helpers of procs_core.sql (sf_session_shop, sf_scope_shop, sf_tel, sf_distance_m).
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.

DELIMITER $$

-- ================================================================ caller ID

-- One row for a calling number (no row when the number is unknown): the address to deliver to (the latest call with an
-- address, else the shop's customer list, else the latest delivery order to that phone), the customer id and a short
-- info text for the CID log, the latest order id, and how many times the number has ordered (calls + orders, or the
-- customer list's count when that is higher).
DROP PROCEDURE IF EXISTS csp_Shop_Cid_CustomerFind$$
CREATE PROCEDURE csp_Shop_Cid_CustomerFind(IN login_key VARCHAR(64), IN shop_id INT, IN caller_id VARCHAR(30))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_phone VARCHAR(30) DEFAULT '';
    DECLARE v_call_id BIGINT DEFAULT 0;
    DECLARE v_customer_id BIGINT DEFAULT 0;
    DECLARE v_customer_state INT DEFAULT 0;
    DECLARE v_customer_name VARCHAR(50) DEFAULT '';
    DECLARE v_customer_count INT DEFAULT 0;
    DECLARE v_order_id BIGINT DEFAULT 0;
    DECLARE v_call_count INT DEFAULT 0;
    DECLARE v_order_count INT DEFAULT 0;
    DECLARE v_info VARCHAR(500) DEFAULT '';

    SET v_shop = sf_scope_shop(login_key, shop_id);
    SET v_phone = sf_tel(caller_id);

    IF v_shop IS NOT NULL AND v_phone <> '' THEN
        SELECT COUNT(*) INTO v_call_count
          FROM shop_call c
         WHERE c.shop_id = v_shop AND REPLACE(c.caller_id, '-', '') = v_phone;

        -- the latest call that has an address
        SELECT COALESCE(MAX(c.call_id), 0) INTO v_call_id
          FROM shop_call c
         WHERE c.shop_id = v_shop AND REPLACE(c.caller_id, '-', '') = v_phone
           AND (c.arv_locate_address <> '' OR c.arv_locate_alternative_address <> '');

        SELECT COALESCE(MAX(cu.customer_id), 0) INTO v_customer_id
          FROM customer cu
         WHERE cu.shop_id = v_shop AND REPLACE(cu.tel_num, '-', '') = v_phone;
        IF v_customer_id > 0 THEN
            SELECT cu.state_cd, cu.customer_name, cu.order_count_accept
              INTO v_customer_state, v_customer_name, v_customer_count
              FROM customer cu WHERE cu.customer_id = v_customer_id;
        END IF;

        SELECT COALESCE(MAX(o.order_id), 0), COUNT(*) INTO v_order_id, v_order_count
          FROM orders o
         WHERE o.shop_id = v_shop AND REPLACE(o.arv_person_tel_num, '-', '') = v_phone AND o.state_cd <> 7;

        SET v_info = TRIM(CONCAT(IF(v_customer_state = 2, '[차단고객] ', ''), COALESCE(v_customer_name, '')));

        IF v_call_id > 0 THEN
            SELECT CAST(v_customer_id AS SIGNED) AS customer_id, v_info AS customer_info,
                   CAST(v_order_id AS SIGNED) AS last_order_id,
                   c.arv_locate_name, c.arv_locate_address, c.arv_locate_alternative_address, c.arv_locate_memo,
                   c.arv_locate_crypt_x, c.arv_locate_crypt_y, c.customer_request_memo,
                   CAST(GREATEST(v_call_count + v_order_count, COALESCE(v_customer_count, 0)) AS SIGNED) AS order_count_accept
              FROM shop_call c
             WHERE c.call_id = v_call_id;
        ELSEIF v_customer_id > 0 THEN
            SELECT CAST(v_customer_id AS SIGNED) AS customer_id, v_info AS customer_info,
                   CAST(v_order_id AS SIGNED) AS last_order_id,
                   cu.locate_name AS arv_locate_name, cu.locate_address AS arv_locate_address,
                   cu.locate_alternative_address AS arv_locate_alternative_address, cu.locate_memo AS arv_locate_memo,
                   cu.locate_crypt_x AS arv_locate_crypt_x, cu.locate_crypt_y AS arv_locate_crypt_y,
                   '' AS customer_request_memo,
                   CAST(GREATEST(v_call_count + v_order_count, COALESCE(v_customer_count, 0)) AS SIGNED) AS order_count_accept
              FROM customer cu
             WHERE cu.customer_id = v_customer_id;
        ELSEIF v_order_id > 0 THEN
            SELECT CAST(0 AS SIGNED) AS customer_id, v_info AS customer_info,
                   CAST(v_order_id AS SIGNED) AS last_order_id,
                   o.arv_locate_name, o.arv_locate_address, o.arv_locate_alternative_address, o.arv_locate_memo,
                   o.arv_locate_crypt_x, o.arv_locate_crypt_y, o.shop_request_memo AS customer_request_memo,
                   CAST(v_call_count + v_order_count AS SIGNED) AS order_count_accept
              FROM orders o
             WHERE o.order_id = v_order_id;
        ELSEIF v_call_count > 0 THEN
            -- known number without an address yet
            SELECT CAST(0 AS SIGNED) AS customer_id, v_info AS customer_info, CAST(0 AS SIGNED) AS last_order_id,
                   '' AS arv_locate_name, '' AS arv_locate_address, '' AS arv_locate_alternative_address,
                   '' AS arv_locate_memo, 0e0 AS arv_locate_crypt_x, 0e0 AS arv_locate_crypt_y,
                   '' AS customer_request_memo, CAST(v_call_count AS SIGNED) AS order_count_accept;
        END IF;
    END IF;
END$$

-- ================================================================ lot-number address picker (UCAddressJiBun)

-- The neighbourhoods of the map: the address up to its third word ("서울특별시 강남구 역삼동"), nearest to the session's
-- shop first, with the centre of their points.
DROP PROCEDURE IF EXISTS csp_AddressJiBun_DongList$$
CREATE PROCEDURE csp_AddressJiBun_DongList(IN login_key VARCHAR(64))
    READS SQL DATA
BEGIN
    DECLARE v_shop INT DEFAULT NULL;
    DECLARE v_x DOUBLE DEFAULT 0;
    DECLARE v_y DOUBLE DEFAULT 0;

    SET v_shop = sf_session_shop(login_key);
    IF v_shop IS NOT NULL THEN
        SELECT s.locate_crypt_x, s.locate_crypt_y INTO v_x, v_y FROM shop s WHERE s.shop_id = v_shop;

        SELECT d.dong_address, SUBSTRING_INDEX(d.dong_address, ' ', -1) AS dong_name,
               d.x, d.y, CAST(d.address_count AS SIGNED) AS address_count
          FROM (SELECT SUBSTRING_INDEX(m.address, ' ', 3) AS dong_address,
                       AVG(m.x) AS x, AVG(m.y) AS y, COUNT(*) AS address_count
                  FROM map_address m
                 WHERE m.address <> ''
                 GROUP BY SUBSTRING_INDEX(m.address, ' ', 3)) d
         ORDER BY sf_distance_m(COALESCE(v_x, 0), COALESCE(v_y, 0), d.x, d.y), d.dong_address;
    END IF;
END$$

-- The lots / buildings of one neighbourhood: lot number (the address after the neighbourhood), building name,
-- addresses and coordinates, in lot-number order.
DROP PROCEDURE IF EXISTS csp_AddressJiBun_List$$
CREATE PROCEDURE csp_AddressJiBun_List(IN login_key VARCHAR(64), IN dong_address VARCHAR(200))
    READS SQL DATA
BEGIN
    DECLARE v_dong VARCHAR(200) DEFAULT '';
    SET v_dong = TRIM(COALESCE(dong_address, ''));

    IF sf_session_shop(login_key) IS NOT NULL AND v_dong <> '' THEN
        SELECT m.id, TRIM(SUBSTRING(m.address, CHAR_LENGTH(v_dong) + 1)) AS jibun, m.name, m.address, m.road_address,
               m.x, m.y
          FROM map_address m
         WHERE SUBSTRING_INDEX(m.address, ' ', 3) = v_dong
         ORDER BY CAST(SUBSTRING_INDEX(TRIM(SUBSTRING(m.address, CHAR_LENGTH(v_dong) + 1)), '-', 1) AS UNSIGNED),
                  m.address, m.name;
    END IF;
END$$

DELIMITER ;
