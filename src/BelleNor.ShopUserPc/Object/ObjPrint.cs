using System;
using System.Text;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjPrint 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 영수증 프린터(ESC/POS) 출력 문자열 도우미
	/// - 명령 문자열(초기화, 굵게, 글자크기, 용지절단)
	/// - 바이트 길이 기준 문자열 자르기 (한글 CP949 = 2바이트)
	/// </summary>
	public class ObjPrint
	{
		private const char ESC = '\u001B';
		private const char GS = '\u001D';

		/// <summary>
		/// 프린터 초기화 (ESC @)
		/// </summary>
		public static readonly string InitializePrinter = new string(new char[] { ESC, '@' });

		/// <summary>
		/// 굵게 시작 (ESC E 1)
		/// </summary>
		public static readonly string BoldOn = new string(new char[] { ESC, 'E', '\u0001' });

		/// <summary>
		/// 굵게 끝 (ESC E 0)
		/// </summary>
		public static readonly string BoldOff = new string(new char[] { ESC, 'E', '\u0000' });

		/// <summary>
		/// 용지 급지 후 부분절단 (GS V 66 0)
		/// </summary>
		public static readonly string Cut = new string(new char[] { GS, 'V', 'B', '\u0000' });

		/// <summary>
		/// 출력 문자열을 바이트로 바꿀 때 쓰는 인코딩
		/// (SerialPrinter 와 같은 CP949 : 영수증 프린터의 한글)
		/// </summary>
		private static readonly Encoding PrintEncoding = Encoding.GetEncoding(949);


		public ObjPrint()
		{
		}


		/// <summary>
		/// 글자 크기 명령 (GS ! n) : 가로/세로 배율 1~8
		/// </summary>
		/// <param name="_width">가로 배율 (1~8)</param>
		/// <param name="_height">세로 배율 (1~8)</param>
		public string ConvertFontSize(int _width, int _height)
		{
			// Clamps each factor to 1..8 and then subtracts 1, giving 0..7 for each half of the
			// byte. Example: width 2, height 3 gives (1 << 4) | 2 = 18.
			int width = Math.Max(1, Math.Min(8, _width)) - 1;
			int height = Math.Max(1, Math.Min(8, _height)) - 1;

			int size = (width << 4) | height;

			return new string(new char[] { GS, '!', (char)size });
		}


		/// <summary>
		/// 문자열을 지정한 바이트 길이보다 짧게 자른다.
		/// 칸 사이 여백 한 칸이 남도록 (_length - 1) 바이트까지만 남기며, 2바이트 문자(한글)는 중간에서 자르지 않는다.
		/// </summary>
		/// <param name="_text">원본 문자열</param>
		/// <param name="_length">칸의 바이트 길이</param>
		public string TrimStringWithLengthOfByte(string _text, int _length)
		{
			// A length of 1 or less leaves no byte after the one-byte gap, so the result is empty.
			if (String.IsNullOrEmpty(_text) || _length <= 1)
				return "";

			int max_bytes = _length - 1;
			if (PrintEncoding.GetByteCount(_text) <= max_bytes)
				return _text;

			StringBuilder sb = new StringBuilder();
			int byte_count = 0;
			for (int i = 0; i < _text.Length; i++)
			{
				// 서로게이트 쌍은 한 글자로 취급
				string one = (Char.IsHighSurrogate(_text[i]) && i + 1 < _text.Length) ? _text.Substring(i, 2) : _text.Substring(i, 1);
				int one_bytes = PrintEncoding.GetByteCount(one);

				// Stops at the first character that does not fit, so a 2-byte character is never
				// split. Example: _length 6 allows 5 bytes, so "가나다" (6 bytes) becomes "가나" (4
				// bytes).
				if (byte_count + one_bytes > max_bytes)
					break;

				sb.Append(one);
				byte_count += one_bytes;
				// Skips the low surrogate when a pair was taken as one character.
				i += one.Length - 1;
			}

			return sb.ToString();
		}
	}
}
