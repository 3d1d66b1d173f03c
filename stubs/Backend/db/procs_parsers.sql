-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): the procedures the receipt
-- parsers call that no other procs_*.sql defines (the V3 bill procedures are in procs_main.sql).
-- Parameters are named and ordered as the client passes them (addParameter).
-- Rule inside bodies: table columns always carry a table alias; a bare name is a parameter or a local variable.
-- Every action returns one row ret_cd (1 = OK, <= 0 = error), ret_val (new id or other value), ret_msg.
-- Uses the helpers of procs_core.sql (sf_scope_shop) and the table shop_extend_data_error_log of schema.sql.

SET NAMES utf8mb4;

DELIMITER $$

-- an order pushed by an outside program (ShopAngel WM_COPYDATA JSON, ParserOrderInputShopAngel) that could not be read:
-- the error and the text as received; ret_val = the new log nid
DROP PROCEDURE IF EXISTS csp_ShopExtendDataErrorLog_ObjSave$$
CREATE PROCEDURE csp_ShopExtendDataErrorLog_ObjSave(IN login_key VARCHAR(64), IN extern_code VARCHAR(50), IN shop_id INT,
                                                    IN error_message VARCHAR(1000), IN error_text MEDIUMTEXT)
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
        INSERT INTO shop_extend_data_error_log (shop_id, extern_code, error_message, error_text)
        VALUES (v_shop, LEFT(COALESCE(extern_code, ''), 50), LEFT(COALESCE(error_message, ''), 1000), COALESCE(error_text, ''));
        SET v_val = LAST_INSERT_ID(), v_cd = 1;
    END IF;
    SELECT v_cd AS ret_cd, v_val AS ret_val, v_msg AS ret_msg;
END$$

DELIMITER ;
