/*
 * Tests the shared helper library through its static and extension methods: money and number
 * formatting and parsing, dashing phone numbers, DataRow readers and writers that tolerate nulls
 * and missing columns, enum attribute lookups and a fixed-size pooled queue. Every fact builds its
 * inputs in memory and needs no database, window or fixture.
 */
using System;
using System.ComponentModel;
using System.Data;
using BelleNor.ShopUserPc.Attributes;
using BelleNor.ShopUserPc.Helper;
using Lanlabex.Utility;
using Xunit;

namespace ShopUserPc.Tests
{
    public class KnUtilTests
    {
        [Fact]
        public void MoneyIsFormattedAndReadBack()
        {
            // formatMoney groups thousands with commas for int, long and a numeric string passed
            // as object. In the other direction, formatInt32FromMoneyFormat pulls the number out
            // of surrounding text, keeps a leading minus, and gives 0 when the text holds no
            // digits.
            Assert.Equal("12,000", KnUtil.formatMoney(12000));
            Assert.Equal("-3,000", (-3000L).formatMoney());
            Assert.Equal("1,234,567", KnUtil.formatMoney((object)"1234567"));
            Assert.Equal(12000, KnUtil.formatInt32FromMoneyFormat("합계 12,000원"));
            Assert.Equal(-3000, KnUtil.formatInt32FromMoneyFormat("-3,000"));
            Assert.Equal(0, KnUtil.formatInt32FromMoneyFormat("무료"));
        }

        [Fact]
        public void NumbersAndDatesParseOrFallBack()
        {
            // parseInt32 accepts thousands separators and truncates a decimal string ("3.7" gives
            // 3). Unreadable text and DBNull come back as 0 instead of throwing.
            Assert.Equal(1234, KnUtil.parseInt32("1,234"));
            Assert.Equal(3, "3.7".parseInt32());
            Assert.Equal(0, KnUtil.parseInt32("abc"));
            Assert.Equal(0, KnUtil.parseInt32((object)DBNull.Value));
            Assert.Equal(9000000000L, KnUtil.parseInt64("9000000000"));
            Assert.Equal(37.5, KnUtil.parseDouble("37.5"));
            // An unreadable date falls back to DateTime.MinValue, and formatDateTimeYMD turns that
            // same MinValue back into an empty string.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), KnUtil.parseDateTime("2024-03-05 14:30"));
            Assert.Equal(DateTime.MinValue, KnUtil.parseDateTime("어제"));
            // getIntDateYMD packs year × 10000 + month × 100 + day and drops the time of day, so
            // 23:59 still gives that day's number.
            Assert.Equal(20240305, KnUtil.getIntDateYMD(new DateTime(2024, 3, 5, 23, 59, 0)));
            Assert.Equal("", KnUtil.formatDateTimeYMD(DateTime.MinValue, true));
            Assert.Equal("2024-03-05", KnUtil.formatDateTimeYMD(new DateTime(2024, 3, 5, 8, 0, 0), true));
            // parseNormalString removes whitespace and control characters inside the text as well
            // as at its ends.
            Assert.Equal("abc", KnUtil.parseNormalString(" a\tb\u0001c "));
        }

        [Fact]
        public void PhoneNumbersGetTheirDashes()
        {
            // formatTelNumber strips non-digits (a ")" separator too) and splits by prefix and
            // length. An 11-digit mobile number goes 3-4-4, "02" numbers go 2-4-4 or 2-3-4, other
            // area codes 3-3-4, eight digits 4-4, and too few digits are left as they are.
            Assert.Equal("010-1234-5678", KnUtil.formatTelNumber("01012345678"));
            Assert.Equal("02-1234-5678", KnUtil.formatTelNumber("02)1234-5678"));
            Assert.Equal("02-123-4567", KnUtil.formatTelNumber("021234567"));
            Assert.Equal("031-123-4567", KnUtil.formatTelNumber("0311234567"));
            Assert.Equal("1588-1234", KnUtil.formatTelNumber("15881234"));
            Assert.Equal("123", KnUtil.formatTelNumber("123"));
            Assert.Equal("01012345678", KnUtil.getDigitString("010-1234-5678 (휴대폰)"));
            Assert.Equal("0101", "0101234".TakeLeft(4));
            Assert.Equal("", ((string)null).TakeLeft(4));
        }

        /// <summary>
        /// The gap between 0 and 3 lets the tests tell stored values apart from member positions.
        /// </summary>
        private enum State { WAIT = 0, RUN = 3 }

