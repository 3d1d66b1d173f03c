/*
 * Pairs one ReceiptData target with an ordered list of parser units, with every setter routed
 * through the base class's SetProperty. In JSON the target is written by enum name under "target"
 * and the units under "units", while IsChecked is left out.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ReceiptJsonReader.Attribute;
using System.Collections.ObjectModel;

namespace ReceiptJsonReader.Model
{
    public class ParserBlockModel : CustomObservableObject
    {
        /// <summary>
        /// Starts as an empty collection, so a newly built block has a list to add units to.
        /// </summary>
        private ObservableCollection<ParserUnitModel> _ParserUnitList = new ObservableCollection<ParserUnitModel>();
        private bool _IsChecked;
        private ReceiptData? _TargetData;

        [JsonIgnore]
        public bool IsChecked
        {
            get => _IsChecked;
            set => SetProperty(ref _IsChecked, value);
        }

        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty("target")]
        public ReceiptData? TargetData
        {
            get => _TargetData;
            set => SetProperty(ref _TargetData, value);
        }

        [JsonProperty("units")]
        public ObservableCollection<ParserUnitModel> ParserUnitList
        {
            get => _ParserUnitList;
            set => SetProperty(ref _ParserUnitList, value);
        }
    }
}
