-- Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): the tables.
-- Column names are the ones the procedures return (docs: backend-surface.md §6.1); types as the callers need them
-- (§1.3: state_cd, view_seq, table_x/table_y, to_id, message_direction INT; datetimes DATETIME; ids BIGINT where the client reads Int64).
-- TINYINT(1) is used only for the columns the client reads as Boolean (MySqlConnector hands TINYINT(1) over as bool).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- tenant / server / session
CREATE TABLE tenant (
    app_key                 VARCHAR(100) NOT NULL PRIMARY KEY,
    b_name                  VARCHAR(100) NOT NULL DEFAULT '',
    b_tel                   VARCHAR(30)  NOT NULL DEFAULT '',
    b_copy                  VARCHAR(200) NOT NULL DEFAULT '',
    b_rest                  VARCHAR(200) NOT NULL DEFAULT '',   -- empty: the stand-in server answers with its own address
    b_files                 VARCHAR(200) NOT NULL DEFAULT '',
    b_remote                VARCHAR(200) NOT NULL DEFAULT '',
    b_notify                VARCHAR(500) NOT NULL DEFAULT '',
    app_version_new         VARCHAR(30)  NOT NULL DEFAULT '',
    is_allow_low_version    INT          NOT NULL DEFAULT 0,
    app_setup_file          VARCHAR(200) NOT NULL DEFAULT ''    -- setup program of app_version_new under {b_files}/setup/
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE server_config (
    config_id               INT NOT NULL PRIMARY KEY,
    db_ip                   VARCHAR(100) NOT NULL,
    db_port                 VARCHAR(10)  NOT NULL,
    db_name                 VARCHAR(100) NOT NULL,
    db_user                 VARCHAR(100) NOT NULL,
    db_pwd                  VARCHAR(100) NOT NULL,
    sync_server_ip          VARCHAR(100) NOT NULL,
    sync_server_port        INT          NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE session (
    login_key               VARCHAR(64)  NOT NULL PRIMARY KEY,
    user_id                 INT          NOT NULL,
    shop_id                 INT          NOT NULL,
    company_id              INT          NOT NULL,
    device_unique_id        VARCHAR(200) NOT NULL DEFAULT '',
    app_key                 VARCHAR(100) NOT NULL DEFAULT '',
    app_version             VARCHAR(30)  NOT NULL DEFAULT '',
    created_at              DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_session_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE sms_cert (
    cert_id                 BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    login_key               VARCHAR(64)  NOT NULL,
    device_unique_id        VARCHAR(200) NOT NULL DEFAULT '',
    app_key                 VARCHAR(100) NOT NULL DEFAULT '',
    code                    VARCHAR(10)  NOT NULL,
    issued_at               DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
    expires_at              DATETIME     NOT NULL,
    confirmed               INT          NOT NULL DEFAULT 0,
    KEY ix_sms_cert_key (login_key)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- company (agency)
CREATE TABLE company (
    company_id                      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    state_cd                        INT NOT NULL DEFAULT 1,
    company_level_0_id              INT NOT NULL DEFAULT 0,
    company_level_1_id              INT NOT NULL DEFAULT 0,
    company_level_2_id              INT NOT NULL DEFAULT 0,
    company_level_3_id              INT NOT NULL DEFAULT 0,
    company_level_4_id              INT NOT NULL DEFAULT 0,
    company_parent_id               INT NOT NULL DEFAULT 0,
    company_type_cd                 INT NOT NULL DEFAULT 0,
    company_level_cd                INT NOT NULL DEFAULT 0,
    extra_flag                      INT NOT NULL DEFAULT 0,
    reg_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    company_name                    VARCHAR(100) NOT NULL DEFAULT '',
    company_public_name             VARCHAR(100) NOT NULL DEFAULT '',
    compnay_num                     VARCHAR(30)  NOT NULL DEFAULT '',   -- (sic) as the client reads it
    manager_name                    VARCHAR(50)  NOT NULL DEFAULT '',
    manager_contact_num             VARCHAR(30)  NOT NULL DEFAULT '',
    manager_email                   VARCHAR(100) NOT NULL DEFAULT '',
    tel_num                         VARCHAR(30)  NOT NULL DEFAULT '',
    tel_counselling_num             VARCHAR(30)  NOT NULL DEFAULT '',
    fax_num                         VARCHAR(30)  NOT NULL DEFAULT '',
    homepage                        VARCHAR(200) NOT NULL DEFAULT '',
    locate_level_0_code             INT NOT NULL DEFAULT 0,
    locate_level_1_code             INT NOT NULL DEFAULT 0,
    locate_level_2_code             INT NOT NULL DEFAULT 0,
    locate_level_3_code             INT NOT NULL DEFAULT 0,
    locate_crypt_x                  DOUBLE NOT NULL DEFAULT 0,
    locate_crypt_y                  DOUBLE NOT NULL DEFAULT 0,
    locate_address                  VARCHAR(200) NOT NULL DEFAULT '',
    locate_alternative_address      VARCHAR(200) NOT NULL DEFAULT '',
    customer_point_save_type_cd     INT NOT NULL DEFAULT 0,
    customer_point_save_amount      INT NOT NULL DEFAULT 0,
    customer_point_save_measure     INT NOT NULL DEFAULT 0,
    customer_point_min_use_amount   INT NOT NULL DEFAULT 0,
    basic_order_time                INT NOT NULL DEFAULT 0,
    basic_order_cost                INT NOT NULL DEFAULT 0,
    basic_order_additional_cost     INT NOT NULL DEFAULT 0,
    basic_order_support_cost        INT NOT NULL DEFAULT 0,
    basic_shop_order_fee            INT NOT NULL DEFAULT 0,
    basic_shop_order_fee_measure    INT NOT NULL DEFAULT 0,
    basic_driver_order_fee          INT NOT NULL DEFAULT 0,
    prog_fee_to_company_level_0     INT NOT NULL DEFAULT 0,
    prog_fee_to_company_level_1     INT NOT NULL DEFAULT 0,
    prog_fee_to_company_level_2     INT NOT NULL DEFAULT 0,
    prog_fee_to_company_level_3     INT NOT NULL DEFAULT 0,
    prog_fee_to_company_level_4     INT NOT NULL DEFAULT 0,
    prog_fee_to_parent              INT NOT NULL DEFAULT 0,
    account_bank_code               VARCHAR(10)  NOT NULL DEFAULT '',
    account_bank_name               VARCHAR(50)  NOT NULL DEFAULT '',
    account_num                     VARCHAR(50)  NOT NULL DEFAULT '',
    account_person_name             VARCHAR(50)  NOT NULL DEFAULT '',
    keyphone_recv_line_num          VARCHAR(30)  NOT NULL DEFAULT '',
    keyphone_send_line_num          VARCHAR(30)  NOT NULL DEFAULT '',
    message_service_type_cd         INT NOT NULL DEFAULT 0,
    message_service_config_flag     INT NOT NULL DEFAULT 0,
    message_service_cost_pay_type   INT NOT NULL DEFAULT 0,
    message_service_callback_num    VARCHAR(30)  NOT NULL DEFAULT '',
    memo                            VARCHAR(500) NOT NULL DEFAULT '',
    login_option_flag               INT NOT NULL DEFAULT 0,
    order_additional_cost_flag      INT NOT NULL DEFAULT 0,
    order_obtain_flag               INT NOT NULL DEFAULT 0,
    order_notify_flag               INT NOT NULL DEFAULT 0,
    order_notify_memo               VARCHAR(500) NOT NULL DEFAULT '',
    operating_time_is_use           INT NOT NULL DEFAULT 0,
    operating_time_f                INT NOT NULL DEFAULT 0,      -- HHmm
    operating_time_t                INT NOT NULL DEFAULT 0,      -- HHmm
    company_config_flag             INT NOT NULL DEFAULT 0,
    company_shop_config_flag        INT NOT NULL DEFAULT 0,
    driver_reorder_penalty_type_cd  INT NOT NULL DEFAULT 0,
    driver_reorder_penalty_count    INT NOT NULL DEFAULT 0,
    driver_reorder_penalty_lock_sec INT NOT NULL DEFAULT 0,
    driver_reorder_penalty_point    INT NOT NULL DEFAULT 0,
    driver_config_flag              INT NOT NULL DEFAULT 0,
    driver_order_listup_delay_sec   INT NOT NULL DEFAULT 0,
    driver_order_click_lock_sec     INT NOT NULL DEFAULT 0,
    driver_order_show_max_count     INT NOT NULL DEFAULT 0,
    shop_cash_shortage_standard     INT NOT NULL DEFAULT 0,
    operating_time_show_to_shop     INT NOT NULL DEFAULT 0,
    biz_name                        VARCHAR(100) NOT NULL DEFAULT '',
    biz_num                         VARCHAR(30)  NOT NULL DEFAULT '',
    biz_type                        VARCHAR(50)  NOT NULL DEFAULT '',
    biz_condition                   VARCHAR(50)  NOT NULL DEFAULT '',
    biz_ceo_name                    VARCHAR(50)  NOT NULL DEFAULT '',
    biz_ceo_gender_type             INT NOT NULL DEFAULT 0,
    biz_ceo_birthdate               VARCHAR(20)  NOT NULL DEFAULT '',
    biz_email                       VARCHAR(100) NOT NULL DEFAULT '',
    cash_point_amount               BIGINT NOT NULL DEFAULT 0,
    prog_point_amount               INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE company_user (
    company_user_id         INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    company_id              INT NOT NULL,
    company_user_name       VARCHAR(50) NOT NULL DEFAULT '',
    target_user_type        VARCHAR(10) NOT NULL DEFAULT 'COM',
    state_cd                INT NOT NULL DEFAULT 1,
    KEY ix_company_user_company (company_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- operating state the agency publishes to its shops (ObjCompanyOperatingState, job 451)
CREATE TABLE company_operating_state (
    company_id              INT NOT NULL PRIMARY KEY,
    call_state_flag         INT NOT NULL DEFAULT 0,
    call_state_type_cd      INT NOT NULL DEFAULT 0,
    work_delay_time         INT NOT NULL DEFAULT 0,      -- -1 / 0 / 999 / minutes
    shop_notify_text        VARCHAR(500) NOT NULL DEFAULT '',
    call_auto_state_1_count INT NOT NULL DEFAULT 0,
    call_auto_state_2_count INT NOT NULL DEFAULT 0,
    upd_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- shop
CREATE TABLE shop (
    shop_id                         INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    company_id                      INT NOT NULL,
    state_cd                        INT NOT NULL DEFAULT 1,
    shop_type_cd                    INT NOT NULL DEFAULT 0,
    shop_name                       VARCHAR(100) NOT NULL DEFAULT '',
    tel_num                         VARCHAR(30)  NOT NULL DEFAULT '',
    locate_name                     VARCHAR(100) NOT NULL DEFAULT '',
    locate_address                  VARCHAR(200) NOT NULL DEFAULT '',
    locate_alternative_address      VARCHAR(200) NOT NULL DEFAULT '',
    locate_memo                     VARCHAR(200) NOT NULL DEFAULT '',
    locate_crypt_x                  DOUBLE NOT NULL DEFAULT 0,     -- longitude
    locate_crypt_y                  DOUBLE NOT NULL DEFAULT 0,     -- latitude
    vaccount_num                    VARCHAR(50)  NOT NULL DEFAULT '',
    vaccount_bank_name              VARCHAR(50)  NOT NULL DEFAULT '',
    shop_card_charge_agency_cd      INT NOT NULL DEFAULT 51,       -- 51 KICC, 0 Danal, 2 Nicepay
    shop_config_flag                INT NOT NULL DEFAULT 0,
    point_amount                    INT NOT NULL DEFAULT 0,        -- shop cash (csp_CashPoint)
    shop_management_group_id        INT NOT NULL DEFAULT 0,
    direct_management_agreed        INT NOT NULL DEFAULT 0,
    order_list_open_time            INT NOT NULL DEFAULT 0,
    application_timeout             INT NOT NULL DEFAULT 0,
    crm_timeout                     INT NOT NULL DEFAULT 0,
    shop_tax_management_kind_cd     INT NOT NULL DEFAULT 0,
    bank_name                       VARCHAR(50)  NOT NULL DEFAULT '',  -- withdraw account (ObjShopCashPointInfo)
    account_num                     VARCHAR(50)  NOT NULL DEFAULT '',
    account_owner                   VARCHAR(50)  NOT NULL DEFAULT '',
    biz_name                        VARCHAR(100) NOT NULL DEFAULT '',
    biz_num                         VARCHAR(30)  NOT NULL DEFAULT '',
    biz_ceo_name                    VARCHAR(50)  NOT NULL DEFAULT '',
    reg_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_shop_company (company_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_user (
    user_id                 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    login_id                VARCHAR(50)  NOT NULL,
    login_pw                VARCHAR(100) NOT NULL,
    user_name               VARCHAR(50)  NOT NULL DEFAULT '',
    user_contact_num        VARCHAR(20)  NOT NULL DEFAULT '',
    user_birthday           VARCHAR(8)   NOT NULL DEFAULT '',   -- yyyyMMdd
    state_cd                INT NOT NULL DEFAULT 1,
    app_title               VARCHAR(100) NOT NULL DEFAULT '',
    login_extra_flag        INT NOT NULL DEFAULT 0,
    verification_type       INT NOT NULL DEFAULT 0,
    baemin_authcode         VARCHAR(100) NOT NULL DEFAULT '',
    baemin_dll_link_key     VARCHAR(100) NOT NULL DEFAULT '',
    last_login_datetime     DATETIME NULL,
    UNIQUE KEY ux_shop_user_login (login_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- delivery-cost rule of a shop (csp_Shop_OrderDeliveryCostGet3)
CREATE TABLE shop_delivery_cost_setting (
    shop_id                 INT NOT NULL PRIMARY KEY,
    basic_cost              INT NOT NULL DEFAULT 3000,   -- up to basic_distance
    basic_distance          INT NOT NULL DEFAULT 1500,   -- metres (road distance)
    added_cost              INT NOT NULL DEFAULT 500,    -- per started added_distance beyond basic_distance
    added_distance          INT NOT NULL DEFAULT 500,    -- metres
    ratio_percent           INT NOT NULL DEFAULT 130,    -- road distance = straight distance * ratio_percent / 100
    max_distance            INT NOT NULL DEFAULT 0,      -- metres, 0 = no limit
    margin_cost             INT NOT NULL DEFAULT 0,      -- agency margin added to every order
    vat_percent             INT NOT NULL DEFAULT 10
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_order_registration_setting (
    shop_id                             INT NOT NULL PRIMARY KEY,
    card_payment_use                    INT NOT NULL DEFAULT 0,
    order_bind_option_flag              INT NOT NULL DEFAULT 0,
    order_bind_discount_cost            INT NOT NULL DEFAULT 0,
    order_registration_use              INT NOT NULL DEFAULT 1,
    order_registration_flag             INT NOT NULL DEFAULT 0,
    order_monthly_max_count             INT NOT NULL DEFAULT 0,
    order_daily_max_count               INT NOT NULL DEFAULT 0,
    order_cost_pay_type_cd              INT NOT NULL DEFAULT 0,
    order_fee_fix_amount                INT NOT NULL DEFAULT 0,
    order_fee_percent_amount            INT NOT NULL DEFAULT 0,
    driver_fee_fix_amount               INT NOT NULL DEFAULT 0,
    driver_fee_percent_amount           INT NOT NULL DEFAULT 0,
    reg_datetime                        DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    agency_order_flag                   INT NOT NULL DEFAULT 0,
    agency_order_fee                    INT NOT NULL DEFAULT 0,
    agency_order_fee_measure            INT NOT NULL DEFAULT 0,
    agency_order_keyphone_recv_line_num VARCHAR(30)  NOT NULL DEFAULT '',
    keyphone_server_flag                INT NOT NULL DEFAULT 0,
    keyphone_server_ip                  VARCHAR(100) NOT NULL DEFAULT '',
    keyphone_server_login_id            VARCHAR(50)  NOT NULL DEFAULT '',
    obtain_company_id                   INT NOT NULL DEFAULT 0,
    obtain_company_order_fee            INT NOT NULL DEFAULT 0,
    shop_cash_alert_flag                INT NOT NULL DEFAULT 0,
    shop_cash_shortage_terms            INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_order_setup (
    shop_id                             INT NOT NULL PRIMARY KEY,
    extra_cost_by_weather_amount        INT NOT NULL DEFAULT 0,
    extra_cost_by_weather_is_percent    TINYINT(1) NOT NULL DEFAULT 0,
    extra_cost_by_pickup_amount         INT NOT NULL DEFAULT 0,
    extra_cost_by_pickup_is_percent     TINYINT(1) NOT NULL DEFAULT 0,
    extra_cost_by_something_amount      INT NOT NULL DEFAULT 0,
    extra_cost_by_something_is_percent  TINYINT(1) NOT NULL DEFAULT 0,
    extra_cost_by_something_memo        VARCHAR(100) NOT NULL DEFAULT '',
    extra_cost_flag                     INT NOT NULL DEFAULT 0,   -- 1 use, 2 by day, 4 by time, 8 something, 16 weather, 32 pickup
    req_order_time_flag                 INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_extra_cost_by_day (
    shop_id                 INT NOT NULL,
    weekday                 INT NOT NULL,              -- 1 = Sunday … 7 = Saturday
    amount                  INT NOT NULL DEFAULT 0,
    is_percent              TINYINT(1) NOT NULL DEFAULT 0,
    PRIMARY KEY (shop_id, weekday)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_extra_cost_by_time (
    nid                     INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    req_time_from           INT NOT NULL,              -- HHmm
    req_time_to             INT NOT NULL,              -- HHmm (may wrap midnight)
    amount                  INT NOT NULL DEFAULT 0,
    is_percent              TINYINT(1) NOT NULL DEFAULT 0,
    KEY ix_extra_time_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_van_agreement (
    req_id                  BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    van_company_name        VARCHAR(100) NOT NULL DEFAULT '',
    biz_name                VARCHAR(100) NOT NULL DEFAULT '',
    biz_num                 VARCHAR(30)  NOT NULL DEFAULT '',
    biz_ceo_name            VARCHAR(50)  NOT NULL DEFAULT '',
    shop_agreement_flag     INT NOT NULL DEFAULT 0,
    agree_datetime          DATETIME NULL,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_van_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_tax_agreement (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    user_id                 INT NOT NULL DEFAULT 0,
    is_confirm              INT NOT NULL DEFAULT 0,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_tax_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_delivery_memo (
    delivery_memo_id        INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    delivery_memo           VARCHAR(200) NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_delivery_memo_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- drivers
CREATE TABLE driver (
    driver_id                       INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    company_id                      INT NOT NULL,
    driver_name                     VARCHAR(50)  NOT NULL DEFAULT '',
    driver_gender_type              INT NOT NULL DEFAULT 0,
    driver_social_num               VARCHAR(30)  NOT NULL DEFAULT '',
    driver_num                      VARCHAR(30)  NOT NULL DEFAULT '',
    driver_contact_num              VARCHAR(30)  NOT NULL DEFAULT '',
    device_name                     VARCHAR(100) NOT NULL DEFAULT '',
    memo                            VARCHAR(500) NOT NULL DEFAULT '',
    virtual_account                 VARCHAR(50)  NOT NULL DEFAULT '',
    account_bank_name               VARCHAR(50)  NOT NULL DEFAULT '',
    account_num                     VARCHAR(50)  NOT NULL DEFAULT '',
    account_person_name             VARCHAR(50)  NOT NULL DEFAULT '',
    driver_withdraw_min_remain      INT NOT NULL DEFAULT 0,
    driver_withdraw_flag            INT NOT NULL DEFAULT 0,
    license_type_cd                 INT NOT NULL DEFAULT 0,
    license_num                     VARCHAR(50)  NOT NULL DEFAULT '',
    car_type_cd                     INT NOT NULL DEFAULT 0,
    car_num                         VARCHAR(30)  NOT NULL DEFAULT '',
    bohum_num                       VARCHAR(50)  NOT NULL DEFAULT '',
    bohum_begin_datetime            DATETIME NULL,
    bohum_end_datetime              DATETIME NULL,
    driver_config_flag              INT NOT NULL DEFAULT 0,
    order_obtain_order_type_flag    INT NOT NULL DEFAULT 0,
    order_obtain_flag               INT NOT NULL DEFAULT 0,
    paycoq_id                       VARCHAR(50)  NOT NULL DEFAULT '',
    paycoq_pw                       VARCHAR(50)  NOT NULL DEFAULT '',
    driver_picture_url              VARCHAR(300) NOT NULL DEFAULT '',
    driver_cash_amount              BIGINT NOT NULL DEFAULT 0,
    driver_mileage_amount           INT NOT NULL DEFAULT 0,
    auto_deduct_state               VARCHAR(20)  NOT NULL DEFAULT '',
    state_cd                        INT NOT NULL DEFAULT 1,
    bohum_state                     INT NOT NULL DEFAULT 0,
    driver_order_fee                INT NOT NULL DEFAULT 0,
    driver_reorder_penalty_point    INT NOT NULL DEFAULT 0,
    order_max_running_count         INT NOT NULL DEFAULT 0,
    order_obtain_delay_sec          INT NOT NULL DEFAULT 0,
    driver_order_fee_group_id       INT NOT NULL DEFAULT 0,
    driver_cash_deduct_group_id     INT NOT NULL DEFAULT 0,
    join_datetime                   DATETIME NULL,
    work_begin_datetime             DATETIME NULL,
    work_end_datetime               DATETIME NULL,
    work_end_memo                   VARCHAR(200) NOT NULL DEFAULT '',
    reg_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_driver_company (company_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_deny_driver (
    shop_id                 INT NOT NULL,
    deny_driver_id          INT NOT NULL,
    deny_memo               VARCHAR(200) NOT NULL DEFAULT '',
    reg_person_name         VARCHAR(50)  NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (shop_id, deny_driver_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- delivery orders
CREATE TABLE orders (
    order_id                            BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    order_biz_date                      INT NOT NULL DEFAULT 0,          -- yyyyMMdd
    shop_id                             INT NOT NULL,
    company_id                          INT NOT NULL,
    brand_company_id                    INT NOT NULL DEFAULT 0,
    shop_name                           VARCHAR(100) NOT NULL DEFAULT '',
    order_num                           VARCHAR(30)  NOT NULL DEFAULT '',
    state_cd                            INT NOT NULL DEFAULT 0,          -- 0 waiting … 6 completed, 7 cancelled
    order_type_cd                       INT NOT NULL DEFAULT 0,
    order_flag                          INT NOT NULL DEFAULT 0,
    extra_flag                          INT NOT NULL DEFAULT 0,
    edit_lock                           INT NOT NULL DEFAULT 0,
    driver_order_flag                   INT NOT NULL DEFAULT 0,
    bind_order_id                       BIGINT NOT NULL DEFAULT 0,
    call_datetime                       DATETIME NULL,
    date_0                              DATETIME NULL,
    date_1                              DATETIME NULL,
    date_2                              DATETIME NULL,
    date_3                              DATETIME NULL,
    date_4                              DATETIME NULL,
    date_5                              DATETIME NULL,
    date_6                              DATETIME NULL,
    date_7                              DATETIME NULL,
    caller_id                           VARCHAR(30)  NOT NULL DEFAULT '',
    customer_name                       VARCHAR(50)  NOT NULL DEFAULT '',
    customer_request_option             INT NOT NULL DEFAULT 0,
    customer_request_time               INT NOT NULL DEFAULT 0,
    shop_request_option                 INT NOT NULL DEFAULT 0,
    shop_request_time                   INT NOT NULL DEFAULT 0,          -- minutes
    shop_request_memo                   VARCHAR(500) NOT NULL DEFAULT '',
    arv_person_tel_num                  VARCHAR(30)  NOT NULL DEFAULT '',
    arv_person_memo                     VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_name                     VARCHAR(100) NOT NULL DEFAULT '',
    arv_locate_address                  VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_alternative_address      VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_memo                     VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_crypt_x                  DOUBLE NOT NULL DEFAULT 0,
    arv_locate_crypt_y                  DOUBLE NOT NULL DEFAULT 0,
    dpt_locate_name                     VARCHAR(100) NOT NULL DEFAULT '',
    dpt_locate_address                  VARCHAR(200) NOT NULL DEFAULT '',
    dpt_locate_alternative_address      VARCHAR(200) NOT NULL DEFAULT '',
    dpt_locate_memo                     VARCHAR(200) NOT NULL DEFAULT '',
    dpt_locate_crypt_x                  DOUBLE NOT NULL DEFAULT 0,
    dpt_locate_crypt_y                  DOUBLE NOT NULL DEFAULT 0,
    dpt_locate_pre                      VARCHAR(50) NOT NULL DEFAULT '',
    locate_distance                     INT NOT NULL DEFAULT 0,          -- metres
    locate_ratio_distance               INT NOT NULL DEFAULT 0,          -- metres
    customer_cost                       INT NOT NULL DEFAULT 0,
    customer_taxfree_cost               INT NOT NULL DEFAULT 0,
    customer_additional_cost            INT NOT NULL DEFAULT 0,
    customer_additional_cost_memo       VARCHAR(200) NOT NULL DEFAULT '',
    customer_pay_type_cd                INT NOT NULL DEFAULT 0,
    customer_pay_type_memo              VARCHAR(200) NOT NULL DEFAULT '',
    original_customer_pay_type_cd       INT NOT NULL DEFAULT 0,
    customer_pay_card_amount            INT NOT NULL DEFAULT 0,
    customer_pay_cash_amount            INT NOT NULL DEFAULT 0,
    customer_pay_step                   INT NOT NULL DEFAULT 0,
    customer_pay_step_memo              VARCHAR(200) NOT NULL DEFAULT '',
    order_payment_state                 INT NOT NULL DEFAULT 0,
    shop_cost                           INT NOT NULL DEFAULT 0,
    shop_cost_tax_amount                INT NOT NULL DEFAULT 0,
    shop_cost_tax_management_flag       INT NOT NULL DEFAULT 0,
    shop_cost_tax_withholding_amount    INT NOT NULL DEFAULT 0,
    shop_use_point                      INT NOT NULL DEFAULT 0,
    shop_cost_pay_type_cd               INT NOT NULL DEFAULT 0,
    shop_cost_pay_step                  INT NOT NULL DEFAULT 0,
    shop_cost_memo                      VARCHAR(500) NOT NULL DEFAULT '',
    shop_cost_company_support_amount    INT NOT NULL DEFAULT 0,
    shop_cost_company_take_amount       INT NOT NULL DEFAULT 0,
    shop_order_fee                      INT NOT NULL DEFAULT 0,
    shop_biz_person_type_cd             INT NOT NULL DEFAULT 0,
    shop_biz_person_id                  INT NOT NULL DEFAULT 0,
    charged_as                          INT NOT NULL DEFAULT 0,
    charged_by                          INT NOT NULL DEFAULT 0,
    margin_cost                         INT NOT NULL DEFAULT 0,
    margin_vat                          INT NOT NULL DEFAULT 0,
    basic_cost                          INT NOT NULL DEFAULT 0,
    added_cost                          INT NOT NULL DEFAULT 0,
    extra_cost                          INT NOT NULL DEFAULT 0,
    weekday_extra_cost                  INT NOT NULL DEFAULT 0,
    time_extra_cost                     INT NOT NULL DEFAULT 0,
    weather_extra_cost                  INT NOT NULL DEFAULT 0,
    pickup_extra_cost                   INT NOT NULL DEFAULT 0,
    something_extra_cost                INT NOT NULL DEFAULT 0,
    something_extra_cost_memo           VARCHAR(200) NOT NULL DEFAULT '',
    area_added_cost                     INT NOT NULL DEFAULT 0,
    area_extra_cost                     INT NOT NULL DEFAULT 0,
    bind_discount_cost                  INT NOT NULL DEFAULT 0,
    driver_id                           INT NOT NULL DEFAULT 0,
    driver_name                         VARCHAR(50)  NOT NULL DEFAULT '',
    driver_contact_num                  VARCHAR(30)  NOT NULL DEFAULT '',
    driver_company_name                 VARCHAR(100) NOT NULL DEFAULT '',
    driver_order_fee                    INT NOT NULL DEFAULT 0,
    driver_shop_cost_discount_amount    INT NOT NULL DEFAULT 0,
    driver_message                      VARCHAR(500) NOT NULL DEFAULT '',
    reg_user_id                         INT NOT NULL DEFAULT 0,
    reg_user_login_id                   VARCHAR(50)  NOT NULL DEFAULT '',
    cancel_user_login_id                VARCHAR(50)  NOT NULL DEFAULT '',
    cancel_reason                       VARCHAR(200) NOT NULL DEFAULT '',
    reg_deny_driver                     INT NOT NULL DEFAULT 0,
    order_proc_report_info              VARCHAR(500) NOT NULL DEFAULT '',
    extern_code                         VARCHAR(50)  NOT NULL DEFAULT '',
    extern_data_string                  VARCHAR(2000) NOT NULL DEFAULT '',
    reg_datetime                        DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    upd_datetime                        DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
    KEY ix_orders_shop_call (shop_id, call_datetime),
    KEY ix_orders_company (company_id),
    KEY ix_orders_bind (bind_order_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE order_payment (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    order_id                BIGINT NOT NULL,
    amount                  INT NOT NULL DEFAULT 0,
    taxfree_cost            INT NOT NULL DEFAULT 0,
    type                    INT NOT NULL DEFAULT 0,       -- 0/1/2 pay type
    approval_number         VARCHAR(50) NOT NULL DEFAULT '',
    pay_request_type        INT NOT NULL DEFAULT 1,       -- 1 approve, 2 cancel
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_order_payment_order (order_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- one-click delivery locations
CREATE TABLE shop_oneclick_locate (
    id                      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    locate_name             VARCHAR(100) NOT NULL,
    delivery_cost           INT NOT NULL DEFAULT 0,
    memo                    VARCHAR(200) NOT NULL DEFAULT '',
    ars_number              VARCHAR(30)  NOT NULL DEFAULT '',
    table_x                 INT NULL,
    table_y                 INT NULL,
    table_color             INT NOT NULL DEFAULT 0,
    KEY ix_oneclick_shop (shop_id, locate_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE company_oneclick_locate (
    id                      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    company_id              INT NOT NULL,
    locate_name             VARCHAR(100) NOT NULL,
    delivery_cost           INT NOT NULL DEFAULT 0,
    memo                    VARCHAR(200) NOT NULL DEFAULT '',
    ars_number              VARCHAR(30)  NOT NULL DEFAULT '',
    KEY ix_oneclick_company (company_id, locate_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- shop calls (phone / counter orders) and CID
CREATE TABLE shop_call (
    call_id                         BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    call_biz_date                   INT NOT NULL DEFAULT 0,          -- yyyyMMdd
    call_num                        VARCHAR(30)  NOT NULL DEFAULT '',
    call_type_cd                    INT NOT NULL DEFAULT 0,
    call_state_cd                   INT NOT NULL DEFAULT 0,
    call_state_flag                 INT NOT NULL DEFAULT 0,
    call_flag                       INT NOT NULL DEFAULT 0,
    call_datetime                   DATETIME NULL,
    caller_line                     VARCHAR(30)  NOT NULL DEFAULT '',
    caller_id                       VARCHAR(30)  NOT NULL DEFAULT '',
    shop_id                         INT NOT NULL,
    customer_cost                   INT NOT NULL DEFAULT 0,
    customer_additional_cost        INT NOT NULL DEFAULT 0,
    customer_pay_type_cd            INT NOT NULL DEFAULT 0,
    customer_pay_step_cd            INT NOT NULL DEFAULT 0,
    customer_request_memo           VARCHAR(500) NOT NULL DEFAULT '',
    date_1                          DATETIME NULL,
    date_2                          DATETIME NULL,
    date_3                          DATETIME NULL,
    date_4                          DATETIME NULL,
    date_5                          DATETIME NULL,
    arv_locate_crypt_x              DOUBLE NOT NULL DEFAULT 0,
    arv_locate_crypt_y              DOUBLE NOT NULL DEFAULT 0,
    arv_locate_name                 VARCHAR(100) NOT NULL DEFAULT '',
    arv_locate_address              VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_alternative_address  VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_memo                 VARCHAR(200) NOT NULL DEFAULT '',
    reg_user_id                     INT NOT NULL DEFAULT 0,
    reg_user_login_id               VARCHAR(50)  NOT NULL DEFAULT '',
    margin_cost                     INT NOT NULL DEFAULT 0,
    margin_vat                      INT NOT NULL DEFAULT 0,
    order_count_accept              INT NOT NULL DEFAULT 0,
    reg_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    upd_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
    KEY ix_shop_call_shop (shop_id, call_biz_date),
    KEY ix_shop_call_caller (shop_id, caller_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_call_product (
    nid                             BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    call_id                         BIGINT NOT NULL,
    view_seq                        INT NOT NULL DEFAULT 0,
    shop_product_group_code         VARCHAR(30)  NOT NULL DEFAULT '',
    shop_product_group_name         VARCHAR(100) NOT NULL DEFAULT '',
    shop_product_code               VARCHAR(30)  NOT NULL DEFAULT '',
    shop_product_name               VARCHAR(100) NOT NULL DEFAULT '',
    shop_product_memo               VARCHAR(200) NOT NULL DEFAULT '',
    shop_product_price              INT NOT NULL DEFAULT 0,
    shop_product_supply_price       INT NOT NULL DEFAULT 0,
    shop_product_qty                INT NOT NULL DEFAULT 0,
    shop_product_option_id          INT NOT NULL DEFAULT 0,
    shop_product_option_name        VARCHAR(100) NOT NULL DEFAULT '',
    shop_product_option_price       INT NOT NULL DEFAULT 0,
    KEY ix_call_product_call (call_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_cid (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    `signal`                VARCHAR(30)  NOT NULL DEFAULT '',
    call_flag               INT NOT NULL DEFAULT 0,
    caller_line             VARCHAR(30)  NOT NULL DEFAULT '',
    caller_id               VARCHAR(30)  NOT NULL DEFAULT '',
    caller_customer_id      INT NOT NULL DEFAULT 0,
    caller_customer_info    VARCHAR(500) NOT NULL DEFAULT '',
    caller_order_id         BIGINT NOT NULL DEFAULT 0,
    extra_data              INT NOT NULL DEFAULT 0,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    upd_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
    KEY ix_shop_cid_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- menu
CREATE TABLE shop_product_group (
    product_group_id        INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    product_group_parent_id INT NOT NULL DEFAULT 0,    -- 0 = major group
    product_group_name      VARCHAR(100) NOT NULL DEFAULT '',
    product_group_memo      VARCHAR(200) NOT NULL DEFAULT '',
    view_seq                INT NOT NULL DEFAULT 0,
    KEY ix_group_shop (shop_id, product_group_parent_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_product (
    product_id              INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    product_parent_id       INT NOT NULL DEFAULT 0,    -- minor group
    product_type            INT NOT NULL DEFAULT 0,    -- 0 basic, 1 side
    product_group_id        INT NOT NULL DEFAULT 0,    -- major group
    product_name            VARCHAR(100) NOT NULL DEFAULT '',
    product_price           INT NOT NULL DEFAULT 0,
    discount_percent        INT NOT NULL DEFAULT 0,
    discount_amount         INT NOT NULL DEFAULT 0,
    product_color           INT NOT NULL DEFAULT 0,    -- ARGB
    product_memo            VARCHAR(200) NOT NULL DEFAULT '',
    view_seq                INT NOT NULL DEFAULT 0,
    image_url               VARCHAR(300) NOT NULL DEFAULT '',
    keyword_00              VARCHAR(50) NOT NULL DEFAULT '',
    keyword_01              VARCHAR(50) NOT NULL DEFAULT '',
    keyword_02              VARCHAR(50) NOT NULL DEFAULT '',
    keyword_03              VARCHAR(50) NOT NULL DEFAULT '',
    keyword_04              VARCHAR(50) NOT NULL DEFAULT '',
    extra_flag              INT NOT NULL DEFAULT 0,
    KEY ix_product_shop (shop_id, product_group_id, product_parent_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_product_option (
    product_option_id       INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    shop_product_id         INT NOT NULL,
    option_name             VARCHAR(100) NOT NULL DEFAULT '',
    option_price            INT NOT NULL DEFAULT 0,
    memo                    VARCHAR(200) NOT NULL DEFAULT '',
    KEY ix_option_product (shop_id, shop_product_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- in-store tables
CREATE TABLE shop_table_order (
    torder_id                       BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    torder_biz_date                 INT NOT NULL DEFAULT 0,
    torder_state_cd                 INT NOT NULL DEFAULT 1,    -- 1 open, 2 completed
    shop_id                         INT NOT NULL,
    table_num                       INT NOT NULL,
    date_0                          DATETIME NULL,
    date_1                          DATETIME NULL,
    customer_cost                   INT NOT NULL DEFAULT 0,
    customer_cost_discount_amount   INT NOT NULL DEFAULT 0,
    customer_pay_type_cd            INT NOT NULL DEFAULT 0,
    reg_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_table_order_shop (shop_id, table_num, torder_state_cd)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_table_order_product (
    nid                             BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    torder_id                       BIGINT NOT NULL,
    view_seq                        INT NOT NULL DEFAULT 0,
    shop_product_group_code         VARCHAR(30)  NOT NULL DEFAULT '',
    shop_product_group_name         VARCHAR(100) NOT NULL DEFAULT '',
    shop_product_code               VARCHAR(30)  NOT NULL DEFAULT '',
    shop_product_name               VARCHAR(100) NOT NULL DEFAULT '',
    shop_product_memo               VARCHAR(200) NOT NULL DEFAULT '',
    shop_product_price              INT NOT NULL DEFAULT 0,
    shop_product_supply_price       INT NOT NULL DEFAULT 0,
    shop_product_qty                INT NOT NULL DEFAULT 0,
    shop_product_option_id          INT NOT NULL DEFAULT 0,
    shop_product_option_name        VARCHAR(100) NOT NULL DEFAULT '',
    shop_product_option_price       INT NOT NULL DEFAULT 0,
    KEY ix_table_product_order (torder_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- customers
CREATE TABLE customer (
    customer_id                 BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                     INT NOT NULL,
    state_cd                    INT NOT NULL DEFAULT 1,    -- 0 new, 1 existing, 2 blocked
    customer_name               VARCHAR(50)  NOT NULL DEFAULT '',
    customer_num                VARCHAR(30)  NOT NULL DEFAULT '',
    locate_crypt_x              DOUBLE NOT NULL DEFAULT 0,
    locate_crypt_y              DOUBLE NOT NULL DEFAULT 0,
    locate_name                 VARCHAR(100) NOT NULL DEFAULT '',
    locate_address              VARCHAR(200) NOT NULL DEFAULT '',
    locate_alternative_address  VARCHAR(200) NOT NULL DEFAULT '',
    locate_memo                 VARCHAR(200) NOT NULL DEFAULT '',
    tel_num                     VARCHAR(30)  NOT NULL DEFAULT '',
    order_count_accept          INT NOT NULL DEFAULT 0,
    reg_datetime                DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    upd_datetime                DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_customer_shop_tel (shop_id, tel_num)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE customer_upload_tmp (
    nid                         BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    login_key                   VARCHAR(64)  NOT NULL DEFAULT '',
    shop_id                     INT NOT NULL,
    tel_num                     VARCHAR(30)  NOT NULL DEFAULT '',
    locate_crypt_x              DOUBLE NOT NULL DEFAULT 0,
    locate_crypt_y              DOUBLE NOT NULL DEFAULT 0,
    locate_address              VARCHAR(200) NOT NULL DEFAULT '',
    locate_alternative_address  VARCHAR(200) NOT NULL DEFAULT '',
    customer_num                VARCHAR(30)  NOT NULL DEFAULT '',
    customer_name               VARCHAR(50)  NOT NULL DEFAULT '',
    locate_memo                 VARCHAR(200) NOT NULL DEFAULT '',
    order_count_accept          INT NOT NULL DEFAULT 0,
    reg_datetime                DATETIME NULL,
    upd_datetime                DATETIME NULL,
    KEY ix_customer_upload_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- messages / notices
CREATE TABLE talk_message (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    message_direction       INT NOT NULL,    -- 0 company→driver, 1 company→shop, 2 driver→company, 3 driver→shop, 4 shop→company, 5 shop→driver
    from_id                 INT NOT NULL DEFAULT 0,
    from_user_id            INT NOT NULL DEFAULT 0,
    to_id                   INT NOT NULL DEFAULT 0,
    to_user_id              INT NOT NULL DEFAULT 0,
    message_type_cd         INT NOT NULL DEFAULT 0,    -- 0 to target, 1 whole company, 2 company+subcompanies, 3 pop-up
    message_head            VARCHAR(200) NOT NULL DEFAULT '',
    message_body            VARCHAR(2000) NOT NULL DEFAULT '',
    is_read                 INT NOT NULL DEFAULT 0,
    read_user_id            INT NOT NULL DEFAULT 0,
    read_user_name          VARCHAR(50) NOT NULL DEFAULT '',
    read_datetime           DATETIME NULL,
    reg_user_id             INT NOT NULL DEFAULT 0,
    reg_user_name           VARCHAR(50) NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    message_config_flag     INT NOT NULL DEFAULT 0,    -- 1 = MOVE_CASH
    KEY ix_talk_to (message_direction, to_id),
    KEY ix_talk_from (message_direction, from_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE notice_board (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    company_id              INT NOT NULL,
    target_type_cd          INT NOT NULL DEFAULT 20,   -- 20 = shop
    target_shop_id          INT NOT NULL DEFAULT 0,    -- 0 = every shop in scope
    scope                   INT NOT NULL DEFAULT 1,    -- 1 company only, 2 company and its levels
    is_popup                INT NOT NULL DEFAULT 0,
    notice_head             VARCHAR(200) NOT NULL DEFAULT '',
    notice_body             TEXT NOT NULL,
    reg_user_name           VARCHAR(50) NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_notice_company (company_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE notice_read (
    nid                     BIGINT NOT NULL,
    shop_id                 INT NOT NULL,
    user_id                 INT NOT NULL DEFAULT 0,
    read_datetime           DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (nid, shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE system_message_to_client (
    nid                     INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    message_type_cd         INT NOT NULL DEFAULT 0,
    company_id              INT NOT NULL DEFAULT 0,    -- 0 = every company
    target_id               INT NOT NULL DEFAULT 0,    -- shop id, 0 = every shop
    option_flag             INT NOT NULL DEFAULT 0,
    message_head            VARCHAR(200) NOT NULL DEFAULT '',
    message_body            VARCHAR(2000) NOT NULL DEFAULT '',
    reg_user_name           VARCHAR(50) NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- cash point / card payment
CREATE TABLE shop_cash_point_request (
    req_id                  BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    company_id              INT NOT NULL,
    shop_id                 INT NOT NULL,
    account_bank_name       VARCHAR(50) NOT NULL DEFAULT '',
    account_num             VARCHAR(50) NOT NULL DEFAULT '',
    account_person_name     VARCHAR(50) NOT NULL DEFAULT '',
    old_cash_point_amount   INT NOT NULL DEFAULT 0,
    req_cash_point_amount   INT NOT NULL DEFAULT 0,
    reg_company_id          INT NOT NULL DEFAULT 0,
    reg_company_name        VARCHAR(100) NOT NULL DEFAULT '',
    reg_company_user_id     INT NOT NULL DEFAULT 0,
    reg_company_user_name   VARCHAR(50) NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    reg_memo                VARCHAR(500) NOT NULL DEFAULT '',
    proc_state              INT NOT NULL DEFAULT 0,    -- 0 request, 1 sent, 2 hold, 8 cancel, 9 delete
    proc_company_id         INT NOT NULL DEFAULT 0,
    proc_company_name       VARCHAR(100) NOT NULL DEFAULT '',
    proc_company_user_id    INT NOT NULL DEFAULT 0,
    proc_company_user_name  VARCHAR(50) NOT NULL DEFAULT '',
    proc_datetime           DATETIME NULL,
    proc_memo               VARCHAR(500) NOT NULL DEFAULT '',
    KEY ix_cash_request_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE pg_card_pay_request_kicc (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    login_key               VARCHAR(64) NOT NULL DEFAULT '',
    shop_id                 INT NOT NULL DEFAULT 0,
    reg_user_type_cd        INT NOT NULL DEFAULT 0,
    reg_user_id             INT NOT NULL DEFAULT 0,
    req_agency_cd           INT NOT NULL DEFAULT 0,
    req_tr_cd               VARCHAR(20)  NOT NULL DEFAULT '',
    req_order_no            VARCHAR(50)  NOT NULL DEFAULT '',
    req_product_nm          VARCHAR(100) NOT NULL DEFAULT '',
    req_product_amt         VARCHAR(20)  NOT NULL DEFAULT '',
    req_card_amt            VARCHAR(20)  NOT NULL DEFAULT '',
    req_noint               VARCHAR(10)  NOT NULL DEFAULT '',
    req_card_cd             VARCHAR(10)  NOT NULL DEFAULT '',
    req_card_no             VARCHAR(30)  NOT NULL DEFAULT '',
    req_expire_date         VARCHAR(10)  NOT NULL DEFAULT '',
    req_install_period      VARCHAR(10)  NOT NULL DEFAULT '',
    req_password            VARCHAR(10)  NOT NULL DEFAULT '',
    req_auth_value          VARCHAR(30)  NOT NULL DEFAULT '',
    req_user_type           VARCHAR(10)  NOT NULL DEFAULT '',
    req_memb_user_no        VARCHAR(50)  NOT NULL DEFAULT '',
    req_user_id             VARCHAR(50)  NOT NULL DEFAULT '',
    req_user_nm             VARCHAR(50)  NOT NULL DEFAULT '',
    req_user_email          VARCHAR(100) NOT NULL DEFAULT '',
    req_user_phone1         VARCHAR(30)  NOT NULL DEFAULT '',
    req_mgr_txtype          VARCHAR(10)  NOT NULL DEFAULT '',
    req_org_cno             VARCHAR(50)  NOT NULL DEFAULT '',
    req_mgr_amt             VARCHAR(20)  NOT NULL DEFAULT '',
    req_mgr_msg             VARCHAR(200) NOT NULL DEFAULT '',
    result_cd               VARCHAR(10)  NOT NULL DEFAULT '',
    result_msg              VARCHAR(200) NOT NULL DEFAULT '',
    r_cno                   VARCHAR(50)  NOT NULL DEFAULT '',
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    proc_datetime           DATETIME NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- every change of shop.point_amount (credits from card charges, debits from withdraw requests)
CREATE TABLE shop_cash_ledger (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    amount                  INT NOT NULL,              -- + credit / - debit
    balance_after           INT NOT NULL DEFAULT 0,
    reason                  VARCHAR(100) NOT NULL DEFAULT '',
    ref_id                  BIGINT NOT NULL DEFAULT 0,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY ix_cash_ledger_shop (shop_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- terms
CREATE TABLE terms (
    terms_nid               BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    term_user_type_flag     INT NOT NULL DEFAULT 0,    -- bit 2 = shop user
    extra_flag              INT NOT NULL DEFAULT 0,
    terms_type_cd           INT NOT NULL DEFAULT 0,    -- ≠ 0 = mandatory
    terms_url               VARCHAR(300) NOT NULL DEFAULT '',
    terms_title             VARCHAR(200) NOT NULL DEFAULT '',
    terms_version           INT NOT NULL DEFAULT 1,
    start_datetime          DATETIME NOT NULL,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE terms_agreement (
    terms_nid               BIGINT NOT NULL,
    shop_id                 INT NOT NULL,
    user_id                 INT NOT NULL,
    agreed_datetime         DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (terms_nid, shop_id, user_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- receipt parser configuration and logs
CREATE TABLE bill (
    bill_code               INT NOT NULL PRIMARY KEY,
    bill_name               VARCHAR(100) NOT NULL DEFAULT '',
    min_app_version         VARCHAR(30)  NOT NULL DEFAULT '',
    is_use                  INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE bill_package (
    package_id              INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    bill_code               INT NOT NULL,
    package_name            VARCHAR(100) NOT NULL DEFAULT '',
    package_extern_code     VARCHAR(50)  NOT NULL DEFAULT '',
    package_sequence        INT NOT NULL DEFAULT 0,
    package_json            MEDIUMTEXT NOT NULL,
    KEY ix_bill_package_bill (bill_code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE order_parsing_data_log (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    app_version             VARCHAR(30) NOT NULL DEFAULT '',
    order_input_type        VARCHAR(30) NOT NULL DEFAULT '',
    data                    MEDIUMTEXT NOT NULL,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE bill_parsing_result_log (
    nid                             BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    bill_nid                        BIGINT NOT NULL DEFAULT 0,
    shop_id                         INT NOT NULL,
    app_version                     VARCHAR(30)  NOT NULL DEFAULT '',
    bill_code                       INT NOT NULL DEFAULT 0,
    package_id                      INT NOT NULL DEFAULT -1,
    is_valid                        INT NOT NULL DEFAULT 0,
    arv_person_tel_num              VARCHAR(20)  NOT NULL DEFAULT '',
    arv_locate_address              VARCHAR(200) NOT NULL DEFAULT '',
    arv_locate_alternative_address  VARCHAR(200) NOT NULL DEFAULT '',
    customer_cost                   VARCHAR(20)  NOT NULL DEFAULT '',
    call_datetime                   VARCHAR(30)  NOT NULL DEFAULT '',
    customer_pay_type_cd            VARCHAR(1)   NOT NULL DEFAULT '',
    shop_request_memo               VARCHAR(200) NOT NULL DEFAULT '',
    reg_datetime                    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE shop_extend_data_error_log (
    nid                     BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shop_id                 INT NOT NULL,
    extern_code             VARCHAR(50) NOT NULL DEFAULT '',
    error_message           VARCHAR(1000) NOT NULL DEFAULT '',
    error_text              MEDIUMTEXT NOT NULL,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- sync job log (pushed by the sync server as PK_JOBLOG)
CREATE TABLE job_log (
    job_id                  BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    job_target              INT NOT NULL DEFAULT 0,
    job_type                INT NOT NULL,
    company_level_0_id      INT NOT NULL DEFAULT 0,
    company_level_1_id      INT NOT NULL DEFAULT 0,
    company_level_2_id      INT NOT NULL DEFAULT 0,
    company_level_3_id      INT NOT NULL DEFAULT 0,
    company_level_4_id      INT NOT NULL DEFAULT 0,
    company_parent_id       INT NOT NULL DEFAULT 0,
    company_id              INT NOT NULL DEFAULT 0,
    shop_id                 INT NOT NULL DEFAULT 0,
    data_key                BIGINT NOT NULL DEFAULT 0,
    data_0                  INT NOT NULL DEFAULT 0,
    data_1                  INT NOT NULL DEFAULT 0,
    data_2                  INT NOT NULL DEFAULT 0,
    data_3                  INT NOT NULL DEFAULT 0,
    data_4                  INT NOT NULL DEFAULT 0,
    data_5                  INT NOT NULL DEFAULT 0,
    data_6                  INT NOT NULL DEFAULT 0,
    data_7                  INT NOT NULL DEFAULT 0,
    data_8                  INT NOT NULL DEFAULT 0,
    data_9                  INT NOT NULL DEFAULT 0,
    reg_datetime            DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------- address search (GET /map/search of the stand-in server)
CREATE TABLE map_address (
    id                      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    x                       DOUBLE NOT NULL,           -- longitude
    y                       DOUBLE NOT NULL,           -- latitude
    address                 VARCHAR(200) NOT NULL DEFAULT '',
    road_address            VARCHAR(200) NOT NULL DEFAULT '',
    name                    VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;
