/*
 * Presets two radio buttons from whether the startup setting for automatic extern order input
 * equals the execute-yes constant. It then keeps the two mutually exclusive, so checking or
 * unchecking one flips the other.
 */
using System;
using System.Windows.Forms;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlg_AppAutoStart_AUTO_EX_OrderInput : FormDlgBase
    {

        public FormDlg_AppAutoStart_AUTO_EX_OrderInput(Form _parent)
        {
            InitializeComponent();
            Lanlabex.Utility.KnUtil.setDlgLocationParentCenter(_parent, this);
            // Both lines compare the same pair of values, so exactly one radio starts checked.
            radio_use_auto_start.Checked = FenrelorEngine.Constants.APP_START_EXECUTE_Y == FenrelorEngine.Constants.APP_START_IS_EXE_AUTO_EX_ORDER_INPUT;
            radio_non_use_auto_start.Checked = FenrelorEngine.Constants.APP_START_EXECUTE_Y != FenrelorEngine.Constants.APP_START_IS_EXE_AUTO_EX_ORDER_INPUT;
        }

        private void button_close_Click(object sender, EventArgs e)
        {
        }

        private void radio_use_auto_start_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the other radio raises its handler, which sets this one to the value it
            // already has; CheckedChanged fires only on a change, so the pair settles after one
            // round.
            if(radio_use_auto_start.Checked)
            {
                radio_non_use_auto_start.Checked = false;
            }
            else
            {
                radio_non_use_auto_start.Checked = true;
            }
        }

        private void radio_non_use_auto_start_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the handler above: unchecking this radio re-checks the use option, so
            // neither can stay unchecked.
            if(radio_non_use_auto_start.Checked)
            {
                radio_use_auto_start.Checked = false;
            }
            else
            {
                radio_use_auto_start.Checked = true;
            }
        }
    }
}
