using System;

namespace Lanlabex.Utility
{
    /// <summary>
    /// 풀링 객체의 초기화/복사 규약
    /// </summary>
    public interface IKnRecycleObj<T>
    {
        void initObj();
        void copyObj(T _src);
    }

    /// <summary>
    /// 미리 만들어 둔 객체를 돌려 쓰는 고정 크기 큐 (스레드 안전)
    /// create() : 빈 슬롯을 초기화해 큐 끝에 넣고 돌려줌 (가득 차면 null)
    /// pop(ref dest) : 큐 앞의 객체를 dest 로 복사하고 슬롯을 비움
    /// </summary>
    public class KnPooledQueue<T> where T : class, IKnRecycleObj<T>, new()
    {
        private readonly T[] m_items;
        private readonly object m_lock = new object();
        private int m_head = 0;
        private int m_count = 0;

        public KnPooledQueue(int _capacity)
        {
            // A capacity below 1 becomes 1. Every slot gets its object up front, so create and pop
            // never allocate slots.
            m_items = new T[Math.Max(1, _capacity)];
            for (int i = 0; i < m_items.Length; i++)
                m_items[i] = new T();
        }

        public T create()
        {
            lock (m_lock)
            {
                if (m_count == m_items.Length)
                    return null;
                // The tail slot is head plus count, wrapped around. For example, capacity 4, head
                // 3 and count 2 give slot 1.
                T item = m_items[(m_head + m_count) % m_items.Length];
                // Returns the slot object itself, so the caller fills it in place while it is
                // already queued.
                item.initObj();
                m_count++;
                return item;
            }
        }

        public bool pop(ref T _dest)
        {
            lock (m_lock)
            {
                if (m_count == 0)
                    return false;
                T item = m_items[m_head];
                if (_dest == null)
                    _dest = new T();
                // Copying out lets the slot be reset and reused while the caller keeps the data. A
                // null _dest gets a new object.
                _dest.copyObj(item);
                item.initObj();
                m_head = (m_head + 1) % m_items.Length;
                m_count--;
                return true;
            }
        }
    }
}
