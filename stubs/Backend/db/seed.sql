-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): seed data.
-- One agency (company 1001), one shop of it (2001) and its login user shop01 / shop01!, the tenants of the three
-- app keys the program knows (AppCore.cs), drivers, menu, notices, messages, terms, a receipt bill with its parser
-- package, and Seoul addresses for the map search. The session table stays empty (login fills it).

SET NAMES utf8mb4;
-- Times of today's rows ("n minutes ago") go no further back than today's start, so the rows stay today's in the first
-- hours after midnight.

-- ---------------------------------------------------------------- tenants (b_rest/b_files/b_remote empty: the server answers with its own address)
INSERT INTO tenant (app_key, b_name, b_tel, b_copy, b_rest, b_files, b_remote, b_notify, app_version_new, is_allow_low_version) VALUES
 ('YOUR_HERO_DELIVERY_APP_KEY', '히어로배달', '1588-0001', 'Copyright (c) Hero Delivery. All rights reserved.', '', '', '', '', '1.0.0.0', 0),
 ('YOUR_NORLEMEX_APP_KEY',      '노르레멕스', '1588-0002', 'Copyright (c) Norlemex. All rights reserved.',      '', '', '', '', '1.0.0.0', 0),
 ('YOUR_INFRA_APP_KEY',         '인프라배달', '1588-0003', 'Copyright (c) Infra. All rights reserved.',         '', '', '', '', '1.0.0.0', 0);

INSERT INTO server_config (config_id, db_ip, db_port, db_name, db_user, db_pwd, sync_server_ip, sync_server_port) VALUES
 (1, '127.0.0.1', '3306', 'bellenor', 'shopuser', 'shoppw', '127.0.0.1', 18090);

-- ---------------------------------------------------------------- agency
INSERT INTO company (company_id, state_cd, company_level_0_id, company_parent_id, company_type_cd, company_level_cd,
                     company_name, company_public_name, compnay_num, manager_name, manager_contact_num, manager_email,
                     tel_num, tel_counselling_num, fax_num, homepage, locate_crypt_x, locate_crypt_y, locate_address,
                     locate_alternative_address, basic_order_time, basic_order_cost, basic_order_additional_cost,
                     basic_shop_order_fee, basic_driver_order_fee, account_bank_code, account_bank_name, account_num,
                     account_person_name, operating_time_is_use, operating_time_f, operating_time_t, company_config_flag,
                     company_shop_config_flag, shop_cash_shortage_standard, operating_time_show_to_shop, biz_name, biz_num,
                     biz_type, biz_condition, biz_ceo_name, biz_email, cash_point_amount)
VALUES (1001, 1, 1001, 0, 1, 0,
        '벨레노르 강남대리점', '벨레노르 강남', '1001', '김대리', '010-2000-1001', 'gangnam@bellenor.example',
        '02-555-1001', '02-555-1002', '02-555-1009', 'http://gangnam.bellenor.example', 127.0276, 37.4979,
        '서울특별시 강남구 역삼동 826-21', '3층', 30, 3000, 500, 300, 2500, '088', '신한은행', '110-123-456789',
        '벨레노르강남', 1, 900, 2400, 24576, 128, 1, 1, '벨레노르 강남대리점', '220-81-10011', '서비스', '배달대행',
        '박대표', 'ceo@bellenor.example', 5000000);

INSERT INTO company_user (company_user_id, company_id, company_user_name, target_user_type) VALUES
 (501, 1001, '김대리 (배차)', 'COM'),
 (502, 1001, '이과장 (정산)', 'COM');

INSERT INTO company_operating_state (company_id, call_state_flag, call_state_type_cd, work_delay_time, shop_notify_text,
                                     call_auto_state_1_count, call_auto_state_2_count)
VALUES (1001, 31, 0, 0, '오늘도 안전운행 하겠습니다.', 10, 20);

