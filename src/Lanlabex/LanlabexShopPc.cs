/*
 * Swaps a Windows Forms button's image as the mouse enters, rests on, leaves and presses it, and
 * gives forms a fixed dialog look. KnFormHelperHoverButton stores the button and three bitmaps,
 * then attaches a mouse handler only for each bitmap it was given; every handler just assigns its
 * bitmap to the button's Image. KnDegine's static methods set a few window properties directly on
 * the form passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using System.Net;           // WebClient,WebRequest,WebResponse
using System.IO;            // Stream StreamReader StreamWriter




using Newtonsoft.Json;          // 可以解析數組格式的JSON
using Newtonsoft.Json.Linq;     // 可以解析 對象 格式的JSON

namespace Lanlabex
{
    namespace Utility
    {
        /// <summary>
        /// The button's event lists hold delegates pointing at this helper, so the helper stays
        /// reachable for as long as the button keeps those handlers.
        /// </summary>
        public class KnFormHelperHoverButton
        {
            System.Windows.Forms.Button m_button;
            System.Drawing.Bitmap m_img_normal;
            System.Drawing.Bitmap m_img_hover;
            System.Drawing.Bitmap m_img_down;

            public KnFormHelperHoverButton(System.Windows.Forms.Button _button, System.Drawing.Bitmap _img_normal, System.Drawing.Bitmap _img_hover, System.Drawing.Bitmap _img_down)
            {
                // With a null button the constructor returns before storing anything or attaching
                // handlers, so the helper never changes any image.
                if (_button == null)
                {
                    return;
                }
                this.m_button = _button;
                this.m_img_normal = _img_normal;
                this.m_img_hover = _img_hover;
                this.m_img_down = _img_down;
                // A handler is attached only when its bitmap is non-null. For example, with a null
                // normal image nothing restores the button on MouseLeave, so it keeps whichever
                // hover or down image was last set.
                if (_img_normal != null)
                {
                    m_button.MouseLeave += new EventHandler(this.btn_event_MouseLeave);
                }
                if (_img_hover != null)
                {
                    m_button.MouseEnter += new EventHandler(this.btn_event_MouseEnter);
                    // Both Enter and Hover show the hover image; Hover fires only after the
                    // pointer rests on the button.
                    m_button.MouseHover += new EventHandler(this.btn_event_MouseHover);
                }
                if (_img_down != null)
                {
                    // No MouseUp handler is attached, so the down image stays until a leave or
                    // hover event replaces it.
                    m_button.MouseDown += new MouseEventHandler(this.btn_event_MouseDown);
                }
            }

            private void btn_event_MouseLeave(Object sender, System.EventArgs e)
            {
                if (m_img_normal != null)
                {
                    m_button.Image = (Image)m_img_normal;
                }
            }

            private void btn_event_MouseHover(Object sender, System.EventArgs e)
            {
                if (m_img_hover != null)
                {
                    m_button.Image = (Image)m_img_hover;
                }
            }

            private void btn_event_MouseEnter(Object sender, System.EventArgs e)
            {
                if (m_img_hover != null)
                {
                    m_button.Image = (Image)m_img_hover;
                }
            }


            private void btn_event_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
            {
                if (m_img_down != null)
                {
                    m_button.Image = (Image)m_img_down;
                }
            }

        }
    }

    /// <summary>
    /// Static helpers that change the given form in place; the form argument itself is used without
    /// a null check.
    /// </summary>
    class KnDegine
    {

        // [<summary>]
        // 将从设计页面拉出来的DevExpress的Form设定为固定的单内容窗口
        // 不要最大化最小化按钮,鼠标拖放的方式也不容许改变大小,并显示的位置为父窗口中央.
        // [</summary>]
        public static void setFormFixedDlgStyle(System.Windows.Forms.Form _des_form, System.Windows.Forms.Form _owner = null)
        {
            // The owner is replaced only when one is passed; otherwise the form keeps whatever
            // owner it already had.
            if (_owner != null)
            {
                _des_form.Owner = _owner;
            }
            _des_form.MaximizeBox = false;
            _des_form.MinimizeBox = false;
            // With autoscaling off, the form keeps its designed pixel size whatever the system
            // font or DPI.
            _des_form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            _des_form.FormBorderStyle = FormBorderStyle.FixedSingle;
            _des_form.StartPosition = FormStartPosition.CenterParent;
        }

        // [<summary>]
        // 将从设计页面拉出来的DevExpress的Form设定为固定的单内容窗口
        // 无框窗口,鼠标拖放的方式也不容许改变大小,并显示的位置为父窗口中央.
        // [</summary>]
        public static void setFormNoneDlgStyle(System.Windows.Forms.Form _des_form, System.Windows.Forms.Form _owner = null)
        {
            if (_owner != null)
            {
                _des_form.Owner = _owner;
            }
            _des_form.MaximizeBox = false;
            _des_form.MinimizeBox = false;
            _des_form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // A border style of None removes the title bar and frame as well as resizing.
            _des_form.FormBorderStyle = FormBorderStyle.None;
            _des_form.StartPosition = FormStartPosition.CenterParent;
        }

        // [<summary>]
        // 将从设计页面拉出来的DevExpress的Form设定为弹出窗口
        // [</summary>]
        public static void setFormFixedPopupStyle(System.Windows.Forms.Form _des_form, System.Windows.Forms.Form _owner = null)
        {
            // These steps set exactly the same properties and values as setFormFixedDlgStyle.
            if (_owner != null)
            {
                _des_form.Owner = _owner;
            }
            _des_form.MaximizeBox = false;
            _des_form.MinimizeBox = false;
            _des_form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            _des_form.FormBorderStyle = FormBorderStyle.FixedSingle;
            _des_form.StartPosition = FormStartPosition.CenterParent;
        }

    }

}
