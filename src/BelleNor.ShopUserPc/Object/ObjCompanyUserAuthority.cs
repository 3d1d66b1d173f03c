/*
 * Holds a company user's permissions as two 40-byte bit sets: a mask saying which bits are in
 * force, and data saying which are granted. Each TYPE value is a bit number, stored at byte
 * value/8, bit value%8 counting from the low bit. Callers load both sets with a setAuthorityData
 * overload, then query with isHaveAuthority, which needs both the mask bit and the data bit set.
 * setHaveAuthority and setToggleAuthority edit only the data bits.
 */
using System;
using System.Linq;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjCompanyUserAuthority
    {
        /// <summary>
        /// Values are bit numbers, not sequential indexes; for example COMPANY_MOBILE_CERTIFY = 91
        /// lives in byte 11, bit 3, and the gaps between groups are bits no value names.
        /// </summary>
        public enum TYPE
        {
            ORDER_TAB = 30,
            ORDER_OBJ_LIST = 31, ORDER_OBJ_INSERT = 32, ORDER_OBJ_UPDATE = 33,
            ORDER_OBJ_STATE_CHANGE = 34, ORDER_EXCEL_EXPORT = 35,	ORDER_CALL_LIST = 36,

            DRIVER_TAB = 40	,                // 40
            DRIVER_OBJ_LIST = 41, DRIVER_OBJ_INSERT = 42, DRIVER_OBJ_UPDATE = 43,
            DRIVER_OBJ_STATE_CHANGE = 44, DRIVER_EXCEL_EXPORT = 45,
            COMPANY_USER_TAB = 50,	        // 50
            COMPANY_USER_OBJ_LIST = 51, COMPANY_USER_OBJ_INSERT = 52, COMPANY_USER_OBJ_UPDATE = 53,
            COMPANY_USER_OBJ_STATE_CHANGE = 54, COMPANY_USER_EXCEL_EXPROT = 55,

            SHOP_TAB = 60,                // 60
            SHOP_OBJ_LIST = 61, SHOP_OBJ_INSERT = 62, SHOP_OBJ_UPDATE = 63,
            SHOP_OBJ_STATE_CHANGE = 64, SHOP_EXCEL_EXPROT = 65,

            CUSTOMER_TAB = 70,                // 70
            CUSTOMER_OBJ_LIST = 71, CUSTOMER_OBJ_INSERT = 72, CUSTOMER_OBJ_UPDATE = 73,
            CUSTOMER_EXCEL_EXPORT = 74,

            COMPANY_TAB = 80,           // 80
            COMPANY_OBJ_LIST = 81, COMPANY_OBJ_INSERT = 82, COMPANY_OBJ_UPDATE = 83,
            COMPANY_USER = 84,      // 84
            COMPANY_BOARD_REQUEST = 85, COMPANY_REPORT = 86, COMPANY_POINT_MONEY = 87,
            COMPANY_POINT_MONEY_REQUEST = 88, COMPANY_EXCEL_EXPORT = 89,
            COMPANY_PC_CERTIFY = 90, COMPANY_MOBILE_CERTIFY = 91,

            NOTICE_TAB = 100,
            NOTICE_OBJ_LIST = 101, NOTICE_OBJ_INSERT = 102, NOTICE_OBJ_UPDATE = 103,
            NOTICE_EXCEL_EXPORT = 104,

            SMS_TAB = 150,      // 150

            RUNNING_TAB = 180,
            RUNNING_COMPANY_USER_AUTHORITY_LEVEL = 181
        }

        /// <summary>
        /// Bytes per set, giving bit numbers 0 to 319, so every TYPE value up to 181 fits.
        /// </summary>
        public const int AUTHORITY_DATA_LEN = 40;

        // 회사관리자 권한 설정
        private Byte[] m_authority_mask = new Byte[AUTHORITY_DATA_LEN];         // 권한 체크 마스크
        private Byte[] m_authority_data = new Byte[AUTHORITY_DATA_LEN];         // 권한 설정
        public void setAuthorityData( Byte[] _authority_mask, Byte[] _authority_data )
        {
            // Clearing first means a short or null input leaves the rest zero, e.g. a 10-byte mask
            // leaves bytes 10 to 39 clear; inputs longer than 40 bytes are cut to 40.
            Array.Clear(m_authority_mask, 0, m_authority_mask.Length);
            Array.Clear(m_authority_data, 0, m_authority_data.Length);

            if( _authority_mask != null )
            {
                Array.Copy(_authority_mask, m_authority_mask, Math.Min(_authority_mask.Length, m_authority_mask.Length));
            }
            if (_authority_data != null)
            {
                Array.Copy(_authority_data, m_authority_data, Math.Min(_authority_data.Length, m_authority_data.Length));
            }
        }
        // 회사관리자 권한 설정
        public void setAuthorityData( Byte[] _authority_data )
        {
            // With no mask supplied, every bit is put in force, so the data alone decides each
            // permission.
            for( int i = 0; i < m_authority_mask.Length; i++ )
            {
                m_authority_mask[i] = 0xFF;
            }
            Array.Clear(m_authority_data, 0, m_authority_data.Length);
            if (_authority_data != null)
            {
                Array.Copy(_authority_data, m_authority_data, Math.Min(_authority_data.Length, m_authority_data.Length));
            }
        }
        // 회사관리자 권한 읽기
        public Byte[] getAuthorityData()
        {
            // Returns the stored array itself, so writes by the caller change this object's
            // permissions.
            return m_authority_data;
        }
        // 권한 유무 확인
        public bool isHaveAuthority(TYPE _authority_type)
        {
            int v_bit_num = (int)_authority_type;
            // Only this overload checks the range: a negative value or one of 320 or more gives
            // false instead of indexing past the arrays.
            if (0 > v_bit_num || (8 * m_authority_data.Length) <= v_bit_num)
            {
                return false;
            }
            return isHaveAuthority(v_bit_num);
        }
        public bool isHaveAuthority(int _bit_num)
        {
            // A bit whose mask is clear reads as not granted, whatever the data byte holds.
            if (!isHaveMask(_bit_num))
            {
                return false;
            }
            int v_byte_array_idx = _bit_num / 8;        // 바이트 단위
            int v_sh_cnt = _bit_num % 8;                // 비트 단위
            // For bit 32, the index is 4 and the shift 0, so the low bit of data byte 4 decides.
            int v_masked = ( m_authority_data[v_byte_array_idx] >> v_sh_cnt ) & 0x01;
            return (1 == v_masked) ? true : false;
        }
        // 마스크 유무 확인
        public bool isHaveMask( int _bit_num )
        {
            int v_byte_array_idx = _bit_num / 8;        // 바이트 단위
            int v_sh_cnt = _bit_num % 8;                // 비트 단위
            int v_masked = (m_authority_mask[v_byte_array_idx] >> v_sh_cnt) & 0x01;
            return (1 == v_masked) ? true : false;
        }
        // 권한 설정 ( _bit_num : getAuthotity*** 함수로 얻어온다 )
        public void setHaveAuthority( int _bit_num, bool _is_have )
        {
            int v_byte_array_idx = _bit_num / 8;        // 바이트 단위
            int v_sh_cnt = _bit_num % 8;                // 비트 단위
            byte temp = m_authority_data[v_byte_array_idx];
            byte v_masked = temp;
            if (_is_have)
            {
                // With shift 3, OR with 0x08 sets that bit and leaves the other seven unchanged.
                v_masked = (byte)(temp | (0x01 << v_sh_cnt));
            }
            else
            {
                // With shift 3, 0xff ^ 0x08 is 0xF7, so the AND clears only that bit.
                v_masked = (byte)(temp & ( 0xff ^ (0x01 << v_sh_cnt)));
            }
            m_authority_data[v_byte_array_idx] = v_masked;
        }
        // + 반대로 변경
        public bool setToggleAuthority( int _bit_num )
        {
            // The current state is read through the mask, so when the mask bit is clear this
            // always writes 1 and returns true, while isHaveAuthority still reports false.
            bool v_is_have = !isHaveAuthority(_bit_num);
            setHaveAuthority(_bit_num, v_is_have);
            return v_is_have;
        }
    }
}