-- ---------------------------------------------------------------- shop and its user
-- shop_config_flag 33554432 (bit 25, NO_USING_2FACTOR_AUTH): the shop logs in without the SMS check
INSERT INTO shop (shop_id, company_id, state_cd, shop_type_cd, shop_name, tel_num, locate_name, locate_address,
                  locate_alternative_address, locate_memo, locate_crypt_x, locate_crypt_y, vaccount_num, vaccount_bank_name,
                  shop_card_charge_agency_cd, shop_config_flag, point_amount, shop_management_group_id, direct_management_agreed,
                  order_list_open_time, application_timeout, crm_timeout, shop_tax_management_kind_cd, bank_name, account_num,
                  account_owner, biz_name, biz_num, biz_ceo_name)
VALUES (2001, 1001, 1, 0, '맛나치킨 역삼점', '02-561-2001', '맛나치킨 역삼점', '서울특별시 강남구 역삼동 736-1',
        '1층 맛나치킨', '역삼역 3번 출구 앞', 127.0365, 37.5006, '56201234567890', '기업은행',
        51, 33554432, 150000, 0, 1, 0, 0, 0, 0, '국민은행', '123401-01-234567', '최사장', '맛나치킨 역삼점',
        '120-12-34567', '최사장');

-- shop02 is asked to verify their identity (verification_type: Kakao 1 | Naver 2 | PASS 4) at the login
INSERT INTO shop_user (user_id, shop_id, login_id, login_pw, user_name, user_contact_num, user_birthday, state_cd,
                       app_title, login_extra_flag, verification_type, baemin_authcode, baemin_dll_link_key)
VALUES (3001, 2001, 'shop01', 'shop01!', '최사장', '010-2000-2001', '19700101', 1, '맛나치킨 역삼점', 0, 0, '', 'BM-LINK-2001'),
       (3002, 2001, 'shop02', 'shop02!', '김점장', '010-2000-2002', '19850315', 1, '맛나치킨 역삼점', 0, 7, '', '');

INSERT INTO shop_cash_ledger (shop_id, amount, balance_after, reason, ref_id, reg_datetime) VALUES
 (2001, 200000, 200000, '카드충전', 0, NOW() - INTERVAL 10 DAY),
 (2001, -50000, 150000, '출금요청', 1, NOW() - INTERVAL 3 DAY);

INSERT INTO shop_cash_point_request (req_id, company_id, shop_id, account_bank_name, account_num, account_person_name,
                                     old_cash_point_amount, req_cash_point_amount, reg_company_id, reg_company_name,
                                     reg_company_user_id, reg_company_user_name, reg_datetime, reg_memo, proc_state,
                                     proc_company_id, proc_company_name, proc_company_user_id, proc_company_user_name,
                                     proc_datetime, proc_memo)
VALUES (1, 1001, 2001, '국민은행', '123401-01-234567', '최사장', 200000, 50000, 1001, '벨레노르 강남대리점', 3001,
        '맛나치킨 역삼점', NOW() - INTERVAL 3 DAY, '월말 정산 출금', 1, 1001, '벨레노르 강남대리점', 502, '이과장 (정산)',
        NOW() - INTERVAL 2 DAY, '입금 완료');

-- delivery cost rule: 3,000원 up to 1.5 km road distance, +500원 per started 500 m, road = straight * 1.3, up to 8 km
INSERT INTO shop_delivery_cost_setting (shop_id, basic_cost, basic_distance, added_cost, added_distance, ratio_percent,
                                        max_distance, margin_cost, vat_percent)
VALUES (2001, 3000, 1500, 500, 500, 130, 8000, 200, 10);

INSERT INTO shop_order_registration_setting (shop_id, card_payment_use, order_bind_option_flag, order_bind_discount_cost,
                                             order_registration_use, order_registration_flag, order_monthly_max_count,
                                             order_daily_max_count, order_cost_pay_type_cd, order_fee_fix_amount,
                                             order_fee_percent_amount, driver_fee_fix_amount, driver_fee_percent_amount,
                                             shop_cash_alert_flag, shop_cash_shortage_terms)
