/*
 * Groups an input serial config with an optional output one. The two-argument constructor requires
 * both and refuses a pair whose port names are equal, while the one-argument constructor leaves
 * OutputConfig null.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs
{
    using System;

    public class SerialPairConfig
    {
        #region Properties
        public SerialConfig InputConfig { get; private set; }
        public SerialConfig OutputConfig { get; private set; }
        #endregion

        #region Constructors

        public SerialPairConfig(SerialConfig inputConfig, SerialConfig outputConfig)
        {
            if (inputConfig == null)
            {
                throw new ArgumentNullException(nameof(inputConfig));
            }

            if (outputConfig == null)
            {
                throw new ArgumentNullException(nameof(outputConfig));
            }

            // Plain string equality, so the check is case-sensitive: "COM1" and "com1" are
            // accepted as different ports.
            if (inputConfig.PortName == outputConfig.PortName)
            {
                throw new ArgumentException("입력-출력 포트가 동일한 이름일 수 없습니다.");
            }

            InputConfig = inputConfig;
            OutputConfig = outputConfig;
        }

        /// <summary>
        /// OutputConfig stays null here, meaning the pair has no output port.
        /// </summary>
        public SerialPairConfig(SerialConfig inputConfig)
        {
            if (inputConfig == null)
            {
                throw new ArgumentNullException(nameof(inputConfig));
            }

            InputConfig = inputConfig;
            OutputConfig = null;
        }
        #endregion
    }
}
