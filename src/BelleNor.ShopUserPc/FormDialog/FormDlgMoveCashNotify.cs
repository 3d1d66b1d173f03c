/*
 * Keeps a queue of cash-move talk messages for the logged-in shop and shows them one at a time,
 * head of the queue first. Messages come from LoadCashMoveList, which runs a listing procedure
 * from the constructor, or from AddMessage calls made later. Every enqueue refreshes the display
 * through InitCurrentMessage, which shows the form while anything is queued and hides it when the
 * queue is empty. A confirm click dequeues the head, saves it through a second procedure and then
 * shows the next message. Closing only hides the form, so the same instance stays alive to take
 * further messages.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgMoveCashNotify : FormDlgBase
    {
        /// <summary>
        /// A null queue also gives false, because the lifted comparison with null is false.
        /// </summary>
        public bool HasMessage => TalkMessages?.Count > 0;

        Queue<ObjTalkMessage> TalkMessages = new Queue<ObjTalkMessage>();

        public FormDlgMoveCashNotify()
        {
            InitializeComponent();

            LoadCashMoveList();
        }

        #region protected override function

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            KnUtil.SetDialogParentCenter(this);

            // Runs again at load so the head message fills the controls once the form exists.
            InitCurrentMessage();
        }

        /// <summary>
        /// Cancelling the close keeps this instance and its queue alive for later AddMessage calls.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        #endregion

        /// <summary>
        /// Rebuilds the queue from the listing procedure; any exception is swallowed and leaves the
        /// queue in whatever state it reached.
        /// </summary>
        public void LoadCashMoveList()
        {
            try
            {
                ObjProcedureResult result = new ObjProcedureResult(0, 0, "");
                DataTable dt = null;
                using (var conn = ModelDBServer.getConnection())
                {
                    //remote DB 조회
                    if (conn.openDB())
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("include_read", 0);

                        dt = conn.execDatatableProcedure("csp_TalkMessageShopCashMove_List"); //조회 프로시저 호출
                        // The procedure's message is shown and the method stops before the queue
                        // is cleared when setResult fails, the code is not 1 and the message is
                        // not empty.
                        if (result.setResult(dt) == false && result.ResultCode != 1 && !string.IsNullOrEmpty(result.ResultMessage))
                        {
                            KnDevexpressFunc.showMessage(result.ResultMessage);
                            return;
                        }

                        TalkMessages.Clear();

                        // An empty result leaves the queue empty, so InitCurrentMessage hides the
                        // form.
                        if(dt.Rows.Count == 0)
                        {
                            InitCurrentMessage();
                            return;
                        }

                        // When the column is absent, the loop queues no rows at all.
                        bool has_message_direction = dt.Columns.Contains("message_direction"); //message_direction 추가가 늦어서 컬럼이 없을수도 있음
                        foreach (DataRow row in dt.Rows)
                        {
                            if (has_message_direction)
                            {
                                int dir = (int)row["message_direction"];
                                ObjTalkMessage msg = new ObjTalkMessage();
                                if (Enum.IsDefined(typeof(ObjTalkMessage.MESSAGE_DIRECTION), dir))
                                {
                                    var msgDir = (ObjTalkMessage.MESSAGE_DIRECTION)dir;
                                    msg.initObj(msgDir);
                                }
                                else
                                {
                                    // A direction value outside the enum still gets queued,
                                    // initialised with null.
                                    msg.initObj(null);
                                }

                                msg.setObj(row);
                                AddMessage(msg);
                            }
                        }

                        
                    }
                }
            }
            catch
            {
            }
        }

        #region Message

        /// <summary>
        /// Peek leaves the message at the head until ConfirmMessage removes it, so the count
        /// includes the one on screen; with 3 queued the label reads 3.
        /// </summary>
        private void InitCurrentMessage()
        {
            if (this.HasMessage == false)
            {
                this.Hide();
                return;
            }

            var message = TalkMessages.Peek();
            ctr_tbx_notice_head.Text = message.message_head;
            ctr_tbx_notice_body.Text = message.message_body;

            ctr_label_left_message_count.Text = $"남은 메시지: {TalkMessages.Count}";
            if (this.Visible == false)
            {
                this.Show();
            }

        }

        /// <summary>
        /// Reads the message by nid from the database before queuing it; the direction defaults to
        /// company-to-shop.
        /// </summary>
        public void AddMessage(long nid, ObjTalkMessage.MESSAGE_DIRECTION messageDirection = ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP)
        {
            ObjTalkMessage message = new ObjTalkMessage(messageDirection);
            message.loadFromDB(nid);
            TalkMessages.Enqueue(message);
            InitCurrentMessage();
        }

        public void AddMessage(ObjTalkMessage message)
        {
            TalkMessages.Enqueue(message);
            InitCurrentMessage();
        }


        /// <summary>
        /// Removes the head message and saves it through the save procedure with its direction and
        /// nid.
        /// </summary>
        private void ConfirmMessage()
        {
            if (this.TalkMessages.Count == 0)
            {
                this.Hide();
                return;
            }

            // The message leaves the queue before the save, so it is gone whether or not the save
            // succeeds.
            var message = this.TalkMessages.Dequeue();

            try
            {
                ObjProcedureResult result = new ObjProcedureResult(0, 0, "");
                DataTable dt = null;
                using (var conn = ModelDBServer.getConnection())
                {
                    //remote DB 저장
                    if (conn.openDB())
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("message_direction", (int)message.MessageDirection);
                        conn.addParameter("nid", message.nid);

                        dt = conn.execDatatableProcedure("csp_TalkMessageShopCashMove_ObjSave"); //저장 프로시저 호출
                        if (result.setResult(dt) && result.ResultCode != 1 && !string.IsNullOrEmpty(result.ResultMessage))
                        {
                            KnDevexpressFunc.showMessage(result.ResultMessage);
                            return;
                        }
                    }
                }
                
            }
            catch
            {
            }

            // Shows the next head message, or hides the form when none remain.
            InitCurrentMessage();
            if (this.HasMessage == false && this.Visible == true)
            {
                this.Hide();
            }
        }

        private void ctr_btn_confirm_Click(object sender, EventArgs e)
        {
            ConfirmMessage();
        }
        #endregion
    }
}