VALUES (2001, 1, 1, 500, 1, 0, 3000, 200, 0, 300, 0, 2500, 0, 1, 10000);

-- extra costs: used (1), by weekday (2), by time (4); pickup choices now/10/20/30/40/60 min
INSERT INTO shop_order_setup (shop_id, extra_cost_by_weather_amount, extra_cost_by_weather_is_percent, extra_cost_by_pickup_amount,
                              extra_cost_by_pickup_is_percent, extra_cost_by_something_amount, extra_cost_by_something_is_percent,
                              extra_cost_by_something_memo, extra_cost_flag, req_order_time_flag)
VALUES (2001, 1000, 0, 500, 0, 10, 1, '명절할증', 7, 4437);

INSERT INTO shop_extra_cost_by_day (shop_id, weekday, amount, is_percent) VALUES
 (2001, 1, 500, 0),   -- Sunday
 (2001, 7, 500, 0);   -- Saturday

INSERT INTO shop_extra_cost_by_time (shop_id, req_time_from, req_time_to, amount, is_percent) VALUES
 (2001, 2200, 600, 1000, 0),
 (2001, 1130, 1330, 10, 1);

INSERT INTO shop_van_agreement (req_id, shop_id, van_company_name, biz_name, biz_num, biz_ceo_name, shop_agreement_flag) VALUES
 (1, 2001, 'KICC 한국정보통신', '맛나치킨 역삼점', '120-12-34567', '최사장', 0);

INSERT INTO shop_delivery_memo (shop_id, delivery_memo) VALUES
 (2001, '문 앞에 두고 벨 눌러주세요'),
 (2001, '도착 전 전화 부탁드립니다'),
 (2001, '조리 완료 후 바로 픽업해 주세요');

-- ---------------------------------------------------------------- drivers
INSERT INTO driver (driver_id, company_id, driver_name, driver_gender_type, driver_social_num, driver_num, driver_contact_num,
                    device_name, account_bank_name, account_num, account_person_name, license_type_cd, license_num,
                    car_type_cd, car_num, bohum_num, bohum_begin_datetime, bohum_end_datetime, driver_cash_amount, state_cd,
                    bohum_state, driver_order_fee, order_max_running_count, join_datetime, work_begin_datetime)
VALUES
 (4001, 1001, '정기사', 1, '850101-1******', 'D01', '010-3000-4001', 'Galaxy S23', '우리은행', '1002-123-400100', '정기사',
  2, '11-20-123456-01', 1, '서울가1234', 'B-4001', '2025-01-01', '2026-12-31', 85000, 1, 1, 2500, 3, '2023-03-02', GREATEST(NOW() - INTERVAL 5 HOUR, CURDATE())),
 (4002, 1001, '한기사', 1, '900505-1******', 'D02', '010-3000-4002', 'iPhone 14', '하나은행', '356-910123-40207', '한기사',
  2, '11-21-654321-02', 1, '서울나5678', 'B-4002', '2025-03-01', '2026-02-28', 42000, 1, 1, 2500, 3, '2024-01-15', GREATEST(NOW() - INTERVAL 3 HOUR, CURDATE())),
 (4003, 1001, '윤기사', 2, '920303-2******', 'D03', '010-3000-4003', 'Galaxy A54', '농협은행', '302-4003-1234-51', '윤기사',
  2, '11-22-111222-03', 1, '서울다9012', 'B-4003', '2025-06-01', '2026-05-31', 12000, 1, 1, 2500, 2, '2024-07-01', NULL),
 (4004, 1001, '오기사', 1, '880808-1******', 'D04', '010-3000-4004', 'Galaxy S22', '국민은행', '400401-04-000404', '오기사',
  2, '11-19-333444-04', 1, '서울라3456', 'B-4004', '2024-01-01', '2025-12-31', 0, 2, 0, 2500, 2, '2022-11-11', NULL);

