/*
 * Checks three shared pieces of the program against live storage. An order is saved, loaded back
 * field by field, then edited and reloaded. The duplicate check for linked orders is tried before
 * and after a save. Map searches are run by address, by keyword and by coordinate. Device settings
 * are written, the static cache is cleared, and the values are read back from the settings file.
 * Each saved order and each settings section carries a fresh GUID, so a rerun cannot meet rows
 * left by an earlier run. The [Collection] attribute keeps xUnit from running this class in
 * parallel with other classes in the "program" collection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using Xunit;

namespace ShopUserPc.Tests
{
    // The rules the program's shared objects rest on: ObjOrder's save/load, ModelWebMapSearchAPI over the seeded
    // map_address rows, ModelDevice's per-PC settings file.
    [Collection("program")]
    public class OrderMapDeviceTests
    {
        /// <summary>A receipt-linked order as the capture fills it (FormMain: LINK_ETC, extern code and data).</summary>
        private static ObjOrder NewLinkedOrder(string _extern_data)
        {
            // call_datetime is built from the current time with the milliseconds cut off, so the
            // exact equality checked after loading only compares whole seconds.
            var order = new ObjOrder
            {
                state_cd = 2,
                customer_name = "왕복 테스트",
                arv_person_tel_num = "010-4444-5555",
                arv_person_memo = "문 앞에 두세요",
                arv_locate_name = "코엑스",
                arv_locate_address = "서울특별시 강남구 삼성동 159",
                arv_locate_alternative_address = "서울특별시 강남구 영동대로 513",
                arv_locate_memo = "B1 푸드코트",
                arv_locate_crypt_x = 127.059,
                arv_locate_crypt_y = 37.5116,
                customer_cost = 23000,
                customer_pay_type_cd = 1,
                memo = "수저 빼주세요",
                call_datetime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second),
                extern_code = "POS7",
                extern_data_string = _extern_data,
            };
            // The test later masks order_flag with LINK_MASK and expects exactly LINK_ETC, so the
            // link bits set here must survive the round trip.
            order.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
            return order;
        }

        [Fact]
        public void OrderComesBackAsSavedAndAnEditIsKept()
        {
            // The extern data is unique per run, so the save cannot clash with an order stored by
            // an earlier run.
            ObjOrder saved = NewLinkedOrder("RT-" + Guid.NewGuid().ToString("N"));
            // A ResultCode of 1 is what every save in this class treats as success.
            Assert.Equal(1, saved.saveToDB(1, 1).ResultCode);

            var loaded = new ObjOrder();
            Assert.True(loaded.loadFromDB(saved.order_id));
            Assert.Equal(saved.order_id, loaded.order_id);
            // NewLinkedOrder never sets shop_id or reg_user_login_id, so the expected 2001 and
            // "shop01" must be filled in while the order is saved.
            Assert.Equal(2001, loaded.shop_id);
            Assert.Equal(2, loaded.state_cd);
            Assert.Equal((int)ObjOrder.ORDER_FLAG.LINK_ETC, loaded.order_flag & (int)ObjOrder.ORDER_FLAG.LINK_MASK);
            Assert.Equal("왕복 테스트", loaded.customer_name);
            Assert.Equal("010-4444-5555", loaded.arv_person_tel_num);
            Assert.Equal("문 앞에 두세요", loaded.arv_person_memo);
            Assert.Equal("코엑스", loaded.arv_locate_name);
            Assert.Equal("서울특별시 강남구 삼성동 159", loaded.arv_locate_address);
            Assert.Equal("서울특별시 강남구 영동대로 513", loaded.arv_locate_alternative_address);
            Assert.Equal("B1 푸드코트", loaded.arv_locate_memo);
            // Coordinates are doubles, so they are compared to 6 decimal places instead of with
            // exact equality.
            Assert.Equal(127.059, loaded.arv_locate_crypt_x, 6);
            Assert.Equal(37.5116, loaded.arv_locate_crypt_y, 6);
            Assert.Equal(23000, loaded.customer_cost);
            Assert.Equal(1, loaded.customer_pay_type_cd);
            Assert.Equal("수저 빼주세요", loaded.memo);
            Assert.Equal(saved.call_datetime, loaded.call_datetime);
            Assert.Equal("POS7", loaded.extern_code);
            Assert.Equal(saved.extern_data_string, loaded.extern_data_string);
            Assert.Equal("shop01", loaded.reg_user_login_id);

            // an edit of the loaded order (order_id set): ResultValue is the order's state
            loaded.customer_cost = 25000;
            loaded.arv_locate_memo = "정문";
            // Because order_id is already set, this save changes the existing row instead of
            // creating a new one.
            ObjProcedureResult edited = loaded.saveToDB(1, 1);
            Assert.Equal(1, edited.ResultCode);
            Assert.Equal(2, edited.ResultValue);
            // The edit keeps the same id; a new id here would mean the edit had created a second
            // order.
            Assert.Equal(saved.order_id, loaded.order_id);

            var reloaded = new ObjOrder();
            Assert.True(reloaded.loadFromDB(saved.order_id));
            Assert.Equal(25000, reloaded.customer_cost);
            Assert.Equal("정문", reloaded.arv_locate_memo);

            // An id with no row makes loadFromDB return false rather than throw.
            Assert.False(new ObjOrder().loadFromDB(987654321));
        }

        [Fact]
        public void SameExternOrderIsFoundOnlyForTheSameLinkAndData()
        {
            string extern_data = "DUP-" + Guid.NewGuid().ToString("N");
            // With a fresh GUID, nothing matches before the save.
            Assert.False(ObjOrder.isHaveSameExternOrderFromDB((int)ObjOrder.ORDER_FLAG.LINK_ETC, extern_data));

            Assert.Equal(1, NewLinkedOrder(extern_data).saveToDB(1, 1).ResultCode);

            Assert.True(ObjOrder.isHaveSameExternOrderFromDB((int)ObjOrder.ORDER_FLAG.LINK_ETC, extern_data));
            // A match needs both the same link flag and the same extern data; the same data under
            // LINK_BAEMIN does not count.
            Assert.False(ObjOrder.isHaveSameExternOrderFromDB((int)ObjOrder.ORDER_FLAG.LINK_BAEMIN, extern_data));
            // Empty extern data does not match even though a LINK_ETC order now exists.
            Assert.False(ObjOrder.isHaveSameExternOrderFromDB((int)ObjOrder.ORDER_FLAG.LINK_ETC, ""));
        }

        [Fact]
        public void MapSearchFindsAddressKeywordAndCoordinate()
        {
            // The search object is one shared instance.
            ModelWebMapSearchAPI map = ModelWebMapSearchAPI.Instance;
            const double shop_x = 127.0365, shop_y = 37.5006;

            // ControllerOrderLocateFinder: the typed text (with a detail part) and the road-name address apart
            List<ObjWebMapSearchResult> address = map.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Address, shop_x, shop_y,
                "서울특별시 강남구 테헤란로 156 3층", "서울특별시 강남구 테헤란로 156");
            // The typed text has a detail part after the road address, and the search returns it
            // on its own as address_detail ("3층"). The result also carries the lot-number address
            // and the coordinates of the road address.
            ObjWebMapSearchResult found = Assert.Single(address);
            Assert.Equal("서울특별시 강남구 역삼동 736-1", found.address);
            Assert.Equal(127.0365, found.x, 6);
            Assert.Equal(37.5006, found.y, 6);
            Assert.Equal("3층", found.address_detail);

            // FormPopupAddressSearch: a building name, nearest first
            List<ObjWebMapSearchResult> keyword = map.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Keyword, shop_x, shop_y, "코엑스", "", true);
            // Exactly one row is expected to match the building name, and it carries the road
            // address.
            Assert.Equal("서울특별시 강남구 영동대로 513", Assert.Single(keyword).road_address);

            // the order dialogs: the place at a map point
            List<ObjWebMapSearchResult> coord = map.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Coord, 127.0590, 37.5116);
            // These are the arrival coordinates the order fixture uses, and the search returns
            // that place's name.
            Assert.Equal("코엑스", Assert.Single(coord).name);

            // nothing typed, nothing found: empty lists, never null
            Assert.Empty(map.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Address, shop_x, shop_y, "  ", ""));
            // The random suffix makes sure no seeded row can match.
            Assert.Empty(map.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Keyword, shop_x, shop_y, "없는건물명" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void DeviceSettingsKeepTheirValuesPerSectionAndLoginThroughTheFile()
        {
            var device = new ModelDevice();
            // Each run uses its own section name, so leftover values from another run cannot turn
            // up.
            string section = "TEST_" + Guid.NewGuid().ToString("N");
            try
            {
                // Before anything is written, each reader gives back its default, including the
                // overload that takes a login.
                Assert.Equal("기본", device.readConfigString(section, "port", "기본"));
                Assert.Equal(7, device.readConfigInt(section, "speed", 7));
                Assert.Equal(3, device.readConfigInt(section, "shop01", "speed", 3));

                // The value holds CR LF, '=' and a backslash, which tests that writing to the file
                // and reading it back keeps it unchanged.
                device.writeConfigString(section, "port", "COM3=9600\r\n둘째 줄 \\끝");
                // The key itself contains '=', which must not be taken as the start of the value.
                device.writeConfigString(section, "a=b", "키에 등호");
                // A value written as a long is read back below through readConfigInt.
                device.writeConfigLong(section, "speed", 19200);
                // The overloads that take a login keep a separate value for each login under the
                // same section.
                device.writeConfigString(section, "shop01", "port", "COM5");
                device.writeConfigString(section, "shop02", "port", "COM6");
                // This key holds text that is not a number, for the default check below.
                device.writeConfigString(section, "other", "ignored");

                // as the next start reads them: from the file
                typeof(ModelDevice).GetField("m_sections", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

                // The static m_sections cache has just been cleared, so these reads have to load
                // the values from the file again.
                Assert.Equal("COM3=9600\r\n둘째 줄 \\끝", device.readConfigString(section, "port", ""));
                Assert.Equal("키에 등호", device.readConfigString(section, "a=b", ""));
                Assert.Equal(19200, device.readConfigInt(section, "speed", 0));
                Assert.Equal("COM5", device.readConfigString(section, "shop01", "port", ""));
                Assert.Equal("COM6", device.readConfigString(section, "shop02", "port", ""));
                // A section that was never written still gives the default.
                Assert.Equal("기본", device.readConfigString("TEST_OTHER_" + section, "port", "기본"));
                // a non-number reads as the default
                Assert.Equal(4, device.readConfigInt(section, "other", 4));
            }
            finally
            {
                // Cleanup runs in finally, so a failed assert still removes the sections for each
                // login and the one without a login ("").
                device.deleteSection(section, "shop01");
                device.deleteSection(section, "shop02");
                device.deleteSection(section, "");
            }
        }
    }
}
