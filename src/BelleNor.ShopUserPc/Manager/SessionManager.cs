/*
 * Ends an idle session by counting the seconds since the last user input. Initialize sets the
 * limit, resets the idle clock and flags, starts a repeating one-second System.Timers.Timer and
 * registers the object as an application message filter. Key and mouse-button messages then reset
 * the idle clock until a warning has gone out, and Refresh resets it explicitly. On each tick the
 * remaining time is worked out under m_lock. Events are then raised outside the lock: the interval
 * event, plus at most one of warning or timeout.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.Manager
{
    /// <summary>
    /// 미사용 세션 자동 종료.
    /// 프로그램 안의 키보드/마우스 입력이 있으면 미사용 시간을 0 으로 돌리고 (IMessageFilter),
    /// 1초 타이머로 남은 시간 / 종료 경고 / 만료 이벤트를 보냅니다. (이벤트는 타이머 스레드에서 발생)
    /// </summary>
    public class SessionManager : ISessionManager, IMessageFilter, IDisposable
    {
        private const int TIMER_INTERVAL_MSEC = 1000;
        /// <summary>
        /// With a 300 second limit the warning goes out on the first tick where at most 60 seconds
        /// remain, after about 240 idle seconds; a limit of 60 or less warns on the first tick.
        /// </summary>
        private const int WARNING_BEFORE_SECONDS = 60;     // 종료 1분 전 경고

        /// <summary>
        /// Only these key-down, button-down and wheel messages count as input; mouse moves and
        /// key-ups do not extend the session.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MOUSEWHEEL = 0x020A;

        public event ElapsedEventHandler OnIntervalElapsed;
        public event ElapsedEventHandler OnTimeoutWarningElapsed;
        public event ElapsedEventHandler OnTimeoutElapsed;

        /// <summary>
        /// Guards the limit, idle clock and both flags, which the UI thread and timer threads both
        /// touch.
        /// </summary>
        private readonly object m_lock = new object();
        private System.Timers.Timer m_timer;
        private bool m_is_message_filter_added = false;
        private int m_timeout_seconds = 0;
        private DateTime m_last_input_time = DateTime.Now;
        private bool m_is_warning_sent = false;
        /// <summary>
        /// Latched by the timer when the remaining time reaches zero; after that input and Refresh
        /// are ignored until Initialize clears it.
        /// </summary>
        private bool m_is_timeout = false;

        public bool IsInitialized { get; private set; } = false;

        public bool IsRequiringTimeout
        {
            get
            {
                lock (m_lock)
                {
                    return m_is_timeout;
                }
            }
        }

        public int RemainingTimeoutSeconds
        {
            get
            {
                lock (m_lock)
                {
                    return getRemainingSeconds();
                }
            }
        }

        public void Initialize(int _timeout_seconds)
        {
            lock (m_lock)
            {
                // A negative or zero limit becomes 0, which turns the feature off: ticks still
                // arrive but timer_Elapsed returns before raising any event.
                m_timeout_seconds = Math.Max(0, _timeout_seconds);
                m_last_input_time = DateTime.Now;
                m_is_warning_sent = false;
                m_is_timeout = false;

                if (m_timer == null)
                {
                    m_timer = new System.Timers.Timer(TIMER_INTERVAL_MSEC) { AutoReset = true };
                    m_timer.Elapsed += timer_Elapsed;
                }
                m_timer.Start();
                IsInitialized = true;
            }

            // UI 스레드의 입력 메시지를 봄 (Initialize 는 UI 스레드에서 불림)
            if (!m_is_message_filter_added)
            {
                Application.AddMessageFilter(this);
                m_is_message_filter_added = true;
            }
        }

        public void Refresh()
        {
            lock (m_lock)
            {
                if (m_is_timeout)
                {
                    return;
                }
                m_last_input_time = DateTime.Now;
                m_is_warning_sent = false;
            }
        }

        /// <summary>
        /// 사용자 입력 → 미사용 시간 0. 경고를 보낸 뒤에는 [계속 사용] (Refresh) 으로만 연장.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                case WM_MOUSEWHEEL:
                    lock (m_lock)
                    {
                        // After the warning, plain input no longer moves the idle clock, so the
                        // countdown keeps running until Refresh is called.
                        if (!m_is_warning_sent && !m_is_timeout)
                        {
                            m_last_input_time = DateTime.Now;
                        }
                    }
                    break;
            }
            return false;
        }

        private int getRemainingSeconds()
        {
            if (m_timeout_seconds <= 0)
            {
                return 0;
            }
            double idle = (DateTime.Now - m_last_input_time).TotalSeconds;
            // Example with a 300 second limit: 250.3 idle seconds gives ceiling(49.7) = 50; 300.4
            // gives ceiling(-0.4), which casts to 0.
            return Math.Max(0, (int)Math.Ceiling(m_timeout_seconds - idle));
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            bool send_warning = false;
            bool send_timeout = false;
            // Decisions are made under the lock and events raised after it is released, so a
            // handler waiting on a dialog does not block the filter or Refresh.
            lock (m_lock)
            {
                if (m_timeout_seconds <= 0 || m_is_timeout)
                {
                    return;
                }
                int remaining = getRemainingSeconds();
                if (remaining <= 0)
                {
                    m_is_timeout = true;
                    m_timer?.Stop();
                    send_timeout = true;
                }
                else if (remaining <= WARNING_BEFORE_SECONDS && !m_is_warning_sent)
                {
                    m_is_warning_sent = true;
                    send_warning = true;
                }
            }

            OnIntervalElapsed?.Invoke(this, e);
            if (send_timeout)
            {
                OnTimeoutElapsed?.Invoke(this, e);
            }
            else if (send_warning)
            {
                // Because the timer auto-resets, later ticks can run on other threads while this
                // handler waits; m_is_warning_sent keeps them from warning again.
                OnTimeoutWarningElapsed?.Invoke(this, e);   // 경고 대화상자가 닫힐 때까지 돌아오지 않을 수 있음
            }
        }

        /// <summary>
        /// Nulling the timer lets a later Initialize build a new one; the timeout flag and idle
        /// clock are left as they are.
        /// </summary>
        public void Dispose()
        {
            lock (m_lock)
            {
                if (m_timer != null)
                {
                    m_timer.Stop();
                    m_timer.Elapsed -= timer_Elapsed;
                    m_timer.Dispose();
                    m_timer = null;
                }
                IsInitialized = false;
            }
            if (m_is_message_filter_added)
            {
                Application.RemoveMessageFilter(this);
                m_is_message_filter_added = false;
            }
        }
    }
}
