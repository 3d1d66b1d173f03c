namespace Lanlabex.Utility
{
    /// <summary>
    /// 알림(Notify) 이벤트를 가진 객체의 기반 클래스
    /// </summary>
    public class KnNotify
    {
        public delegate void MyNotifyHandler(object _sender, object _what, object _obj);

        public event MyNotifyHandler Notify;

        protected void sendNotify(object _what, object _obj)
        {
            // Does nothing when no handler is attached. The sender passed to handlers is this
            // object.
            Notify?.Invoke(this, _what, _obj);
        }
    }
}