INSERT INTO shop_deny_driver (shop_id, deny_driver_id, deny_memo, reg_person_name, reg_datetime) VALUES
 (2001, 4004, '배달 지연 반복', 'shop01', NOW() - INTERVAL 20 DAY);

-- ---------------------------------------------------------------- menu
INSERT INTO shop_product_group (product_group_id, shop_id, product_group_parent_id, product_group_name, product_group_memo, view_seq) VALUES
 (101, 2001, 0,   '치킨',     '',           1),
 (102, 2001, 0,   '사이드',   '',           2),
 (103, 2001, 0,   '음료',     '',           3),
 (111, 2001, 101, '후라이드', '기본 후라이드', 1),
 (112, 2001, 101, '양념',     '양념 소스류',   2);

INSERT INTO shop_product (product_id, shop_id, product_parent_id, product_type, product_group_id, product_name, product_price,
                          discount_percent, discount_amount, product_color, product_memo, view_seq, keyword_00, extra_flag) VALUES
 (1001, 2001, 111, 0, 101, '후라이드치킨',   19000, 0, 0, -3355444, '',           1, '후라이드', 0),
 (1002, 2001, 112, 0, 101, '양념치킨',       20000, 0, 0, -16744448, '',          2, '양념', 0),
 (1003, 2001, 112, 0, 101, '간장치킨',       20000, 0, 0, -7667712, '',           3, '간장', 0),
 (1004, 2001, 0,   1, 102, '치즈볼(5개)',     4000, 0, 0, -256, '',                4, '치즈볼', 0),
 (1005, 2001, 0,   1, 102, '감자튀김',        3500, 0, 0, -23296, '',              5, '감자', 0),
 (1006, 2001, 0,   1, 103, '콜라 1.25L',      2500, 0, 0, -65536, '',              6, '콜라', 0),
 (1007, 2001, 0,   1, 103, '사이다 1.25L',    2500, 0, 0, -16711936, '',           7, '사이다', 0);

INSERT INTO shop_product_option (product_option_id, shop_id, shop_product_id, option_name, option_price, memo) VALUES
 (1, 2001, 1001, '순살 변경',   2000, ''),
 (2, 2001, 1001, '뼈 반 순살 반', 1000, ''),
 (3, 2001, 1002, '소스 추가',    500, '양념 소스 1개'),
 (4, 2001, 1002, '순살 변경',   2000, '');

-- ---------------------------------------------------------------- customers, one-click locations
INSERT INTO customer (customer_id, shop_id, state_cd, customer_name, customer_num, locate_crypt_x, locate_crypt_y, locate_name,
                      locate_address, locate_alternative_address, locate_memo, tel_num, order_count_accept) VALUES
 (1, 2001, 1, '홍길동', 'C0001', 127.0396, 37.5013, '역삼 래미안', '서울특별시 강남구 역삼동 754', '101동 1203호', '경비실에 맡겨주세요', '01012345678', 5),
 (2, 2001, 1, '김영희', 'C0002', 127.0327, 37.4980, '강남역 오피스텔', '서울특별시 강남구 역삼동 823', '805호', '', '01098765432', 2),
 (3, 2001, 2, '',       'C0003', 127.0452, 37.5045, '',               '서울특별시 강남구 삼성동 168', '2층', '장난전화 주의', '01055550000', 0);

INSERT INTO shop_oneclick_locate (shop_id, locate_name, delivery_cost, memo, ars_number, table_x, table_y, table_color) VALUES
 (2001, '역삼역 1번출구', 3000, '지하철역 앞', '', 0, 0, -16744193),
 (2001, '강남파이낸스센터', 3500, '로비 안내데스크', '', 1, 0, -32944),
 (2001, '선릉역', 4000, '', '', NULL, NULL, 0);

INSERT INTO company_oneclick_locate (company_id, locate_name, delivery_cost, memo, ars_number) VALUES
 (1001, '코엑스', 5000, '지하 주차장 입구', ''),
 (1001, '강남역', 3500, '', '');