        [Fact]
        public void RowReadersTolerateNullsAndMissingColumns()
        {
            var table = new DataTable();
            // insureTableColumn only adds a column that is missing, so the second call for
            // state_cd keeps the int column it already has.
            KnUtil.insureTableColumn(ref table, "state_cd", typeof(int));
            KnUtil.insureTableColumn(ref table, "state_cd", typeof(string));
            KnUtil.insureTableColumn(ref table, "name", typeof(string));
            KnUtil.insureTableColumn(ref table, "reg_datetime", typeof(DateTime));
            Assert.Equal(typeof(int), table.Columns["state_cd"].DataType);
            DataRow row = table.NewRow();

            // A new row holds DBNull everywhere. The readers return the type's default (0, "",
            // MinValue, false), and a column name the table lacks reads as that default too.
            Assert.Equal(0, row.getDataRowInt32("state_cd"));
            Assert.Equal("", row.getDataRowString("name"));
            Assert.Equal(DateTime.MinValue, KnUtil.getDataRowDateTime(row, "reg_datetime"));
            Assert.Equal(0, KnUtil.getDataRowInt64(row, "no_such_column"));
            Assert.False(KnUtil.getDataRowBoolean(row, "no_such_column"));

            // setDataRowData converts to the column's type: the enum is stored as 3, the int as
            // "42", and the date text is parsed. A column the table lacks is expected to be
            // ignored without an exception.
            row.setDataRowData("state_cd", State.RUN);
            row.setDataRowData("name", 42);
            row.setDataRowData("reg_datetime", "2024-03-05 14:30");
            row.setDataRowData("no_such_column", 1);
            Assert.Equal(3, row.getDataRowInt32("state_cd"));
            Assert.Equal("42", row.getDataRowString("name"));
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), row.getDataRowDateTime("reg_datetime"));
        }

        /// <summary>
        /// A carries every attribute, B only a display name and a tenant key, and C none, so the
        /// fallbacks can be checked.
        /// </summary>
        private enum Tenant
        {
            [Description("영웅배송"), ApplicationTenantKey("KEY_A"), ApplicationTitle("TitleA"), ApplicationCopyRights("(C)A")]
            A,
            [EnumDisplayName("나 모드"), ApplicationTenantKey("KEY_B")]
            B,
            C,
        }

        [Fact]
        public void EnumAttributesNameTheTenant()
        {
            // With no attribute, the tenant key lookup gives "" and the display name falls back to
            // the member's own name. GetOrderedList returns the members in value order.
            Assert.Equal("KEY_A", EnumHelper.GetApplicationTenantKey(Tenant.A));
            Assert.Equal("TitleA", Tenant.A.GetApplicationTitle());
            Assert.Equal("(C)A", Tenant.A.GetApplicationCopyRights());
            Assert.Equal("영웅배송", Tenant.A.GetDescription());
            Assert.Equal("나 모드", EnumHelper.GetEnumDisplayName(Tenant.B));
            Assert.Equal("", Tenant.C.GetApplicationTenantKey());
            Assert.Equal("C", Tenant.C.GetEnumDisplayName());
            Assert.Equal(new System.Collections.Generic.List<State> { State.WAIT, State.RUN }, EnumHelper.GetOrderedList<State>());
        }

        /// <summary>
        /// The slot the queue recycles: initObj resets it and copyObj copies another slot's value.
        /// </summary>
        private class Slot : IKnRecycleObj<Slot>
        {
            public int value;
            public void initObj() { value = 0; }
            public void copyObj(Slot _src) { value = _src.value; }
        }

        [Fact]
        public void PooledQueueHandsOutSlotsInOrderUntilFull()
        {
            // With capacity 2, create hands out the next free slot and returns null when both are
            // taken. pop returns slots first in, first out and false when empty. Each pop frees a
            // slot, so create works again afterwards.
            var queue = new KnPooledQueue<Slot>(2);
            queue.create().value = 1;
            queue.create().value = 2;
            Assert.Null(queue.create());

            Slot read = null;
            Assert.True(queue.pop(ref read));
            Assert.Equal(1, read.value);
            queue.create().value = 3;
            Assert.True(queue.pop(ref read));
            Assert.Equal(2, read.value);
            Assert.True(queue.pop(ref read));
            Assert.Equal(3, read.value);
            Assert.False(queue.pop(ref read));
        }
    }
}
