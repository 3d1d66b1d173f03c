/*
 * Holds a fixed-size array of ObjConfigOrderInput entries and works on them as a group: it loads
 * each entry from the device by its index, saves each one back, deep-copies the pool and checks or
 * counts entries by their connect and monitor flags. The array size is set at construction. An
 * entry's position in m_list is the index passed to its loadFromDevice, so entry order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public class PoolConfigOrderInput
    {
        public enum PORT_NUM
        {
            eGROUP_0 = 0,
            eGROUP_1 = 1,
            eGROUP_2 = 2,
            eGROUP_3 = 3,
        }

        //========================================================
        public ObjConfigOrderInput[] m_list;
        /// <summary>
        /// Returns 0 when m_list is null, otherwise the array length.
        /// </summary>
        public int COUNT { get { return m_list == null ? 0 : m_list.Length; } }
        public bool IS_CHANGE { get; set; }

        //========================================================
        public PoolConfigOrderInput(int _count)
        {
            // Every slot gets a fresh entry so later loops can call into each element; a count of
            // 0 gives an empty pool.
            m_list = new ObjConfigOrderInput[_count];
            for (int i = 0; i < _count; i++)
            {
                m_list[i] = new ObjConfigOrderInput();
            }
        }
        //========================================================
        public ObjConfigOrderInput getObject(int _index)
        {
            // An index at or past the end gives null instead of an exception.
            if (_index < m_list.Length)
                return m_list[_index];
            return null;
        }
        public void loadObjectAll()
        {
            // The loop index becomes the device slot number, so entry i loads slot i.
            for (int i = 0; i < m_list.Length; i++)
                m_list[i].loadFromDevice(i);
        }
        public void saveObjectAll()
        {
            for (int i = 0; i < m_list.Length; i++)
                m_list[i].saveToDevice();
        }
        //========================================================
        public bool isVailedDataForConnect()
        {
            return true;
        }
        public bool isVailedDataForMonitor()
        {
            return true;
        }
        //========================================================
        public void copyTo(ref PoolConfigOrderInput _des)
        {
            // The caller's reference is replaced by a new pool of the same length rather than
            // filled in place. Any pool it pointed at before is left untouched, and the new pool's
            // IS_CHANGE keeps its default false.
            _des = new PoolConfigOrderInput(m_list.Length);
            for (int i = 0; i < m_list.Length; i++)
            {
                ObjConfigOrderInput item = m_list[i];
                // A null source entry leaves the constructor's fresh default entry in that slot.
                if (item != null)
                {
                    _des.m_list[i] = new ObjConfigOrderInput();
                    _des.m_list[i].setObj(item);
                }
            }
        }

        //========================================================
        public bool isNoRepeatConnectPortNum()
        {
            // The input and listen ports of every connect-enabled entry go into one list, so a
            // clash is caught across entries and also between the two ports of a single entry.
            List<String> portNumberList = new List<String>();
            for (int i = 0; i < m_list.Length; i++)
            {
                if (m_list[i].IS_USE_CONNECT == true)
                {
                    portNumberList.Add(m_list[i].input_port_num);
                    portNumberList.Add(m_list[i].listen_port_num);
                }
            }
            // Every pair of distinct positions is compared with ordinal string equality. For
            // example, ports "10","11" and "11","12" return false on the shared "11", while "010"
            // and "10" count as different.
            for (int i = 0; i < portNumberList.Count; i++)
                for (int j = 0; j < portNumberList.Count; j++)
                {
                    if (i == j)
                        continue;
                    if (portNumberList.ElementAt(i).Equals(portNumberList.ElementAt(j)) == true)
                        return false;
                }
            return true;
        }
        public int getUseCount(int _parsing_version)
        {
            int count = 0;
            for (int i = 0; i < m_list.Length; i++)
            {
                // Parsing version 2 counts monitor-enabled entries; any other version counts
                // connect-enabled entries.
                if (2 == _parsing_version)
                {
                    if (m_list[i].IS_USE_MONITOR == true)
                        count++;
                }
                else
                {
                    if (m_list[i].IS_USE_CONNECT == true)
                        count++;
                }
            }
            return count;
        }

    }

}