-- ---------------------------------------------------------------- delivery orders (today) and a phone call
INSERT INTO orders (order_id, order_biz_date, shop_id, company_id, shop_name, order_num, state_cd, order_type_cd, call_datetime,
                    date_0, date_2, date_6, shop_request_time, shop_request_memo, arv_person_tel_num, arv_locate_name,
                    arv_locate_address, arv_locate_alternative_address, arv_locate_memo, arv_locate_crypt_x, arv_locate_crypt_y,
                    dpt_locate_name, dpt_locate_address, dpt_locate_crypt_x, dpt_locate_crypt_y, locate_distance,
                    locate_ratio_distance, customer_cost, customer_pay_type_cd, original_customer_pay_type_cd,
                    customer_pay_card_amount, customer_pay_cash_amount, shop_cost, shop_cost_tax_amount, shop_cost_memo,
                    shop_order_fee, basic_cost, added_cost, margin_cost, margin_vat, driver_id, driver_name, driver_contact_num,
                    driver_company_name, driver_order_fee, reg_user_id, reg_user_login_id)
VALUES
 (900001, CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED), 2001, 1001, '맛나치킨 역삼점', '1', 6, 0, GREATEST(NOW() - INTERVAL 3 HOUR, CURDATE()),
  GREATEST(NOW() - INTERVAL 3 HOUR, CURDATE()), GREATEST(NOW() - INTERVAL 170 MINUTE, CURDATE()), GREATEST(NOW() - INTERVAL 140 MINUTE, CURDATE()), 20, '', '010-1234-5678', '역삼 래미안',
  '서울특별시 강남구 역삼동 754', '101동 1203호', '경비실에 맡겨주세요', 127.0396, 37.5013, '맛나치킨 역삼점',
  '서울특별시 강남구 역삼동 736-1', 127.0365, 37.5006, 286, 372, 23000, 2, 2, 23000, 0, 3000, 300, '거리 0.37km: 기본 3,000 = 3,000원',
  300, 3000, 0, 200, 20, 4001, '정기사', '010-3000-4001', '벨레노르 강남대리점', 2500, 3001, 'shop01'),
 (900002, CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED), 2001, 1001, '맛나치킨 역삼점', '2', 2, 0, GREATEST(NOW() - INTERVAL 25 MINUTE, CURDATE()),
  GREATEST(NOW() - INTERVAL 25 MINUTE, CURDATE()), GREATEST(NOW() - INTERVAL 20 MINUTE, CURDATE()), NULL, 30, '콜라 얼음컵', '010-9876-5432', '강남역 오피스텔',
  '서울특별시 강남구 역삼동 823', '805호', '', 127.0327, 37.4980, '맛나치킨 역삼점', '서울특별시 강남구 역삼동 736-1',
  127.0365, 37.5006, 440, 572, 24500, 1, 1, 0, 24500, 3000, 300, '거리 0.57km: 기본 3,000 = 3,000원', 300, 3000, 0, 200, 20,
  4002, '한기사', '010-3000-4002', '벨레노르 강남대리점', 2500, 3001, 'shop01'),
 (900003, CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED), 2001, 1001, '맛나치킨 역삼점', '3', 0, 0, GREATEST(NOW() - INTERVAL 5 MINUTE, CURDATE()),
  GREATEST(NOW() - INTERVAL 5 MINUTE, CURDATE()), NULL, NULL, 20, '', '010-5555-0000', '', '서울특별시 강남구 삼성동 168', '2층', '', 127.0452, 37.5045,
  '맛나치킨 역삼점', '서울특별시 강남구 역삼동 736-1', 127.0365, 37.5006, 880, 1144, 19000, 3, 3, 0, 0, 3000, 300,
  '거리 1.14km: 기본 3,000 = 3,000원', 300, 3000, 0, 200, 20, 0, '', '', '', 0, 3001, 'shop01');

INSERT INTO order_payment (order_id, amount, taxfree_cost, type, approval_number, pay_request_type, reg_datetime) VALUES
 (900001, 23000, 0, 2, '30012345', 1, GREATEST(NOW() - INTERVAL 140 MINUTE, CURDATE()));
