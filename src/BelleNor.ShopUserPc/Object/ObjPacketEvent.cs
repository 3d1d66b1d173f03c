/*
 * Pairs a ushort command code with an untyped payload; initObj clears both, and copyObj takes the
 * source's payload reference rather than cloning the payload.
 */
using System;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjPacketEvent : Lanlabex.Utility.IKnRecycleObj<ObjPacketEvent>
    {
        public ushort cmd;
        public object obj;

        public void initObj()
        {
            cmd = 0;
            obj = null;
        }
        public void copyObj(ObjPacketEvent src)
        {
            cmd = src.cmd;
            obj = src.obj;
        }
    }
}
