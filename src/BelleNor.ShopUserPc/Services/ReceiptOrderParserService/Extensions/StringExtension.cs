/*
 * Converts a hex string to bytes two characters at a time, so "1A2B" gives 0x1A, 0x2B; an
 * odd-length string makes Substring throw.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class StringExtension
    {
        public static IEnumerable<byte> HexToBytes(this string hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2).PadLeft(4, '0'), 16)).ToArray();
        }
    }
}