UPDATE orders o SET o.order_payment_state = 1 WHERE o.order_id = 900001;

INSERT INTO shop_call (call_id, call_biz_date, call_num, call_type_cd, call_state_cd, call_state_flag, call_flag, call_datetime,
                       caller_line, caller_id, shop_id, customer_cost, customer_pay_type_cd, customer_pay_step_cd,
                       customer_request_memo, arv_locate_crypt_x, arv_locate_crypt_y, arv_locate_name, arv_locate_address,
                       arv_locate_alternative_address, arv_locate_memo, reg_user_id, reg_user_login_id, order_count_accept)
VALUES (1, CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED), '1', 0, 1, 0, 0, GREATEST(NOW() - INTERVAL 40 MINUTE, CURDATE()), '1', '01012345678',
        2001, 23000, 2, 0, '양념 많이', 127.0396, 37.5013, '역삼 래미안', '서울특별시 강남구 역삼동 754', '101동 1203호',
        '경비실에 맡겨주세요', 3001, 'shop01', 5);

-- a caller-ID event of the call above, and an open in-store table
INSERT INTO shop_cid (nid, shop_id, `signal`, call_flag, caller_line, caller_id, caller_customer_id, caller_customer_info,
                      caller_order_id, extra_data, reg_datetime)
VALUES (1, 2001, 'RING', 1, '1', '01012345678', 1, '홍길동 서울특별시 강남구 역삼동 754 101동 1203호', 0, 0, GREATEST(NOW() - INTERVAL 41 MINUTE, CURDATE()));

INSERT INTO shop_table_order (torder_id, torder_biz_date, torder_state_cd, shop_id, table_num, date_0, customer_cost,
                              customer_cost_discount_amount, customer_pay_type_cd)
VALUES (1, CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED), 1, 2001, 2, GREATEST(NOW() - INTERVAL 30 MINUTE, CURDATE()), 42500, 0, 0);

INSERT INTO shop_table_order_product (torder_id, view_seq, shop_product_group_code, shop_product_group_name, shop_product_code,
                                      shop_product_name, shop_product_price, shop_product_supply_price, shop_product_qty) VALUES
 (1, 0, '101', '치킨', '1001', '후라이드치킨', 19000, 17273, 1),
 (1, 0, '101', '치킨', '1003', '간장치킨', 20000, 18182, 1),
 (1, 0, '102', '사이드', '1005', '감자튀김', 3500, 3182, 1);

INSERT INTO shop_call_product (call_id, view_seq, shop_product_group_code, shop_product_group_name, shop_product_code,
                               shop_product_name, shop_product_price, shop_product_supply_price, shop_product_qty,
                               shop_product_option_id, shop_product_option_name, shop_product_option_price) VALUES
 (1, 0, '101', '치킨', '1002', '양념치킨', 20000, 18182, 1, 3, '소스 추가', 500),
 (1, 0, '103', '음료', '1006', '콜라 1.25L', 2500, 2273, 1, 0, '', 0);

