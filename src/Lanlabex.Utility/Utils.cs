/*
 * Splits a Korean address into a region-and-street prefix with its lot or building number, and the
 * remaining detail. It does this by matching one start-anchored alternation of patterns.
 * SplitAddress does the splitting, and FillAddr calls it twice to join the prefix of one address
 * to the detail part of another. The pattern arrays are static and only read.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace Lanlabex.Utility
{
    internal sealed class Utils
    {
        /// <summary>
        /// Prefixes that end at a lot-based district (동, 가 or 리); [0-힣] runs from the digit zero to
        /// the last Hangul syllable, so it also admits digits and Latin letters.
        /// </summary>
        private static string[] _legacyAddrPatterns = new string[] {
            "^서울[가-힣]* +종로구 +세종로",
            "^대구[가-힣]* +중구 +(남성로|시장북로)",
            "^세종[가-힣]* +[0-힣]+[동가]",
            "^세종[가-힣]* +[가-힣]+[읍면] +[0-힣]+리",
            "^제주[가-힣]* +[가-힣]+시 +[0-힣]+[동가]",
            "^제주[가-힣]* +[가-힣]+시 +[가-힣]+[읍면] +[0-힣]+리",
            "^(([가-힣]+시)|서울|부산|인천|대구|광주|대전|울산) +[가-힣]+구 +[0-힣]+[동가]",
            "^(([가-힣]+시)|서울|부산|인천|대구|광주|대전|울산) +[가-힣]+군 +[가-힣]+[읍면] +[0-힣]+리",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[0-힣]+동",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[가-힣]+구 +[0-힣]+[동가]",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[가-힣]+구 +[가-힣]+[읍면] +[0-힣]+리",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[가-힣]+[읍면] +[0-힣]+리"
        };

        /// <summary>
        /// Prefixes that end at a road name ending in 길 or 로.
        /// </summary>
        private static string[] _roadAddrPatterns = new string[] {
            "^세종[가-힣]* +[0-힣]+[길로]",
            "^세종[가-힣]* +[가-힣]+[읍면] +[0-힣]+[길로]",
            "^제주[가-힣]* +[가-힣]+시 +[0-힣]+[길로]",
            "^제주[가-힣]* +[가-힣]+시 +[가-힣]+[읍면] +[0-힣]+[길로]",
            "^(([가-힣]+시)|서울|부산|인천|대구|광주|대전|울산) +[가-힣]+구 +[0-힣]+[길로]",
            "^(([가-힣]+시)|서울|부산|인천|대구|광주|대전|울산) +[가-힣]+구 +[0-힣]+[읍면] +[0-힣]+[길로]",
            "^(([가-힣]+시)|서울|부산|인천|대구|광주|대전|울산) +[가-힣]+군 +[가-힣]+[읍면] +[0-힣]+[길로]",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[0-힣]+[길로]",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[가-힣]+구 +[0-힣]+[길로]",
            "^(([가-힣]+도)|경기|강원|충북|충남|전북|전남|경북|경남) +[가-힣]+[시군] +[가-힣]+[읍면] +[0-힣]+[길로]"
        };

        public static string[] SplitAddress(string addr)
        {
            string roadAddr = string.Empty;
            string remainAddr = string.Empty;

            // Union keeps the legacy patterns first, then the road patterns, then shorter forms
            // without a province that need a trailing space, and drops duplicates. The
            // alternatives are tried in this order and the first one that matches wins, not the
            // longest.
            var addrPatterns = _legacyAddrPatterns
                .Union(_roadAddrPatterns)
                .Union(new string[] {
                    "^[0-힣]+[동가] +",
                    "^[가-힣]+[시구] +[0-힣]+[동가] +",
                    "^[가-힣]+[읍면] +[0-힣]+리 +",
                    "^[가-힣]+군 +[가-힣]+[읍면] +[0-힣]+리 +",
                    "^[가-힣]+시 +[가-힣]+구 +[0-힣]+[동가] +",
                    "^[가-힣]+시 +[가-힣]+구 +[가-힣]+[읍면] +[0-힣]+리 +",
                    "^[가-힣]+시 +[가-힣]+군 +[가-힣]+[읍면] +[0-힣]+리 +",
                    "^[가-힣]+시 +[0-힣]+[읍면] +[0-힣]+리 +",
                    "^[0-힣]+[길로] +",
                    "^[가-힣]+[시구] +[0-힣]+[길로] +",
                    "^[가-힣]+[읍면] +[0-힣]+[길로] +",
                    "^[가-힣]+군 +[가-힣]+[읍면] +[0-힣]+[길로] +",
                    "^[가-힣]+시 +[가-힣]+구 +[0-힣]+[길로] +",
                    "^[가-힣]+시 +[가-힣]+구 +[가-힣]+[읍면] +[0-힣]+[길로] +",
                    "^[가-힣]+시 +[가-힣]+군 +[가-힣]+[읍면] +[0-힣]+[길로] +",
                    "^[가-힣]+시 +[0-힣]+[읍면] +[0-힣] +[0-힣]+[길로] +",
                });

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(string.Join("|", addrPatterns));

            var match = regex.Match(addr);
            // With no match, both returned parts stay empty.
            if (match.Success)
            {
                roadAddr = match.Value;
                // Every pattern starts with ^, so Replace removes only the matched prefix.
                remainAddr = regex.Replace(addr, string.Empty).Trim();

                // Appends the first number found: 12, 12-3, or 산/지하 with up to four digits. For
                // "서울 종로구 세종로 1 2층" the prefix is "서울 종로구 세종로", this adds "1", and the remainder
                // becomes "2층". If no number is found, the prefix just gains a trailing space.
                roadAddr = roadAddr + " " + System.Text.RegularExpressions.Regex.Match(remainAddr, @"(^\d+(-\d+|)|(산|지하) *\d{1,4}(-\d+|))").Value;
                remainAddr = new System.Text.RegularExpressions.Regex(@"(^\d+(-\d+|)|(산|지하) *\d{1,4}(-\d+|))").Replace(remainAddr, string.Empty, 1).Trim();
            }

            return new string[] { roadAddr, remainAddr };
        }

        public static string FillAddr(string addr, string searchedAddr)
        {
            var searchedAddrParts = SplitAddress(searchedAddr);

            var addrSido = searchedAddrParts.First();
            var addrParts = SplitAddress(addr);
            // An addr with no recognizable prefix is kept whole; otherwise only its detail part is
            // used.
            var remnAddr = addrParts.First().Length == 0 ? addr : addrParts.Last();

            // An unmatched searchedAddr gives an empty prefix, so the result then begins with a
            // space.
            var ret = addrSido + " " + remnAddr;

            return ret;
        }
    }
}
