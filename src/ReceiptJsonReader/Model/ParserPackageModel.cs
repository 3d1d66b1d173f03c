/*
 * Holds one parser package as JSON-mapped observable properties and runs it against a receipt
 * text. ExecuteParsing hands each block that has a TargetData the full input and pipes it through
 * that block's units in list order, so each unit's output feeds the next. The final string is
 * filed under the block's target in the result dictionary. A block whose chain throws is filed
 * with an "ERROR:" prefix instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ReceiptJsonReader.Model
{
    /// <summary>
    /// 파서패키지 모델
    /// </summary>
    public class ParserPackageModel : CustomObservableObject
    {
        private string _PackageId = "";
        [Newtonsoft.Json.JsonPropertyAttribute("pack_id", Order = 1)]
        public string PackageId
        {
            get { return _PackageId; }
            set { SetProperty(ref _PackageId , value , "PackageId" ); }
        }

        private string _PackageName = "";
        [Newtonsoft.Json.JsonPropertyAttribute("pack_name", Order = 2)]
        public string PackageName
        {
            get { return _PackageName; }
            set { SetProperty(ref this._PackageName , value , "PackageName" ); }
        }

        private string _PackageExternCode = "";
        [Newtonsoft.Json.JsonPropertyAttribute("pack_extern", Order = 3)]
        public string PackageExternCode
        {
            get { return _PackageExternCode; }
            set { SetProperty(ref this._PackageExternCode , value , "PackageExternCode" ); }
        }

        /// <summary>
        /// Starts as an empty collection, so a freshly constructed package runs with no blocks and
        /// returns an empty Results dictionary.
        /// </summary>
        private ObservableCollection<ParserBlockModel> _ParserBlockList = new ObservableCollection<ParserBlockModel>();
        [Newtonsoft.Json.JsonPropertyAttribute("blocks", Order = 4)]
        public ObservableCollection<ParserBlockModel> ParserBlockList
        {
            get { return _ParserBlockList; }
            set { SetProperty(ref this._ParserBlockList , value , "ParserBlockList" ); }
        }
        private DateTime _UpdatedAt = DateTime.MinValue;
        [Newtonsoft.Json.JsonPropertyAttribute("updatedAt", Order = 5)]
        public DateTime UpdatedAt
        {
            get { return _UpdatedAt; }
            set { SetProperty(ref this._UpdatedAt , value , "UpdatedAt" ); }
        }

        private DateTime _CreatedAt = DateTime.MinValue;
        [Newtonsoft.Json.JsonPropertyAttribute("createdAt", Order = 6)]
        public DateTime CreatedAt
        {
            get { return _CreatedAt; }
            set { SetProperty(ref this._CreatedAt , value , "CreatedAt" ); }
        }

        /// <summary>
        /// 파서 패키지 실행
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ParserResultModel ExecuteParsing(string input)
        {
            var parsingResult = true;
            Dictionary<ReceiptData, string> parsingResult_Pair = new Dictionary<ReceiptData, string>();
            //판독하고자 하는 대상이 지정된 Block 만을 도는 것이 핵심.
            foreach (var block in ParserBlockList.Where(i => i.TargetData != null))
            {
                // Every block restarts from the untouched input, so one block's cutting never
                // changes the text another block sees.
                string datastring = input;
                try
                {
                    //unit으로 기능별 판독
                    foreach (var unit in block.ParserUnitList)
                    {
                        // Each unit also stores its output in its own Result property, so after a
                        // run the units show the intermediate text of this pass.
                        datastring = unit.ExecuteParsing(datastring);
                    }
                    // Dictionary.Add throws on a repeated key: if two blocks share a TargetData,
                    // the second block's Add throws and is caught, and the Add in the catch throws
                    // again for the same key, so the exception leaves ExecuteParsing.
                    parsingResult_Pair.Add(block.TargetData.Value, datastring);
                }
                catch (Exception)
                {
                    // datastring holds the output of the last unit that finished. If the second of
                    // three units throws, the value is "ERROR:" plus the first unit's output. If
                    // the first unit throws, it is "ERROR:" plus the raw input.
                    parsingResult_Pair.Add(block.TargetData.Value, $"ERROR:{datastring}");
                }
            }

            return new ParserResultModel { IsSuccess = parsingResult, Results = parsingResult_Pair };
        }
    }
}