-- ---------------------------------------------------------------- messages, notices, system message
INSERT INTO talk_message (nid, message_direction, from_id, from_user_id, to_id, to_user_id, message_type_cd, message_head,
                          message_body, is_read, reg_user_id, reg_user_name, reg_datetime, message_config_flag) VALUES
 (1, 1, 1001, 501, 2001, 3001, 0, '대리점▶상점 메세지', '오늘 저녁 비 예보로 배차가 지연될 수 있습니다.', 0, 501, '김대리 (배차)', GREATEST(NOW() - INTERVAL 2 HOUR, CURDATE()), 0),
 (2, 1, 1001, 502, 0, 0, 1, '대리점▶상점 메세지', '이번 달 정산 내역이 등록되었습니다. 확인 부탁드립니다.', 0, 502, '이과장 (정산)', NOW() - INTERVAL 1 DAY, 0),
 (3, 1, 1001, 502, 2001, 3001, 0, '캐시 이동 안내', '배달비 정산으로 캐시 50,000원이 출금 처리되었습니다.', 0, 502, '이과장 (정산)', NOW() - INTERVAL 2 DAY, 1),
 (4, 3, 4002, 0, 2001, 0, 0, '기사▶상점 메세지', '5분 후 도착합니다.', 0, 4002, '한기사', GREATEST(NOW() - INTERVAL 15 MINUTE, CURDATE()), 0),
 (5, 4, 2001, 3001, 1001, 501, 0, '상점▶대리점 메세지', '저녁 피크 시간 기사 배정 부탁드립니다.', 1, 3001, '맛나치킨 역삼점', GREATEST(NOW() - INTERVAL 90 MINUTE, CURDATE()), 0);
INSERT INTO talk_message (nid, message_direction, from_id, from_user_id, to_id, to_user_id, message_type_cd, message_head,
                          message_body, is_read, reg_user_id, reg_user_name, reg_datetime, message_config_flag) VALUES
 (6, 0, 1001, 501, 4001, 0, 0, '대리점▶기사 메세지', '역삼점 픽업 대기 주문이 있습니다.', 1, 501, '김대리 (배차)', GREATEST(NOW() - INTERVAL 100 MINUTE, CURDATE()), 0),
 (7, 2, 4001, 0, 1001, 501, 0, '기사▶대리점 메세지', '역삼점 픽업 완료했습니다.', 1, 4001, '정기사', GREATEST(NOW() - INTERVAL 95 MINUTE, CURDATE()), 0);
UPDATE talk_message m SET m.read_user_id = 501, m.read_user_name = '김대리 (배차)', m.read_datetime = GREATEST(NOW() - INTERVAL 80 MINUTE, CURDATE())
 WHERE m.nid = 5;

INSERT INTO notice_board (nid, company_id, target_type_cd, target_shop_id, scope, is_popup, notice_head, notice_body, reg_user_name, reg_datetime) VALUES
 (1, 1001, 20, 0,    1, 1, '[필독] 설 연휴 배달 운영 안내', '설 연휴 기간(당일 포함 3일) 동안 배달 요금에 명절할증 500원이 적용됩니다.\r\n이용에 참고 부탁드립니다.', '김대리 (배차)', NOW() - INTERVAL 2 DAY),
 (2, 1001, 20, 2001, 1, 0, '가상계좌 변경 안내', '맛나치킨 역삼점의 캐시 충전 가상계좌가 기업은행으로 변경되었습니다.', '이과장 (정산)', NOW() - INTERVAL 5 DAY),
 (3, 1001, 20, 0,    2, 1, '우천 시 배차 지연 안내', '비가 오는 날에는 배차가 평소보다 10~20분 늦어질 수 있습니다.', '김대리 (배차)', NOW() - INTERVAL 1 DAY);

INSERT INTO notice_read (nid, shop_id, user_id, read_datetime) VALUES (2, 2001, 3001, NOW() - INTERVAL 4 DAY);

INSERT INTO system_message_to_client (nid, message_type_cd, company_id, target_id, option_flag, message_head, message_body, reg_user_name) VALUES
 (1, 1, 0, 0, 0, '프로그램 업데이트 안내', '새 버전이 배포되었습니다. 프로그램을 종료한 뒤 다시 실행해 주세요.', '시스템관리자');

-- ---------------------------------------------------------------- terms
INSERT INTO terms (terms_nid, term_user_type_flag, extra_flag, terms_type_cd, terms_url, terms_title, terms_version, start_datetime) VALUES
 (1, 2, 0, 1, 'http://127.0.0.1:18080/terms/service.html',   '서비스 이용약관',               3, '2024-01-01 00:00:00'),
 (2, 2, 0, 1, 'http://127.0.0.1:18080/terms/privacy.html',   '개인정보 수집 및 이용 동의',     2, '2024-01-01 00:00:00'),
 (3, 2, 0, 0, 'http://127.0.0.1:18080/terms/marketing.html', '마케팅 정보 수신 동의(선택)',    1, '2024-01-01 00:00:00');
