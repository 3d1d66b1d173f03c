using System.Timers;

namespace BelleNor.ShopUserPc.Manager
{
    /// <summary>
    /// 미사용(입력 없음) 세션 자동 종료 관리
    /// </summary>
    public interface ISessionManager
    {
        /// <summary>1초마다 (남은 시간 표시)</summary>
        event ElapsedEventHandler OnIntervalElapsed;
        /// <summary>종료 직전 경고 (한번)</summary>
        event ElapsedEventHandler OnTimeoutWarningElapsed;
        /// <summary>세션 만료 (프로그램 종료)</summary>
        event ElapsedEventHandler OnTimeoutElapsed;

        bool IsInitialized { get; }
        /// <summary>세션이 만료되어 묻지 않고 종료해야 함</summary>
        bool IsRequiringTimeout { get; }
        /// <summary>
        /// Whole seconds left, rounded up. It is 0 both after expiry and when auto-close is off, so
        /// 0 alone doesn't mean the session expired.
        /// </summary>
        int RemainingTimeoutSeconds { get; }

        /// <summary>세션 유지 시간 (초) 설정, 미사용 시간은 0 부터 다시 셈. 0 이하 = 자동 종료 없음</summary>
        void Initialize(int _timeout_seconds);
        /// <summary>미사용 시간을 0 으로 (세션 연장)</summary>
        void Refresh();
        void Dispose();
    }
}