-- shop01 has agreed to the terms in force (a new term, or a new version, is shown again at login)
INSERT INTO terms_agreement (terms_nid, shop_id, user_id) VALUES (1, 2001, 3001), (2, 2001, 3001), (3, 2001, 3001);

-- ---------------------------------------------------------------- receipt bill 11 and its rule package (ReceiptJsonReader format)
INSERT INTO bill (bill_code, bill_name, min_app_version, is_use) VALUES (11, '배달전표(기본 POS)', '1.0.0.0', 1);

INSERT INTO bill_package (package_id, bill_code, package_name, package_extern_code, package_sequence, package_json) VALUES
 (1, 11, '배달전표', 'POS11', 1,
 '{
  "pack_id": "1", "pack_name": "배달전표", "pack_extern": "POS11",
  "blocks": [
    { "target": "Validate", "units": [ { "type": "Word", "method": "OnlyMatch", "value": "배달주문" } ] },
    { "target": "Contact", "units": [ { "type": "Regex", "method": "Contact", "value": "" } ] },
    { "target": "AddressOld", "units": [
        { "type": "Range", "method": "Keyword_From", "value": "주소:" },
        { "type": "Range", "method": "Index_Pick", "value": "0" },
        { "type": "Word", "method": "Remove", "value": "주소:" },
        { "type": "Trim", "method": "Both", "value": "" } ] },
    { "target": "Price", "units": [
        { "type": "Range", "method": "Keyword_From", "value": "합계" },
        { "type": "Regex", "method": "Digit", "value": "" } ] },
    { "target": "Memo", "units": [
        { "type": "Range", "method": "Keyword_From", "value": "요청사항:" },
        { "type": "Range", "method": "Index_Pick", "value": "0" },
        { "type": "Word", "method": "Remove", "value": "요청사항:" },
        { "type": "Trim", "method": "Both", "value": "" } ] }
  ],
  "updatedAt": "2025-01-01T00:00:00", "createdAt": "2025-01-01T00:00:00"
 }');

-- ---------------------------------------------------------------- map search (x = longitude, y = latitude)
INSERT INTO map_address (x, y, address, road_address, name) VALUES
 (127.0365, 37.5006, '서울특별시 강남구 역삼동 736-1',  '서울특별시 강남구 테헤란로 156',      '맛나치킨 역삼점'),
 (127.0396, 37.5013, '서울특별시 강남구 역삼동 754',    '서울특별시 강남구 도곡로 201',        '역삼 래미안'),
 (127.0327, 37.4980, '서울특별시 강남구 역삼동 823',    '서울특별시 강남구 강남대로 396',      '강남역 오피스텔'),
 (127.0452, 37.5045, '서울특별시 강남구 삼성동 168',    '서울특별시 강남구 테헤란로 427',      '위워크타워'),
 (127.0590, 37.5116, '서울특별시 강남구 삼성동 159',    '서울특별시 강남구 영동대로 513',      '코엑스'),
 (127.0490, 37.5045, '서울특별시 강남구 대치동 1002',   '서울특별시 강남구 선릉로 428',        '선릉역'),
 (127.0286, 37.4981, '서울특별시 서초구 서초동 1318-1', '서울특별시 서초구 서초대로 396',      '강남역 11번출구'),
 (127.0366, 37.5010, '서울특별시 강남구 역삼동 737',    '서울특별시 강남구 테헤란로 152',      '강남파이낸스센터'),
 (127.0473, 37.5172, '서울특별시 강남구 청담동 134-18', '서울특별시 강남구 도산대로 442',      '청담동 주민센터'),
 (127.0276, 37.4979, '서울특별시 강남구 역삼동 826-21', '서울특별시 강남구 강남대로 382',      '벨레노르 강남대리점');
